using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.OutrasSaidasToras.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioOutrasSaidasToras : ReportClass
    {
        public RelatorioOutrasSaidasToras() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioOutrasSaidasToras.rpt";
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
                return "Dalvatec.Movimento.OutrasSaidasToras.Relatorios.RelatorioOutrasSaidasToras.rpt";
            }
            set
            {
            }
        }
    }
}
