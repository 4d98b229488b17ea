/*
 * Cache descriptor component for the operational-account plan report: CreateReport builds a fresh
 * RelatorioPlanoContaOperacional bound to this component's Site, and the cache settings are fixed
 * values whose setters discard any assignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Titanium.Cadastro.ContaOperacional.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
 
    
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelatorioPlanoContaOperacional : System.ComponentModel.Component, ICachedReport
    {
        
        public CachedRelatorioPlanoContaOperacional()
        {
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; assigning false has no effect.
                return true;
            }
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
                // Fixed at false; the setter below ignores input.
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
                // The timeout always comes from CachedReportConstants.DEFAULT_TIMEOUT; no
                // per-instance value is kept.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            RelatorioPlanoContaOperacional rpt = new RelatorioPlanoContaOperacional();
            // Shares this component's Site, which is null unless the component was sited in a
            // container.
            rpt.Site = this.Site;

            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null for every request, so no customized cache key is given.
            string key = null;
    
            return key;
        }
    }
}
