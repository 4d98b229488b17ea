/*
 * Row type passed to the report as its data source. RelatorioWindow builds one instance for each
 * matching fiscal_venda_cartao record and never sets codiBandeiraCartao, so that field stays 0.
 */
using System;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento.Relatorios
{
    public class VendaCartaoItem
    {

        public int codigoVendaCartao { get; set; }
        public DateTime dataMovimento { get; set; }
        public short codiBandeiraCartao { get; set; }
        public string nomeBandeiraCartao { get; set; }
        public decimal vendaCartaoCredito { get; set; }
        public decimal vendaCartaoDebito { get; set; }
        public decimal valorTotal { get; set; }
    }
}
