using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.EstoqueToras.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioEstoqueTorasMato : ReportClass
    {
        public RelatorioEstoqueTorasMato() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioEstoqueTorasMato.rpt";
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
                return "Dalvatec.Movimento.EstoqueToras.Relatorios.RelatorioEstoqueTorasMato.rpt";
            }
            set
            {
            }
        }
    }
}
