/*
 * Holds one row of a pre-sale report: the item's own product and price figures, followed by header
 * values of the pre-sale it belongs to, so every row also carries the pre-sale's customer, seller
 * and totals.
 */
using System;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    public class PreVendaItem
    {
        public string NumeroProduto { get; set; }
        public string CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal ValorDesconto { get; set; }
        /// <summary>
        /// Unlike the other discount fields, the item's discount percentage is kept as text rather
        /// than a decimal.
        /// </summary>
        public string PercDesconto { get; set; }
        public decimal ValorTotal { get; set; }
        public string UnidadeMedida { get; set; }
        public decimal ValorLiquido { get; set; }
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string formaPagamento { get; set; }
        public string nomeVendedor { get; set; }
        public decimal valorBrutoPreVenda { get; set; }
        public decimal valorDescontoPreVenda { get; set; }
        public decimal percentualDescontoPreVenda { get; set; }
        public decimal valorLiquidoPreVenda { get; set; }
        public string observacaoPreVenda { get; set; }
    }
}
