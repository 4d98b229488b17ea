/*
 * Describes one sold product line for the summary's item list: how it was sold, the movement
 * number, the product code and name, the quantity and the net value. Every member is a plain
 * get/set pair with no checks or derived values.
 */
using System;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public class TicketVendaItem
    {
        private string balcaoOuDelivery;

        private string numeroMovimento;

        private Int32 codigoProduto;

        private string nomeProduto;

        /// <summary>
        /// Decimal rather than integer, so fractional quantities such as 0.5 can be held.
        /// </summary>
        private decimal quantidadeItemVendido;

        private decimal valorLiquido;

        public string BalcaoOuDelivery
        {
            get { return balcaoOuDelivery; }
            set { balcaoOuDelivery = value; }
        }
        public string NumeroMovimento
        {
            get { return numeroMovimento; }
            set { numeroMovimento = value; }
        }
        public Int32 CodigoProduto
        {
            get { return codigoProduto; }
            set { codigoProduto = value; }
        }
        public string NomeProduto
        {
            get { return nomeProduto; }
            set { nomeProduto = value; }
        }
        public decimal QuantidadeItemVendido
        {
            get { return quantidadeItemVendido; }
            set { quantidadeItemVendido = value; }
        }
        public decimal ValorLiquido
        {
            get { return valorLiquido; }
            set { valorLiquido = value; }
        }

    }
}
