using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class MovimentoIndividualEstoqueProduto : ReportClass
    {
        public MovimentoIndividualEstoqueProduto() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "MovimentoIndividualEstoqueProduto.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto.Relatorios.MovimentoIndividualEstoqueProduto.rpt";
            }
            set
            {
            }
        }
    }
}
