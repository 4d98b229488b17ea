namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout PedidoCompraAlmoxarifado.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class PedidoCompraAlmoxarifado : ReportClass
    {
        public PedidoCompraAlmoxarifado()
        {
        }

        public override string ResourceName
        {
            get { return "PedidoCompraAlmoxarifado.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios.PedidoCompraAlmoxarifado.rpt"; }
            set { }
        }
    }
}
