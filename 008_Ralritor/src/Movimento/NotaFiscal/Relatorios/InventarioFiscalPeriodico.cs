#pragma warning disable 1591

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// The periodic fiscal inventory (Inventário Fiscal Periódico) that RelatorioWindowAsync fills: table 0 the notes (ItemNotasFiscais),
    /// table 1 the units of measure of their items (ItemDaNotasFiscal). Its layout (InventarioFiscalPeriodico.rpt) is
    /// not in this repository; the Crystal Reports stand-in writes out the data it is handed.
    /// </summary>
    public class InventarioFiscalPeriodico : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public InventarioFiscalPeriodico()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "InventarioFiscalPeriodico.rpt";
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
                return "Ralritor.Movimento.NotaFiscal.Relatorios.InventarioFiscalPeriodico.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
