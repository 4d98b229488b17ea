using CrystalDecisions.CrystalReports.Engine;

namespace Cash.FolhaPagamento.FolhaMensal.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class FolhaDePagamentoCentroDeCustos : ReportClass
    {
        public FolhaDePagamentoCentroDeCustos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "FolhaDePagamentoCentroDeCustos.rpt";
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
                return "Cash.FolhaPagamento.FolhaMensal.Relatorios.FolhaDePagamentoCentroDeCustos.rpt";
            }
            set
            {
            }
        }
    }
}
