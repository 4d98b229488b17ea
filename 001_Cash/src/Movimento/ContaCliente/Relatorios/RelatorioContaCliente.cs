using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContaCliente.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioContaCliente : ReportClass
    {
        public RelatorioContaCliente() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioContaCliente.rpt";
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
                return "Cash.Movimento.ContaCliente.Relatorios.RelatorioContaCliente.rpt";
            }
            set
            {
            }
        }
    }
}
