using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoDeVenda : ReportClass
    {
        public EspelhoDeVenda() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoDeVenda.rpt";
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
                return "Ralritor.Movimento.Venda.Relatorios.EspelhoDeVenda.rpt";
            }
            set
            {
            }
        }
    }
}
