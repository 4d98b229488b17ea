using Ralritor;
using Ralritor.Movimento.NotaFiscal;
using Xunit;

namespace Titanium.Tests.Fiscal
{
    // The ICMSTot group of a note (TotaisNotaFiscal.Atualiza, behind GridDetalheNotaFiscal's
    // AtualizaTotaisNotaFiscal): the items give products and taxes, the note keeps the freight,
    // insurance, other charges and discount typed on it, and vNF adds them up.
    public class TotaisNotaFiscalTests
    {
        private static fiscal_nfe Nota()
        {
            return new fiscal_nfe { total_ICMSTot_vFrete = 10m, total_ICMSTot_vSeg = 2m, total_ICMSTot_vOutro = 1m, total_ICMSTot_vDesc = 3m };
        }

        [Fact]
        public void ItensSomamProdutosEImpostosEVNFFechaOGrupo()
        {
            var nfe = Nota();

            TotaisNotaFiscal.Atualiza(nfe, new[]
            {
                new fiscal_nfe_item { valo_total = 100m, valo_bc_icms = 100m, valo_icms = 17m, valo_ipi = 5m, valo_pis = 1.65m, valo_cofins = 7.6m },
                new fiscal_nfe_item { valo_total = 50m, valo_bc_icms_st = 60m, valo_icms_st = 4m }
            });

            Assert.Equal(150m, nfe.total_ICMSTot_vProd);
            Assert.Equal(100m, nfe.total_ICMSTot_vBC);
            Assert.Equal(17m, nfe.total_ICMSTot_vICMS);
            Assert.Equal(60m, nfe.total_ICMSTot_vBCST);
            Assert.Equal(4m, nfe.total_ICMSTot_vST);
            Assert.Equal(1.65m, nfe.total_ICMSTot_vPIS);
            Assert.Equal(7.6m, nfe.total_ICMSTot_vCOFINS);
            // 150 + 4 (ST) + 5 (IPI) + 1 + 2 + 10 - 3 = 169; ICMS, PIS and COFINS are inside the price.
            Assert.Equal(169m, nfe.total_ICMSTot_vNF);
        }

        [Fact]
        public void FreteEDescontoDosItensNaoSubstituemOsDaNota()
        {
            var nfe = Nota();

            TotaisNotaFiscal.Atualiza(nfe, new[] { new fiscal_nfe_item { valo_total = 20m, valo_frete = 99m, valo_desconto = 7m } });

            Assert.Equal(10m, nfe.total_ICMSTot_vFrete);
            Assert.Equal(3m, nfe.total_ICMSTot_vDesc);
            Assert.Equal(20m + 1m + 2m + 10m - 3m, nfe.total_ICMSTot_vNF);
        }
    }
}
