namespace Frota.Movimento.AplicacaoAerea.Relatórios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout ResumoAplicacaoAerea.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class ResumoAplicacaoAerea : ReportClass
    {
        public ResumoAplicacaoAerea()
        {
        }

        public override string ResourceName
        {
            get { return "ResumoAplicacaoAerea.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.AplicacaoAerea.Relatórios.ResumoAplicacaoAerea.rpt"; }
            set { }
        }
    }
}
