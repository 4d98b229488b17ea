namespace Frota.Movimento.ControlePneu.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioPneuPorVeiculoMaquina.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioPneuPorVeiculoMaquina : ReportClass
    {
        public RelatorioPneuPorVeiculoMaquina()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioPneuPorVeiculoMaquina.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.ControlePneu.Relatorios.RelatorioPneuPorVeiculoMaquina.rpt"; }
            set { }
        }
    }
}
