namespace Frota.Movimento.ControlePneu.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioPorNumePneu.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioPorNumePneu : ReportClass
    {
        public RelatorioPorNumePneu()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioPorNumePneu.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.ControlePneu.Relatorios.RelatorioPorNumePneu.rpt"; }
            set { }
        }
    }
}
