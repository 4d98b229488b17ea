using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContaCorrente
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class CBC_ControleBancoCaixa : ReportClass
    {
        public CBC_ControleBancoCaixa() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CBC_ControleBancoCaixa.rpt";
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
                return "Cash.Movimento.ContaCorrente.CBC_ControleBancoCaixa.rpt";
            }
            set
            {
            }
        }
    }
}
