using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Orcamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoDeOrcamento : ReportClass
    {
        public EspelhoDeOrcamento() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoDeOrcamento.rpt";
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
                return "Ralritor.Movimento.Orcamento.Relatorios.EspelhoDeOrcamento.rpt";
            }
            set
            {
            }
        }
    }
}
