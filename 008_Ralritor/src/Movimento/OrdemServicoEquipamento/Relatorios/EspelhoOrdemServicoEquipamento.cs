using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.OrdemServicoEquipamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoOrdemServicoEquipamento : ReportClass
    {
        public EspelhoOrdemServicoEquipamento() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoOrdemServicoEquipamento.rpt";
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
                return "Ralritor.Movimento.OrdemServicoEquipamento.Relatorios.EspelhoOrdemServicoEquipamento.rpt";
            }
            set
            {
            }
        }
    }
}
