using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.RelatoriosGerenciais
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class DREPorCentroDeCustos : ReportClass
    {
        public DREPorCentroDeCustos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "DREPorCentroDeCustos.rpt";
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
                return "Cash.Movimento.RelatoriosGerenciais.DREPorCentroDeCustos.rpt";
            }
            set
            {
            }
        }
    }
}
