/*
 * Wraps the ReciboBaixaContaReceber80mm report so Crystal Reports can cache and create it as a
 * component. Cache settings are fixed: the report is always cacheable, never shares database logon
 * data and uses the library's default timeout. Their setters ignore any value. CreateReport builds
 * a new report instance each time and gives it this component's Site.
 */
namespace Cash.Movimento.ContasReceber.Relatorios
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedReciboBaixaContaReceber80mm : Component, ICachedReport
    {

        public CachedReciboBaixaContaReceber80mm()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing...
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing...
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing...
            }
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new ReciboBaixaContaReceber80mm();
            // Passes on the designer or container site of this component to the new report.
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always returns null, so no request-specific cache key is supplied.
            string key = null;

            return key;
        }
    }
}
