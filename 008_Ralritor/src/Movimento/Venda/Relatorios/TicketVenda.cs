using System;
using System.Collections.Generic;
using Cash.Movimento.CaixaDiario.Relatorios;
using Titanium;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Sales ticket record for report printing. Most amounts are kept as preformatted strings ready
    /// to print. Service fee and artistic cover are decimals, so they are not preformatted.
    /// </summary>
    public class TicketVenda
    {

        //Informações de o Ticket de Venda
        public string CodigoVendaCampo;
        public int CodigoClienteCampo;
        public string NomeClienteCampo;
        public string NumeCpfCnpjCampo;
        public string NumeRgIeCampo;
        public string FormaPagamentoCampo;
        public string DataHoraVendaCampo;
        public string NomeVendedorCampo;
        public string ObservacaoCampo;
        public string ValorBrutoCampo;
        public string ValorDescontoCampo;
        public string PercDescontoCampo;
        public String ValorLiquidoCampo;
        public String PercTaxaServicoCampo;
        public decimal ValorTaxaServico;
        public decimal ValorCouvertArtistico;

        public String QtdePessoas;
        public String QtdeItens;

        public String SituacaoCampo;
        public String ParcelasCampo;
        public String ValorPagoCampo;
        public String EnderecoCampo;
        public String EndeBairroCampo;
        public String EndeNumeroCampo;
        public String EndeCepCampo;
        public String EndeCidadeUf;
        public String telefoneCampo;
        public String descricaoVolumes;
        public bool   ocultarNumeracaoDePagina;

        /// <summary>
        /// Item lines of this ticket; may be null until filled, since nothing here initialises it.
        /// </summary>
        public List<TicketVendaItem> TicketVendaItemLista;
    }
}
