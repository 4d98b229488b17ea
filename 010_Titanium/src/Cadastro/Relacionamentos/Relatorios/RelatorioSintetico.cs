using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// Crystal Reports document for the summary list of relationships (name, birthday and phones), loaded from the embedded RelatorioSintetico.rpt.
    /// </summary>
    public class RelatorioSintetico : ReportClass
    {
        public RelatorioSintetico() {}

        public override string ResourceName
        {
            get { return "RelatorioSintetico.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Titanium.Cadastro.Relacionamentos.Relatorios.RelatorioSintetico.rpt"; }
            set { }
        }
    }
}
