using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ChequesRecebidos.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class ExtratoChequesRecebidos : ReportClass
    {
        public ExtratoChequesRecebidos() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ExtratoChequesRecebidos.rpt";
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
                return "Cash.Movimento.ChequesRecebidos.Relatorios.ExtratoChequesRecebidos.rpt";
            }
            set
            {
            }
        }
    }
}
