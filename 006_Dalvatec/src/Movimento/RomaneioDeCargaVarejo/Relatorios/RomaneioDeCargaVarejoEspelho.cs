using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.RomaneioDeCargaVarejo.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class RomaneioDeCargaVarejoEspelho : ReportClass
    {
        public RomaneioDeCargaVarejoEspelho() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RomaneioDeCargaVarejoEspelho.rpt";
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
                return "Dalvatec.Movimento.RomaneioDeCargaVarejo.Relatorios.RomaneioDeCargaVarejoEspelho.rpt";
            }
            set
            {
            }
        }
    }
}
