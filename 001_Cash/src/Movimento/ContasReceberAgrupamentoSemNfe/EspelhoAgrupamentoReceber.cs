using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasReceberAgrupamentoSemNfe
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoAgrupamentoReceber : ReportClass
    {
        public EspelhoAgrupamentoReceber() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoAgrupamentoReceber.rpt";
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
                return "Cash.Movimento.ContasReceberAgrupamentoSemNfe.EspelhoAgrupamentoReceber.rpt";
            }
            set
            {
            }
        }
    }
}
