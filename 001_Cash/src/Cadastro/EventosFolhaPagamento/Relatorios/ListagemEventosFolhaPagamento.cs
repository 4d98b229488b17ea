using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Cadastro.EventosFolhaPagamento.Relatorios
{
    /// <summary>
    /// Relação dos eventos da folha de pagamento, carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class ListagemEventosFolhaPagamento : ReportClass
    {
        public override string ResourceName
        {
            get { return "ListagemEventosFolhaPagamento.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Cadastro.EventosFolhaPagamento.Relatorios.ListagemEventosFolhaPagamento.rpt"; }
            set { }
        }
    }
}
