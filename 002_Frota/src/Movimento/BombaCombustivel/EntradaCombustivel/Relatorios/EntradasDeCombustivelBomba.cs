namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout EntradasDeCombustivelBomba.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class EntradasDeCombustivelBomba : ReportClass
    {
        public EntradasDeCombustivelBomba()
        {
        }

        public override string ResourceName
        {
            get { return "EntradasDeCombustivelBomba.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.BombaCombustivel.EntradaCombustivel.Relatorios.EntradasDeCombustivelBomba.rpt"; }
            set { }
        }
    }
}
