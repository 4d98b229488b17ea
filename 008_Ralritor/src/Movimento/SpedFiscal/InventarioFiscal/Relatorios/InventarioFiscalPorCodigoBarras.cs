using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class InventarioFiscalPorCodigoBarras : ReportClass
    {
        public InventarioFiscalPorCodigoBarras() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "InventarioFiscalPorCodigoBarras.rpt";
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
                return "Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios.InventarioFiscalPorCodigoBarras.rpt";
            }
            set
            {
            }
        }
    }
}
