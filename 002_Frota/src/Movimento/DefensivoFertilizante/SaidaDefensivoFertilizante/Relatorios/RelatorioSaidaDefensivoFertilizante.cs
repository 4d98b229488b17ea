namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout RelatorioSaidaDefensivoFertilizante.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class RelatorioSaidaDefensivoFertilizante : ReportClass
    {
        public RelatorioSaidaDefensivoFertilizante()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioSaidaDefensivoFertilizante.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante.Relatorios.RelatorioSaidaDefensivoFertilizante.rpt"; }
            set { }
        }
    }
}
