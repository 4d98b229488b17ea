using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.OrdemServicoEquipamento.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class EspelhoOrdemServicoEquipamento80mm : ReportClass
    {
        public EspelhoOrdemServicoEquipamento80mm() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "EspelhoOrdemServicoEquipamento80mm.rpt";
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
                return "Ralritor.Movimento.OrdemServicoEquipamento.Relatorios.EspelhoOrdemServicoEquipamento80mm.rpt";
            }
            set
            {
            }
        }
    }
}
