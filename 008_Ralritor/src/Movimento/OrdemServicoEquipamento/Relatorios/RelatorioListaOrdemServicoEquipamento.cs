using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.OrdemServicoEquipamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RelatorioListaOrdemServicoEquipamento : ReportClass
    {
        public RelatorioListaOrdemServicoEquipamento() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RelatorioListaOrdemServicoEquipamento.rpt";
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
                return "Ralritor.Movimento.OrdemServicoEquipamento.Relatorios.RelatorioListaOrdemServicoEquipamento.rpt";
            }
            set
            {
            }
        }
    }
}
