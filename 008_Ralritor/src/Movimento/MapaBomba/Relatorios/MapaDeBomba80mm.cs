using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.MapaBomba.Relatorios
{
    /// <summary>
    /// Typed Crystal Reports class bound to the embedded report definition named below.
    /// </summary>
    public class MapaDeBomba80mm : ReportClass
    {
        public MapaDeBomba80mm() : base()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "MapaDeBomba80mm.rpt";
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
                return "Ralritor.Movimento.MapaBomba.Relatorios.MapaDeBomba80mm.rpt";
            }
            set
            {
            }
        }
    }
}
