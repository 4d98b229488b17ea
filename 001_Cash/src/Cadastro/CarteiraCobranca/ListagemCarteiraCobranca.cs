using CrystalDecisions.CrystalReports.Engine;

namespace Cash.Cadastro.CarteiraCobranca
{
    /// <summary>
    /// Relação das carteiras de cobrança, carregado do recurso embutido nomeado abaixo.
    /// </summary>
    public class ListagemCarteiraCobranca : ReportClass
    {
        public override string ResourceName
        {
            get { return "ListagemCarteiraCobranca.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Cadastro.CarteiraCobranca.ListagemCarteiraCobranca.rpt"; }
            set { }
        }
    }
}
