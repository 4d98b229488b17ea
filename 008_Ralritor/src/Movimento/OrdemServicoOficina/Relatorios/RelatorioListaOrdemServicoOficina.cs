using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioListaOrdemServicoOficina : ReportClass
    {
        public RelatorioListaOrdemServicoOficina() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioListaOrdemServicoOficina.rpt";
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
                return "Ralritor.Movimento.OrdemServicoOficina.Relatorios.RelatorioListaOrdemServicoOficina.rpt";
            }
            set
            {
            }
        }
    }
}
