using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.SaidaProduto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class SaidaPorProduto : ReportClass
    {
        public SaidaPorProduto() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "SaidaPorProduto.rpt";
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
                return "Ralritor.Movimento.Estoque.SaidaProduto.Relatorios.SaidaPorProduto.rpt";
            }
            set
            {
            }
        }
    }
}
