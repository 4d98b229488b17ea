using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Orcamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioListaOrcamento : ReportClass
    {
        public RelatorioListaOrcamento() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioListaOrcamento.rpt";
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
                return "Ralritor.Movimento.Orcamento.Relatorios.RelatorioListaOrcamento.rpt";
            }
            set
            {
            }
        }
    }
}
