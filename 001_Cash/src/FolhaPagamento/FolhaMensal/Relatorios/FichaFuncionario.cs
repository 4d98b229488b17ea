using CrystalDecisions.CrystalReports.Engine;

namespace Cash.FolhaPagamento.FolhaMensal.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class FichaFuncionario : ReportClass
    {
        public FichaFuncionario() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "FichaFuncionario.rpt";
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
                return "Cash.FolhaPagamento.FolhaMensal.Relatorios.FichaFuncionario.rpt";
            }
            set
            {
            }
        }
    }
}
