using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasPagar.Relatorios
{
    /// <summary>
    /// AP - Autorização de Pagamento de uma conta a pagar, uma linha por rateio (APItem), carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class AP_AutorizacaoDePagamento : ReportClass
    {
        public override string ResourceName
        {
            get { return "AP_AutorizacaoDePagamento.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasPagar.Relatorios.AP_AutorizacaoDePagamento.rpt"; }
            set { }
        }
    }
}
