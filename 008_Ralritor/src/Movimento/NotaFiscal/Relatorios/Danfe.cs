#pragma warning disable 1591

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// The DANFE (NF-e, model 55) report that GeradorDanfe fills: table 0 the header (DanfeCabecalho),
    /// table 1 the items (DanfeItem), table 2 the installments (DanfeFaturas). Its layout (Danfe.rpt)
    /// is not in this repository; the Crystal Reports stand-in writes out the data it is handed.
    /// </summary>
    public class Danfe : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Danfe()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "Danfe.rpt";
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
                return "Ralritor.Movimento.NotaFiscal.Relatorios.Danfe.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
