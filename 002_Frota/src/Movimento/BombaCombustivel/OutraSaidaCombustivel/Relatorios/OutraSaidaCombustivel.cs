namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout OutraSaidaCombustivel.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class OutraSaidaCombustivel : ReportClass
    {
        public OutraSaidaCombustivel()
        {
        }

        public override string ResourceName
        {
            get { return "OutraSaidaCombustivel.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel.Relatorios.OutraSaidaCombustivel.rpt"; }
            set { }
        }
    }
}
