using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioVendaCartao : ReportClass
    {
        public RelatorioVendaCartao() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioVendaCartao.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito.Relatorios.RelatorioVendaCartao.rpt";
            }
            set
            {
            }
        }
    }
}
