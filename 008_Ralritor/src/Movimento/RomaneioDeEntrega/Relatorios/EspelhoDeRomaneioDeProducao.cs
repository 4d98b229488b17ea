using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.RomaneioDeEntrega.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoDeRomaneioDeProducao : ReportClass
    {
        public EspelhoDeRomaneioDeProducao() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoDeRomaneioDeProducao.rpt";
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
                return "Ralritor.Movimento.RomaneioDeEntrega.Relatorios.EspelhoDeRomaneioDeProducao.rpt";
            }
            set
            {
            }
        }
    }
}
