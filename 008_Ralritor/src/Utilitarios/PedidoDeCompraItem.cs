/*
 * Turns purchase orders into combo box items whose text is supplier name, date, number and total
 * net value, keyed by codi_pedido_compra. One constructor loads every order; the other applies a
 * caller filter and may put a header item first.
 */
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
    /// Classe que cria a collection de Pedido de Compra para uso nas caixas de combinação onde o usuário pode digitar procurando o item.
    /// </summary>
    public class PedidoDeCompraItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Loads every purchase order with no filter and adds no header item.
        /// </summary>
        public PedidoDeCompraItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Orders are sorted by descending code, so the newest numbers come first.
                var pedidos = (from p in dc.ralritor_pedido_compra
                               orderby p.codi_pedido_compra descending
                               select p).AsNoTracking().ToList();

                foreach (var pedido in pedidos)
                {
                    // This is not inside a try, so a missing geral_relacionamento or a null
                    // data_pedido_compra throws out of the constructor and no list is returned.
                    var descricaoPedido = pedido.geral_relacionamento.nome_razao_social + " - " + pedido.data_pedido_compra.Value.ToShortDateString() + " Nº " + pedido.codi_pedido_compra +
                        " : R$ " + string.Format("{0:n2}", pedido.valo_total_liquido);
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = pedido.codi_pedido_compra, texto = descricaoPedido });
                }
            }
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro.</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public PedidoDeCompraItem(Expression<Func<ralritor_pedido_compra, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Here the filter is the only restriction; unlike budgets, no orders are left out
                // because of linked sales.
                var pedidos = (from p in dc.ralritor_pedido_compra.Where(filtro)
                               orderby p.codi_pedido_compra descending
                               select p).AsNoTracking().ToList();

                foreach (var pedido in pedidos)
                {
                    var descricaoPedido = pedido.geral_relacionamento.nome_razao_social + " - " + pedido.data_pedido_compra.Value.ToShortDateString() + " Nº " + pedido.codi_pedido_compra +
                        " : R$ " + string.Format("{0:n2}", pedido.valo_total_liquido);
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = pedido.codi_pedido_compra, texto = descricaoPedido });
                }
            }

            // The header is added only when there are two or more orders, or when its text
            // contains "NENHUM" in any case. For example, one order with "Selecione" gets no
            // header, while zero orders with "Nenhum pedido" still get one.
            if (!string.IsNullOrEmpty(primeiroItem) && (ListaItens.Count > 1 || primeiroItem.ToUpper().Contains("NENHUM")))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
