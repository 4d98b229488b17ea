namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout PedidoCompraDefensivoFertilizante.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class PedidoCompraDefensivoFertilizante : ReportClass
    {
        public PedidoCompraDefensivoFertilizante()
        {
        }

        public override string ResourceName
        {
            get { return "PedidoCompraDefensivoFertilizante.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante.Relatorios.PedidoCompraDefensivoFertilizante.rpt"; }
            set { }
        }
    }
}
