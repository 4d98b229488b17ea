namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout EntradaDefensivoFertilizante.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class EntradaDefensivoFertilizante : ReportClass
    {
        public EntradaDefensivoFertilizante()
        {
        }

        public override string ResourceName
        {
            get { return "EntradaDefensivoFertilizante.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante.Relatorios.EntradaDefensivoFertilizante.rpt"; }
            set { }
        }
    }
}
