using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Aeronaves.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ListaDeAeronaves : ReportClass
    {
        public ListaDeAeronaves() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ListaDeAeronaves.rpt";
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
                return "Ralritor.Cadastro.Aeronaves.Relatorios.ListaDeAeronaves.rpt";
            }
            set
            {
            }
        }
    }
}
