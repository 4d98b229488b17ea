using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de pré-vendas para uso nas caixas de combinação onde o usuário pode selecionar a pré-venda.
    /// </summary>
    public class PrevendaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PrevendaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro.</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public PrevendaItem(Expression<Func<ralritor_prevenda, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                //nunca exibe pré-vendas que foram para o caixa
                var pre = from p in dc.ralritor_prevenda
                          where !p.ralritor_venda.Any()
                          select p;

                var prevendas = (from p in pre.Where(filtro)
                                 orderby p.codi_prevenda descending
                                 select p).AsNoTracking().ToList();

                foreach (var prevenda in prevendas)
                {
                    // If a consumer name is set, it is used alone and the client name is never
                    // shown. Otherwise the client's name appears in parentheses, or nothing
                    // appears when there is no client.
                    var consumidorOuCliente = prevenda.nome_consumidor ?? (prevenda.geral_relacionamento != null && prevenda.nome_consumidor != prevenda.geral_relacionamento.nome_razao_social ? " (" + prevenda.geral_relacionamento.nome_razao_social + ")" : "") ?? "";

                    // The contract number is only included when the buy/sell real-estate activity
                    // is enabled. The date and net value are required to have values.
                    var descricaoPre = consumidorOuCliente + " - " + prevenda.data_prevenda.Value.ToShortDateString() +
                        " Pré-venda " + prevenda.codi_prevenda + (Login.AtividadeImobiliariaCompraVenda ? " Contrato " + prevenda.nume_contrato : "") + " : R$ " + string.Format("{0:n2}", prevenda.valo_liquido.Value);
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = prevenda.codi_prevenda, texto = descricaoPre });
                }
            }

            // The leading entry is added after the query with a null key and 0, so it always sits
            // at index 0, even when the list is empty.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
