using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasReceber.Relatorios
{
    /// <summary>
    /// CCR - Controle de Conta a Receber, uma linha por rateio (DadosControleContaReceber), carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class CCR_ControleContaReceber : ReportClass
    {
        public override string ResourceName
        {
            get { return "CCR_ControleContaReceber.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasReceber.Relatorios.CCR_ControleContaReceber.rpt"; }
            set { }
        }
    }
}
