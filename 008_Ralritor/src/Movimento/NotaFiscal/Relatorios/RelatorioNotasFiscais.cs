#pragma warning disable 1591

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// The list of notes (Relatório de Notas Fiscais) that RelatorioWindowAsync fills with ItemNotasFiscais rows. Its layout (RelatorioNotasFiscais.rpt) is
    /// not in this repository; the Crystal Reports stand-in writes out the data it is handed.
    /// </summary>
    public class RelatorioNotasFiscais : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RelatorioNotasFiscais()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioNotasFiscais.rpt";
            }
            set
            {
                // do nothing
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
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.NotaFiscal.Relatorios.RelatorioNotasFiscais.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
