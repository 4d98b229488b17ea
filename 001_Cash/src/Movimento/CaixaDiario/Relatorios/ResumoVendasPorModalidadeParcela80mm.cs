using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ResumoVendasPorModalidadeParcela80mm : ReportClass
    {
        public ResumoVendasPorModalidadeParcela80mm() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ResumoVendasPorModalidadeParcela80mm.rpt";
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
                return "Cash.Movimento.CaixaDiario.Relatorios.ResumoVendasPorModalidadeParcela80mm.rpt";
            }
            set
            {
            }
        }
    }
}
