using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class OrdemDeEntregaPreVenda : ReportClass
    {
        public OrdemDeEntregaPreVenda() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "OrdemDeEntregaPreVenda.rpt";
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
                return "Ralritor.Movimento.PreVenda.Relatorios.OrdemDeEntregaPreVenda.rpt";
            }
            set
            {
            }
        }
    }
}
