using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class AtendimentosPorFuncionario : ReportClass
    {
        public AtendimentosPorFuncionario() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "AtendimentosPorFuncionario.rpt";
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
                return "Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao.Relatorios.AtendimentosPorFuncionario.rpt";
            }
            set
            {
            }
        }
    }
}
