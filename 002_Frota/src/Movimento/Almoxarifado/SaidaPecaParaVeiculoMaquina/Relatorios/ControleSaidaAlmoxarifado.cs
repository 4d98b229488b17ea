namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout ControleSaidaAlmoxarifado.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class ControleSaidaAlmoxarifado : ReportClass
    {
        public ControleSaidaAlmoxarifado()
        {
        }

        public override string ResourceName
        {
            get { return "ControleSaidaAlmoxarifado.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios.ControleSaidaAlmoxarifado.rpt"; }
            set { }
        }
    }
}
