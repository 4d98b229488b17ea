namespace Frota.Movimento.RomaneioDeCargaMadeira.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout EspelhoRomaneioCargaMadeiraLayOut_2.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class EspelhoRomaneioCargaMadeiraLayOut_2 : ReportClass
    {
        public EspelhoRomaneioCargaMadeiraLayOut_2()
        {
        }

        public override string ResourceName
        {
            get { return "EspelhoRomaneioCargaMadeiraLayOut_2.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.RomaneioDeCargaMadeira.Relatorios.EspelhoRomaneioCargaMadeiraLayOut_2.rpt"; }
            set { }
        }
    }
}
