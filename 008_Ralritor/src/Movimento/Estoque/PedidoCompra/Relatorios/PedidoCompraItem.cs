/*
 * Plain data holder for one purchase-order report line, mixing product fields with order and
 * supplier fields; it has no logic, so nothing keeps ValorTotalCampo equal to quantity times unit
 * value.
 */
using System;

namespace Ralritor.Movimento.Estoque.PedidoCompra.Relatorios
{
    public class PedidoCompraItem
    {
        public int codigoPedidoCompra { get; set; }

        public string NumeroProdutoCampo { get; set; }

        public string CodigoProdutoCampo { get; set; }

        public string NomeProdutoCampo { get; set; }

        public string nomeGrade { get; set; }

        public decimal QuantidadeCampo { get; set; }

        public decimal ValorUnitarioCampo { get; set; }

        public decimal ValorTotalCampo { get; set; }

        public string UnidadeMedidaCampo { get; set; }

        /// <summary>
        /// Unlike the decimal amounts, this and the next three are strings, so they hold text as
        /// given and need parsing before arithmetic.
        /// </summary>
        public string ValorLiquido { get; set; }

        public string ValorCusto { get; set; }

        public string LucroBruto { get; set; }

        public string PorcMargemContribuicao { get; set; }

        public DateTime dataPedidoCompra { get; set; }

        /// <summary>
        /// Being a short, supplier codes above 32767 cannot be stored.
        /// </summary>
        public short codiFornecedor { get; set; }

        public string nomeFornecedor { get; set; }

        public string numeDocumento { get; set; }

        public decimal valorBrutoVenda { get; set; }

        public decimal valorDescontoPedidoCompra { get; set; }

        public decimal valorLiquidoPedidoCompra { get; set; }

        public string observacaoPedidoCompra { get; set; }

    }
}
