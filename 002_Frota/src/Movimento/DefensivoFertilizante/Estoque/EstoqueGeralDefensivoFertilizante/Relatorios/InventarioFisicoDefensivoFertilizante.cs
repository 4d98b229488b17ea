namespace Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout InventarioFisicoDefensivoFertilizante.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class InventarioFisicoDefensivoFertilizante : ReportClass
    {
        public InventarioFisicoDefensivoFertilizante()
        {
        }

        public override string ResourceName
        {
            get { return "InventarioFisicoDefensivoFertilizante.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios.InventarioFisicoDefensivoFertilizante.rpt"; }
            set { }
        }
    }
}
