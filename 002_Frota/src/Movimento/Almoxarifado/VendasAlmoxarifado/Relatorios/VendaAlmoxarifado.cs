namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout VendaAlmoxarifado.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class VendaAlmoxarifado : ReportClass
    {
        public VendaAlmoxarifado()
        {
        }

        public override string ResourceName
        {
            get { return "VendaAlmoxarifado.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.VendasAlmoxarifado.Relatorios.VendaAlmoxarifado.rpt"; }
            set { }
        }
    }
}
