using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Movimento.ContasReceber.Relatorios
{
    /// <summary>
    /// Duplicata mercantil de uma conta a receber (DadosDuplicataMercantil), carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class DuplicataMercantil : ReportClass
    {
        public override string ResourceName
        {
            get { return "DuplicataMercantil.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContasReceber.Relatorios.DuplicataMercantil.rpt"; }
            set { }
        }
    }
}
