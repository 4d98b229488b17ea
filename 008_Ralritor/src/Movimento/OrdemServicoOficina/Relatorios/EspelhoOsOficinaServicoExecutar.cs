using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoOsOficinaServicoExecutar : ReportClass
    {
        public EspelhoOsOficinaServicoExecutar() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoOsOficinaServicoExecutar.rpt";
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
                return "Ralritor.Movimento.OrdemServicoOficina.Relatorios.EspelhoOsOficinaServicoExecutar.rpt";
            }
            set
            {
            }
        }
    }
}
