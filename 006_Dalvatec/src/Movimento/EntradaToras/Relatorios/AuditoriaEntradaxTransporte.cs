using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.EntradaToras.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class AuditoriaEntradaxTransporte : ReportClass
    {
        public AuditoriaEntradaxTransporte() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "AuditoriaEntradaxTransporte.rpt";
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
                return "Dalvatec.Movimento.EntradaToras.Relatorios.AuditoriaEntradaxTransporte.rpt";
            }
            set
            {
            }
        }
    }
}
