using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasPagarAgrupamento.Relatorios
{
    /// <summary>
    /// Espelho de um agrupamento de contas a pagar (AgrupamentoPagar), carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class EspelhoAgrupamentoPagar : ReportClass
    {
        public override string ResourceName
        {
            get { return "EspelhoAgrupamentoPagar.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasPagarAgrupamento.Relatorios.EspelhoAgrupamentoPagar.rpt"; }
            set { }
        }
    }
}
