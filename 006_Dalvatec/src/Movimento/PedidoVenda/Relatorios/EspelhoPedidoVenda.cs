using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.PedidoVenda.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoPedidoVenda : ReportClass
    {
        public EspelhoPedidoVenda() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoPedidoVenda.rpt";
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
                return "Dalvatec.Movimento.PedidoVenda.Relatorios.EspelhoPedidoVenda.rpt";
            }
            set
            {
            }
        }
    }
}
