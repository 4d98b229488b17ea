using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.AlteracaoCadastroToras.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioAlteracaoCadastroToras : ReportClass
    {
        public RelatorioAlteracaoCadastroToras() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioAlteracaoCadastroToras.rpt";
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
                return "Dalvatec.Movimento.AlteracaoCadastroToras.Relatorios.RelatorioAlteracaoCadastroToras.rpt";
            }
            set
            {
            }
        }
    }
}
