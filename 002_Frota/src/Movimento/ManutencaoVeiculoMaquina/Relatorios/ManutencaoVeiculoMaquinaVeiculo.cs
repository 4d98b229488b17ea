namespace Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout ManutencaoVeiculoMaquinaVeiculo.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class ManutencaoVeiculoMaquinaVeiculo : ReportClass
    {
        public ManutencaoVeiculoMaquinaVeiculo()
        {
        }

        public override string ResourceName
        {
            get { return "ManutencaoVeiculoMaquinaVeiculo.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios.ManutencaoVeiculoMaquinaVeiculo.rpt"; }
            set { }
        }
    }
}
