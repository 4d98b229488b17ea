using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoPreVenda : ReportClass
    {
        public EspelhoPreVenda() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoPreVenda.rpt";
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
                return "Ralritor.Movimento.PreVenda.Relatorios.EspelhoPreVenda.rpt";
            }
            set
            {
            }
        }
    }
}
