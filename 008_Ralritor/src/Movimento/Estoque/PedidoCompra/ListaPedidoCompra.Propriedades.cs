/*
 * Supplies the purchase-order list control with its data source, filter delegate, title,
 * permission and database context. When no composite filter is set, reading Colecao works out a
 * default date window, writes it into the static current values of SelecaoFiltroPedidoCompra, and
 * then queries the orders inside that window. When a filter is set, it reuses the window already
 * stored there and applies the filter in memory. Each query limits orders to the registered
 * company only when Login.SeparaEstoquePorEmpresa is true; otherwise orders from all companies are
 * included.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;

#endregion

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
    public sealed partial class ListaPedidoCompra : UserControl, ILista
    {
        #region Propriedades

        public ListaBase ListaBaseTela { get; private set; }
        
        public IEnumerable<object> Colecao
        {
            get
            {                
                // The default window starts on the first day of the current month and ends today.
                // Example: on 15 March, with no order since 1 March and the latest order on 20
                // January, the start becomes 20 January; if an order is dated 2 April, the end
                // becomes 2 April.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    var dataFinal = DateTime.Today;

                    // Sem pedidos no mês atual, parte da data do último pedido de compra
                    if (Contexto.ralritor_pedido_compra.Any(p => !Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa))
                    {
                        if (!Contexto.ralritor_pedido_compra.Where(p => !Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).Any(p => p.data_pedido_compra >= dataInicial))
                        {
                            var dataMaxima = Contexto.ralritor_pedido_compra.Where(p => !Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)
                                .Max(p => p.data_pedido_compra);

                            if (dataMaxima != null)
                                dataInicial = dataMaxima.Value;
                        }
                    }

                    // Inclui pedidos com data posterior a hoje
                    dataFinal = Contexto.ralritor_pedido_compra.Where(p => p.data_pedido_compra > dataFinal && (!Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa))
                        .Max(p => p.data_pedido_compra) ?? DateTime.Today;

                    // Writing these statics makes the query below and the labels shown by
                    // exibeFiltrosAtivos use the same window; supplier 0 and status "T" are the
                    // values those labels show as unrestricted.
                    SelecaoFiltroPedidoCompra.DataInicialAtual = dataInicial;
                    SelecaoFiltroPedidoCompra.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                    SelecaoFiltroPedidoCompra.FornecedorAtual = 0;
                    SelecaoFiltroPedidoCompra.StatusPedidoCompraAtual = "T";
                }

                // Usada para não deixar carregar mais de um mês por vez.
                return Filtro == null
                    ? Contexto.ralritor_pedido_compra.Where(p => (!Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa) && (p.data_pedido_compra >= SelecaoFiltroPedidoCompra.DataInicialAtual && p.data_pedido_compra <= SelecaoFiltroPedidoCompra.DataFinalAtual))
                        .OrderByDescending(p => p.data_pedido_compra).ThenByDescending(p => p.codi_pedido_compra).ToList()
                    : Contexto.ralritor_pedido_compra.Where(p => (!Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa) && (p.data_pedido_compra >= SelecaoFiltroPedidoCompra.DataInicialAtual && p.data_pedido_compra <= SelecaoFiltroPedidoCompra.DataFinalAtual))
                        .OrderByDescending(p => p.data_pedido_compra).ThenByDescending(p => p.codi_pedido_compra).Where(Filtro);
            }
        }

        /// <summary>
        /// Set from the composite search window after a successful selection; while it is null,
        /// every read of Colecao recomputes the default window and resets the supplier and status.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public static ralritor_pedido_compra PedidoCompraAtual { get; set; }
        
        #endregion

        #region Construtor
        private const string Titulo = "Pedidos de Compras de Produtos";

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_PedidoDeCompraTL;

        /// <summary>
        /// Created in the constructor before Colecao is first read, since every query in Colecao
        /// runs through it.
        /// </summary>
        public RalritorEntidades Contexto;

        
        #endregion
    }
}
