using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ValeHaver.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ValeHaver80mm : ReportClass
    {
        public ValeHaver80mm() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ValeHaver80mm.rpt";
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
                return "Cash.Movimento.ValeHaver.Relatorios.ValeHaver80mm.rpt";
            }
            set
            {
            }
        }
    }
}
