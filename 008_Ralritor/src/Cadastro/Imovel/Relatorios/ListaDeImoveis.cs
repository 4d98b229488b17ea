using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Imovel.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ListaDeImoveis : ReportClass
    {
        public ListaDeImoveis() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ListaDeImoveis.rpt";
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
                return "Ralritor.Cadastro.Imovel.Relatorios.ListaDeImoveis.rpt";
            }
            set
            {
            }
        }
    }
}
