using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// Crystal Reports document for the clients' installed versions and last access (access monitor), loaded from the embedded RelatorioMonitorVersao.rpt.
    /// </summary>
    public class RelatorioMonitorVersao : ReportClass
    {
        public RelatorioMonitorVersao() {}

        public override string ResourceName
        {
            get { return "RelatorioMonitorVersao.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Titanium.Cadastro.Relacionamentos.Relatorios.RelatorioMonitorVersao.rpt"; }
            set { }
        }
    }
}
