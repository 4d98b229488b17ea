namespace Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout FichaMovimentoEstoqueCombustivel.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class FichaMovimentoEstoqueCombustivel : ReportClass
    {
        public FichaMovimentoEstoqueCombustivel()
        {
        }

        public override string ResourceName
        {
            get { return "FichaMovimentoEstoqueCombustivel.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel.Relatorios.FichaMovimentoEstoqueCombustivel.rpt"; }
            set { }
        }
    }
}
