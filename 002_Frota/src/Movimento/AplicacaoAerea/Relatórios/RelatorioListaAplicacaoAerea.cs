namespace Frota.Movimento.AplicacaoAerea.Relatórios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioListaAplicacaoAerea.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioListaAplicacaoAerea : ReportClass
    {
        public RelatorioListaAplicacaoAerea()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioListaAplicacaoAerea.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.AplicacaoAerea.Relatórios.RelatorioListaAplicacaoAerea.rpt"; }
            set { }
        }
    }
}
