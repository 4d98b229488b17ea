using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasReceber.Relatorios
{
    /// <summary>
    /// Contas a Receber por Vencimento, carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class RelacaoContasReceber : ReportClass
    {
        public override string ResourceName
        {
            get { return "RelacaoContasReceber.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasReceber.Relatorios.RelacaoContasReceber.rpt"; }
            set { }
        }
    }
}
