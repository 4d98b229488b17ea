using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ListaProdutos : ReportClass
    {
        public ListaProdutos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ListaProdutos.rpt";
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
                return "Ralritor.Cadastro.Produto.Relatorios.ListaProdutos.rpt";
            }
            set
            {
            }
        }
    }
}
