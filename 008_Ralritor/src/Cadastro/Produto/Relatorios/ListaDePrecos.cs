using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ListaDePrecos : ReportClass
    {
        public ListaDePrecos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ListaDePrecos.rpt";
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
                return "Ralritor.Cadastro.Produto.Relatorios.ListaDePrecos.rpt";
            }
            set
            {
            }
        }
    }
}
