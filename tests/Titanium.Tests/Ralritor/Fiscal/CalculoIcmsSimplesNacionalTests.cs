using Ralritor;
using Ralritor.Movimento.NotaFiscal;
using Xunit;

namespace Titanium.Tests.Fiscal
{
    /// <summary>
    /// The ICMS of an NF-e item of a Simples Nacional issuer (GeradorNFe.CalculaIcmsPorCSOSN): the credit
    /// allowed on the net total, the substituted tax charged on the reduced and marked-up base less the
    /// issuer's own tax, and the own-operation fields that each CSOSN clears.
    /// </summary>
    public class CalculoIcmsSimplesNacionalTests
    {
        // GeradorNFe builds its shared context (App.config's RalritorEntidades) when first used: it needs
        // MySQL's provider, and under Mono the EDM schemas come from ModeloEf's resolver.
        static CalculoIcmsSimplesNacionalTests()
        {
            Titanium.Tests.Estoques.ProvedorMySql.Registra();
            Titanium.Tests.Database.ModeloEf.Recurso(typeof(GeradorNFe).Assembly, "RalritorModelo.csdl");
        }

        // 110.00 less a 10.00 discount: a net total of 100.00.
        private static fiscal_nfe_item Item()
        {
            return new fiscal_nfe_item
            {
                valo_total = 110m, valo_desconto = 10m, perc_aliq_icms_credito_sn = 2.5m, perc_aliq_icms = 12m,
                perc_reducao_bc_icms_st = 10m, perc_valor_agregado_icms_st = 40m, perc_aliq_icms_st = 18m,
                codi_modalidade_bc_icms = 3
            };
        }

        [Fact]
        public void Csosn101CreditaSobreOTotalLiquidoSemIcmsProprio()
        {
            var item = Item();
            GeradorNFe.CalculaIcmsPorCSOSN(null, item, "101");

            Assert.Equal(2.5m, item.valo_icms_credito_sn);
            Assert.Equal(0m, item.valo_bc_icms);
            Assert.Equal(0m, item.valo_icms);
            Assert.Equal(0m, item.valo_icms_st);
            Assert.Null(item.codi_modalidade_bc_icms);
        }

        [Fact]
        public void Csosn201CobraASubstituicaoMenosOIcmsProprio()
        {
            var item = Item();
            GeradorNFe.CalculaIcmsPorCSOSN(null, item, "201");

            // 100.00 reduced by 10% and marked up by 40%; 18% of it is 22.68, less the own 12.00.
            Assert.Equal(126m, item.valo_bc_icms_st);
            Assert.Equal(10.68m, item.valo_icms_st);
            Assert.Equal(2.5m, item.valo_icms_credito_sn);
            Assert.Equal(0m, item.perc_aliq_icms);
            Assert.Equal(0m, item.valo_icms);
        }

        [Fact]
        public void SubstituicaoMenorQueOIcmsProprioNaoECobrada()
        {
            var item = Item();
            item.perc_aliq_icms_st = 7m;
            GeradorNFe.CalculaIcmsPorCSOSN(null, item, "202");

            // 7% of 126.00 is 8.82, below the own 12.00.
            Assert.Equal(0m, item.valo_icms_st);
            Assert.Equal(0m, item.valo_icms_credito_sn);
        }

        [Fact]
        public void CsosnDesconhecidoNaoAlteraOItem()
        {
            var item = Item();
            item.valo_icms = 5m;
            GeradorNFe.CalculaIcmsPorCSOSN(null, item, "999");

            Assert.Equal(5m, item.valo_icms);
            Assert.Null(item.valo_icms_st);
            Assert.Equal(0m, item.valo_icms_credito_sn);
        }
    }
}
