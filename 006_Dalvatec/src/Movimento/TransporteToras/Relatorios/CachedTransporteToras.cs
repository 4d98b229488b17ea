/*
 * Exposes the TransporteToras report as a cacheable Crystal Reports component. It always reports
 * itself as cacheable, never shares database logon information, and uses the default timeout from
 * CachedReportConstants. Each request for a report builds a new TransporteToras that inherits this
 * component's Site.
 */
namespace Dalvatec.Movimento.TransporteToras.Relatorios
{
    
    using System;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTransporteToras : Component, ICachedReport
    {

        public CachedTransporteToras()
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
            // Assigned values are discarded, so IsCacheable cannot be switched off through this
            // property; the same holds for the two setters below.
            set
            {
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
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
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

            // Every call returns a fresh report instance. Only the Site is carried over from this
            // component, so no data source or parameters are shared between callers.
            TransporteToras rpt = new TransporteToras();
            rpt.Site = this.Site;
            return rpt;

        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No customized key is ever built: the method always returns null.
            String key = null;

            return key;
        }
    }
}
