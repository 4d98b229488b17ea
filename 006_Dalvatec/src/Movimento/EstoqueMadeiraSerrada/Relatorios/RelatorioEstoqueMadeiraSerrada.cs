using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.EstoqueMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioEstoqueMadeiraSerrada : ReportClass
    {
        public RelatorioEstoqueMadeiraSerrada() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioEstoqueMadeiraSerrada.rpt";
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
                return "Dalvatec.Movimento.EstoqueMadeiraSerrada.Relatorios.RelatorioEstoqueMadeiraSerrada.rpt";
            }
            set
            {
            }
        }
    }
}
