namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Strongly typed class of the report layout FichaMovimentoEstoqueAlmoxarifadoIndividual.rpt, in the form of the generated report
    /// classes beside it; the callers fill its tables and parameters.
    /// </summary>
    public class FichaMovimentoEstoqueAlmoxarifadoIndividual : ReportClass
    {
        public FichaMovimentoEstoqueAlmoxarifadoIndividual()
        {
        }

        public override string ResourceName
        {
            get { return "FichaMovimentoEstoqueAlmoxarifadoIndividual.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual.Relatorios.FichaMovimentoEstoqueAlmoxarifadoIndividual.rpt"; }
            set { }
        }
    }
}
