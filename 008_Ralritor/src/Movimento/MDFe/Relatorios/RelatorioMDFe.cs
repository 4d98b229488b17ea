namespace Ralritor.Movimento.MDFe.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal Reports wrapper for the RelatorioMDFe.rpt layout, the list of MDF-e issued in a period.
    /// </summary>
    public class RelatorioMDFe : ReportClass
    {
        public RelatorioMDFe()
        {
        }

        public override string ResourceName { get => "RelatorioMDFe.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        public override string FullResourceName { get => "Ralritor.Movimento.MDFe.Relatorios.RelatorioMDFe.rpt"; set { } }
    }
}
