using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.SpedFiscal.Lmp.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class AberturaEncerramentoLmp : ReportClass
    {
        public AberturaEncerramentoLmp() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "AberturaEncerramentoLmp.rpt";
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
                return "Ralritor.Movimento.SpedFiscal.Lmp.Relatorios.AberturaEncerramentoLmp.rpt";
            }
            set
            {
            }
        }
    }
}
