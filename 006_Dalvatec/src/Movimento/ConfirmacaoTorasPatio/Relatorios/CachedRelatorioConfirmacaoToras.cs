/*
 * Cache wrapper that Crystal Reports uses to create RelatorioConfirmacaoToras documents. Its
 * ICachedReport properties return fixed values: cacheable, no shared database logon, and the
 * library's default timeout. Their setters discard any assigned value. CreateReport builds a new
 * report on every call, and GetCustomizedCacheKey gives no custom key.
 */
namespace Dalvatec.Movimento.ConfirmacaoTorasPatio.Relatorios
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedRelatorioConfirmacaoToras : Component, ICachedReport
    {
        
        public CachedRelatorioConfirmacaoToras()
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
            // Assignments are ignored, so the getter always returns true.
            set
            {
                // Method intentionally left empty.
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
                // Method intentionally left empty.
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
                // Method intentionally left empty.
            }
        }
        
        /// <summary>
        /// Each call returns a new document that gets this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RelatorioConfirmacaoToras rptDoc = new RelatorioConfirmacaoToras();
            rptDoc.Site = this.Site;
            return rptDoc;
        }
        
        /// <summary>
        /// Returns null, so no custom key is added to the cache lookup for a request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
