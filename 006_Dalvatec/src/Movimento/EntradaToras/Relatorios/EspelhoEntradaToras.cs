using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.EntradaToras.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoEntradaToras : ReportClass
    {
        public EspelhoEntradaToras() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoEntradaToras.rpt";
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
                return "Dalvatec.Movimento.EntradaToras.Relatorios.EspelhoEntradaToras.rpt";
            }
            set
            {
            }
        }
    }
}
