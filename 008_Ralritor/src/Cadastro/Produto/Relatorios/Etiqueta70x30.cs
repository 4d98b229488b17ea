using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class Etiqueta70x30 : ReportClass
    {
        public Etiqueta70x30() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "Etiqueta70x30.rpt";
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
                return "Ralritor.Cadastro.Produto.Relatorios.Etiqueta70x30.rpt";
            }
            set
            {
            }
        }
    }
}
