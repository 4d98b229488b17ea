using CrystalDecisions.CrystalReports.Engine;

namespace Cash.FolhaPagamento.Adiantamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class AdiantamentosCentroDeCustos : ReportClass
    {
        public AdiantamentosCentroDeCustos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "AdiantamentosCentroDeCustos.rpt";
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
                return "Cash.FolhaPagamento.Adiantamento.Relatorios.AdiantamentosCentroDeCustos.rpt";
            }
            set
            {
            }
        }
    }
}
