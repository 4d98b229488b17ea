using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.Transferencias.Relatorios
{
    /// <summary>
    /// CTF - Controle de Transferência Financeira (DadosControleTransferenciaFinanceira), carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class CTF_ControleTransferenciaFinanceira : ReportClass
    {
        public override string ResourceName
        {
            get { return "CTF_ControleTransferenciaFinanceira.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.Transferencias.Relatorios.CTF_ControleTransferenciaFinanceira.rpt"; }
            set { }
        }
    }
}
