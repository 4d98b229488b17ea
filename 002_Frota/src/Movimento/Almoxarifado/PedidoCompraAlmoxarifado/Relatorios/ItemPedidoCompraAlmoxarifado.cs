/*
 * Holds one flattened report row for a single purchase-order item. The fields for the order
 * header, such as the order code, date, document number, supplier and totals, are repeated on
 * every row of the same order. RelatorioWindow builds a list of these rows and passes it to the
 * Crystal Reports class as its local data source.
 */
namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios
{
    using System;

    public class ItemPedidoCompraAlmoxarifado
    {
        public int codigoPedidoCompra { get; set; }
        public string numeroDocumento { get; set; }
        public string nomeFornecedor { get; set; }
        public string nomeVendedor { get; set; }
        public string condicaoPagamento { get; set; }
        public string justificaCompra { get; set; }
        public string nomeVeiculoMaquina { get; set; }
        public string nomeComprador { get; set; }
        public string nomeSolicitante { get; set; }
        public string nomeRecebedor { get; set; }
        public string nomeConferente { get; set; }
        public string nomeMontador { get; set; }
        public string chaveAutorizacao { get; set; }
        /// <summary>
        /// This is the only date typed as DateTime. When the order has no date, RelatorioWindow
        /// fills it with today's date.
        /// </summary>
        public DateTime dataPedidoCompra { get; set; }
        public string dataAutorizacao { get; set; }
        public string dataEntrega { get; set; }
        public string dataMontagem { get; set; }
        public string codigoBarrasPecaReposicao { get; set; }
        public string nomePecaReposicao { get; set; }
        public string unidadeMedida { get; set; }
        /// <summary>
        /// These are values for the single item. valorTotal is copied from the stored item total
        /// and is not computed as quantity times unit price.
        /// </summary>
        public decimal quantidadePeca { get; set; }
        public decimal valorUnitario { get; set; }
        public decimal valorTotal { get; set; }
        /// <summary>
        /// These are totals for the whole order, copied unchanged onto each of its item rows.
        /// </summary>
        public decimal valorBrutoPredidoCompra { get; set; }
        public decimal valorFretePedidoCompra { get; set; }
        public decimal valorDescontoPedidoCompra { get; set; }
        public decimal valorLiquidoPedidoCompra { get; set; }
        public string observacaoLancamento { get; set; }
    }
}
