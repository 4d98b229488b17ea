using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.RelatoriosGerenciais
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class BalancoFinanceiro : ReportClass
    {
        public BalancoFinanceiro() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "BalancoFinanceiro.rpt";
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
                return "Cash.Movimento.RelatoriosGerenciais.BalancoFinanceiro.rpt";
            }
            set
            {
            }
        }
    }
}
