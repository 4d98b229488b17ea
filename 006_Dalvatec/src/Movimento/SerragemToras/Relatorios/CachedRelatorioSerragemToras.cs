/*
 * Hands Crystal Reports a cacheable source for the log-sawing report: CreateReport builds a new
 * RelatorioSerragemToras on each call, and the three policy properties return fixed values whose
 * setters discard any assignment.
 */
namespace Dalvatec.Movimento.SerragemToras.Relatorios
{
    /// <summary>
    /// The designer toolbox icon is the report.bmp resource looked up beside the ExportOptions
    /// type; it has no effect at runtime.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelatorioSerragemToras : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedRelatorioSerragemToras()
        {
        }

        /// <summary>
        /// Stays true whatever is assigned, so the library is told the created report may be
        /// cached.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // Method intentionally left empty.
            }
        }
        
        /// <summary>
        /// Reported as false no matter what is set, so database logon info is not shared between
        /// cached reports.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Always the library's default timeout; writes are dropped.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Method intentionally left empty.
            }
        }

        /// <summary>
        /// A new instance per call keeps callers from sharing one report's data source and
        /// parameters; copying Site places the report in this component's container.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            global::Dalvatec.Movimento.SerragemToras.Relatorios.RelatorioSerragemToras rpt = new global::Dalvatec.Movimento.SerragemToras.Relatorios.RelatorioSerragemToras();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            // Returning null lets the key be generated automatically by .NET.
            return key;
        }
    }
}
