namespace Frota.Movimento.DocumentoVistoria.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioDocumentoVistoria.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioDocumentoVistoria : ReportClass
    {
        public RelatorioDocumentoVistoria()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioDocumentoVistoria.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DocumentoVistoria.Relatorios.RelatorioDocumentoVistoria.rpt"; }
            set { }
        }
    }
}
