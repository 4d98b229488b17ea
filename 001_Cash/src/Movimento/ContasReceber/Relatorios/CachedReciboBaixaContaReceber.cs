/*
 * Cache wrapper that lets the Crystal Reports cached-report engine serve ReciboBaixaContaReceber.
 * The engine calls CreateReport for a fresh instance and reads IsCacheable, ShareDBLogonInfo and
 * CacheTimeOut as fixed answers.
 */
namespace Cash.Movimento.ContasReceber.Relatorios
{
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReciboBaixaContaReceber : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedReciboBaixaContaReceber()
        {
        }

        /// <summary>
        /// Always true. The setter discards any assigned value, as do the setters of the next two
        /// properties.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at false, whatever is assigned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns the library's default timeout constant.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a new report and passes it this component's Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            ReciboBaixaContaReceber rpt = new ReciboBaixaContaReceber();
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Returns null, so no customized key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
