#pragma warning disable 1591

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// The 80 mm debt-confession slip of a sale (Espelho de Venda) that GeradorTicket and GeradorDanfce print after
    /// the ticket or the DANFCE: table 0 the sale (TicketVenda), table 1 its items. Its layout
    /// (ConfissaoDeDivida80mm.rpt) is not in this repository; the Crystal Reports stand-in writes out the data it is
    /// handed.
    /// </summary>
    public class ConfissaoDeDivida80mm : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public ConfissaoDeDivida80mm()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ConfissaoDeDivida80mm.rpt";
            }
            set
            {
                // do nothing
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
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.Venda.Relatorios.ConfissaoDeDivida80mm.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
