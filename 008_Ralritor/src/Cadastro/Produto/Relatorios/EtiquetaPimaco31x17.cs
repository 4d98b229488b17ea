using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EtiquetaPimaco31x17 : ReportClass
    {
        public EtiquetaPimaco31x17() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EtiquetaPimaco31x17.rpt";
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
                return "Ralritor.Cadastro.Produto.Relatorios.EtiquetaPimaco31x17.rpt";
            }
            set
            {
            }
        }
    }
}
