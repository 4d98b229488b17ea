using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.EmpreendimentoImobiliario.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EmpreendimentosImobiliarios : ReportClass
    {
        public EmpreendimentosImobiliarios() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EmpreendimentosImobiliarios.rpt";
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
                return "Ralritor.Cadastro.EmpreendimentoImobiliario.Relatorios.EmpreendimentosImobiliarios.rpt";
            }
            set
            {
            }
        }
    }
}
