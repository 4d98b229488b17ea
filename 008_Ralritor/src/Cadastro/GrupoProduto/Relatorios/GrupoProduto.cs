using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.GrupoProduto.Relatorios
{
    /// <summary>
    /// The product groups report (GrupoProduto.rpt), in the form of the other lists' report classes.
    /// </summary>
    public class GrupoProduto : ReportClass
    {
        public override string ResourceName
        {
            get { return "GrupoProduto.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Ralritor.Cadastro.GrupoProduto.Relatorios.GrupoProduto.rpt"; }
            set { }
        }
    }
}
