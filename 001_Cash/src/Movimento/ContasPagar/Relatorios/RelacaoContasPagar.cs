using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasPagar.Relatorios
{
    /// <summary>
    /// Contas a Pagar por Vencimento, carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class RelacaoContasPagar : ReportClass
    {
        public override string ResourceName
        {
            get { return "RelacaoContasPagar.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasPagar.Relatorios.RelacaoContasPagar.rpt"; }
            set { }
        }
    }
}
