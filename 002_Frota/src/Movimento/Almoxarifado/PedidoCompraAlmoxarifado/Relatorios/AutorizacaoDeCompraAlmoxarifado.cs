namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout AutorizacaoDeCompraAlmoxarifado.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class AutorizacaoDeCompraAlmoxarifado : ReportClass
    {
        public AutorizacaoDeCompraAlmoxarifado()
        {
        }

        public override string ResourceName
        {
            get { return "AutorizacaoDeCompraAlmoxarifado.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios.AutorizacaoDeCompraAlmoxarifado.rpt"; }
            set { }
        }
    }
}
