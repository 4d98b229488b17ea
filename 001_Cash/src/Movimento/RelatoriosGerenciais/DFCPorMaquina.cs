using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.RelatoriosGerenciais
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class DFCPorMaquina : ReportClass
    {
        public DFCPorMaquina() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "DFCPorMaquina.rpt";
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
                return "Cash.Movimento.RelatoriosGerenciais.DFCPorMaquina.rpt";
            }
            set
            {
            }
        }
    }
}
