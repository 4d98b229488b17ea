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
    /// Classe que cria a collection de combinações tributárias para as caixas de combinação onde o
    /// usuário seleciona a combinação (produtos, departamentos, benefícios de ICMS, filtros e relatórios).
    /// </summary>
    public class CombinacaoTributariaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Every combination, in description order, keyed by its code.
        /// </summary>
        public CombinacaoTributariaItem() : this(null, null)
        {
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro (nulo: todas).</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public CombinacaoTributariaItem(Expression<Func<fiscal_st_combinacao, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                IQueryable<fiscal_st_combinacao> combinacoes = dc.fiscal_st_combinacao;
                if (filtro != null) combinacoes = combinacoes.Where(filtro);

                foreach (var combinacao in combinacoes.OrderBy(p => p.desc_situacao_tributaria).AsNoTracking().ToList())
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = combinacao.codi_st_combinacao, texto = combinacao.desc_situacao_tributaria });
            }

            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
