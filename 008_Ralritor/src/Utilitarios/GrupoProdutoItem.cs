using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de grupos de produto para uso nas caixas de combinação onde o usuário seleciona o grupo.
    /// </summary>
    public class GrupoProdutoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// All groups are loaded in name order. The group code goes in the numeric key slot.
        /// </summary>
        public GrupoProdutoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var grupos = (from p in dc.ralritor_grupo_produto
                              orderby p.nome_grupo_produto
                              select p).AsNoTracking().ToList();

                foreach (var grupo in grupos)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = grupo.codi_grupo_produto, texto = grupo.nome_grupo_produto });
            }
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro.</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public GrupoProdutoItem(Expression<Func<ralritor_grupo_produto, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // The context is created inline and never disposed here, unlike the parameterless
            // constructor.
            var grupos = (from p in new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_grupo_produto.Where(filtro)
                          orderby p.nome_grupo_produto
                          select p).AsNoTracking().ToList();

            foreach (var grupo in grupos)
                ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = grupo.codi_grupo_produto, texto = grupo.nome_grupo_produto });

            // The leading entry is always added when text is given, even for an empty result.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
