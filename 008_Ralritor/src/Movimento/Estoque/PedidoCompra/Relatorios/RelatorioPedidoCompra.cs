using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.PedidoCompra.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioPedidoCompra : ReportClass
    {
        public RelatorioPedidoCompra() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioPedidoCompra.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.Estoque.PedidoCompra.Relatorios.RelatorioPedidoCompra.rpt";
            }
            set
            {
            }
        }
    }
}
