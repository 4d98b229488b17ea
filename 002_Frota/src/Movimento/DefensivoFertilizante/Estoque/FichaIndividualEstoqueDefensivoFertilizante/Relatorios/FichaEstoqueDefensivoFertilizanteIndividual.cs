namespace Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout FichaEstoqueDefensivoFertilizanteIndividual.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class FichaEstoqueDefensivoFertilizanteIndividual : ReportClass
    {
        public FichaEstoqueDefensivoFertilizanteIndividual()
        {
        }

        public override string ResourceName
        {
            get { return "FichaEstoqueDefensivoFertilizanteIndividual.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante.Relatorios.FichaEstoqueDefensivoFertilizanteIndividual.rpt"; }
            set { }
        }
    }
}
