using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// Crystal Reports document for the detailed list of relationships (registration data), loaded from the embedded RelatorioAnalitico.rpt.
    /// </summary>
    public class RelatorioAnalitico : ReportClass
    {
        public RelatorioAnalitico() {}

        public override string ResourceName
        {
            get { return "RelatorioAnalitico.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Titanium.Cadastro.Relacionamentos.Relatorios.RelatorioAnalitico.rpt"; }
            set { }
        }
    }
}
