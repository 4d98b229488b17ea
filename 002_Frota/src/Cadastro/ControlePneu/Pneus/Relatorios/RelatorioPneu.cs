namespace Frota.Cadastro.ControlePneu.Pneus.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioPneu.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioPneu : ReportClass
    {
        public RelatorioPneu()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioPneu.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Cadastro.ControlePneu.Pneus.Relatorios.RelatorioPneu.rpt"; }
            set { }
        }
    }
}
