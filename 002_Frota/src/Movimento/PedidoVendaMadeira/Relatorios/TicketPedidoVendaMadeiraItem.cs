/*
 * Two plain data holders with no logic of their own. The first carries a sale item's figures as
 * ready-made text, together with sale, entry-date and customer fields. The second carries item
 * figures as typed numbers and codes.
 */
namespace Frota.Movimento.PedidoVendaMadeira.Relatorios
{
    /// <summary>
    /// Every item figure here is a string, so whoever fills this object must do any number or
    /// currency formatting beforehand.
    /// </summary>
    public class TicketPedidoVendaMadeiraItem
    {
        public string NumeroProdutoCampo { get; set; }
        public string NomeProdutoCampo { get; set; }        
        public string QuantidadeCampo { get; set; }
        public string ValorUnitarioCampo { get; set; }
        public string ValorDescontoCampo { get; set; }
        public string PercDescontoCampo { get; set; }
        public string ValorTotalCampo { get; set; }
        public string UnidadeMedidaCampo { get; set; }
        public string ValorLiquido { get; set; }

        /// <summary>
        /// The sale, entry and customer fields sit on each item object, so every item carries its
        /// own copy of them.
        /// </summary>
        public int codiVenda { get; set; }
        public int codigoLancamento { get; set; }
        public System.DateTime dataLancamento { get; set; }

        public System.Int16 codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string formaPagamento { get; set; }
    }

    /// <summary>
    /// Typed counterpart: quantities and money are decimal, and item, product and unit codes are
    /// Int16.
    /// </summary>
    public class PedidoVendaMadeiraItens
    {
        public System.Int16 codigoVendaItem { get; set; }
        public int codigoVenda { get; set; }
        public System.Int16 codigoUnidadeMedida { get; set; }
        public string nomeUnidadeMedida { get; set; }
        public System.Int16 codigoProduto { get; set; }
        public string nomeProduto { get; set; }
        public decimal quantidadeProduto { get; set; }
        public decimal valorUnitario { get; set; }
        public decimal valorTotal { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal percentualDesconto { get; set; }
    }
}
