/*
 * Holds one product line of a stock entry together with that entry's header data: date, supplier,
 * document number, gross, discount and net values, and notes. Each one is a flat row of plain
 * settable properties with no logic of its own.
 */
using Ralritor.Utilitarios;
using System;

namespace Ralritor.Movimento.Estoque.EntradaProduto.Relatorios
{
    public class EntradaProdutoItem
    {
        /// <summary>
        /// codigoEntrada ties the item to its entry; the properties from dataEntrada down describe
        /// the entry, so they repeat on every item row of the same entry.
        /// </summary>
        public int codigoEntrada { get; set; }
        public string NumeroProdutoCampo { get; set; }
        public string CodigoProdutoCampo { get; set; }
        public string NomeProdutoCampo { get; set; }
        public string nomeGrade { get; set; }
        public decimal QuantidadeCampo { get; set; }
        public decimal ValorUnitarioCampo { get; set; }
        public decimal valorCompraTotal { get; set; }
        public decimal valorCustoTotal { get; set; }
        public decimal valorVendaTotal { get; set; }
        public decimal percParaPrecoVenda { get; set; }
        public decimal ValorTotalCampo { get; set; }
        public string UnidadeMedidaCampo { get; set; }
        public string ValorLiquido { get; set; }
        public DateTime dataEntrada { get; set; }
        public short codiFornecedor { get; set; }
        public string nomeFornecedor { get; set; }
        public string numeDocumento { get; set; }
        public decimal valorBruto { get; set; }
        public decimal valorDescontoEntrada { get; set; }
        public decimal valorLiquidoEntrada { get; set; }
        public string observacaoEntrada { get; set; }
    }
}
