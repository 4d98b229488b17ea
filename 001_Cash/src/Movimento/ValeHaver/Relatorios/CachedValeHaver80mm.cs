/*
 * Provides Crystal Reports' caching engine with ValeHaver80mm report instances through the
 * ICachedReport contract. The engine reads the three properties: the report is cacheable, does not
 * share database logon info, and uses the library's default timeout. It calls CreateReport to
 * build each new document. The setters are empty, so assigned values are discarded and the getters
 * keep returning these constants.
 */
namespace Cash.Movimento.ValeHaver.Relatorios
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedValeHaver80mm : Component, ICachedReport
    {
        public CachedValeHaver80mm()
        {
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        public virtual ReportDocument CreateReport()
        {
            ValeHaver80mm report = new ValeHaver80mm();
            // Copying Site gives the new report this component's container and services.
            report.Site = this.Site;
            return report;
        }
        /// <summary>
        /// Always returns null and never reads request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
