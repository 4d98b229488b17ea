using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class CaixaDiarioResumo80mm : ReportClass
    {
        public CaixaDiarioResumo80mm() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CaixaDiarioResumo80mm.rpt";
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
                return "Cash.Movimento.CaixaDiario.Relatorios.CaixaDiarioResumo80mm.rpt";
            }
            set
            {
            }
        }
    }
}
