using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// Crystal Reports document for the envelope (ofício) addressed to the selected relationship, loaded from the embedded EnvelopeOficio.rpt.
    /// </summary>
    public class EnvelopeOficio : ReportClass
    {
        public EnvelopeOficio() {}

        public override string ResourceName
        {
            get { return "EnvelopeOficio.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Titanium.Cadastro.Relacionamentos.Relatorios.EnvelopeOficio.rpt"; }
            set { }
        }
    }
}
