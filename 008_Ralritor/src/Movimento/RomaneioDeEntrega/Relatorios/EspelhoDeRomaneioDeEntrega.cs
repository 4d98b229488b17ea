using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.RomaneioDeEntrega.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoDeRomaneioDeEntrega : ReportClass
    {
        public EspelhoDeRomaneioDeEntrega() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoDeRomaneioDeEntrega.rpt";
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
                return "Ralritor.Movimento.RomaneioDeEntrega.Relatorios.EspelhoDeRomaneioDeEntrega.rpt";
            }
            set
            {
            }
        }
    }
}
