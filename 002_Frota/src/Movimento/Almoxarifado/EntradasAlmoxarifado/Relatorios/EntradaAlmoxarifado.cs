namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout EntradaAlmoxarifado.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class EntradaAlmoxarifado : ReportClass
    {
        public EntradaAlmoxarifado()
        {
        }

        public override string ResourceName
        {
            get { return "EntradaAlmoxarifado.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.EntradasAlmoxarifado.Relatorios.EntradaAlmoxarifado.rpt"; }
            set { }
        }
    }
}
