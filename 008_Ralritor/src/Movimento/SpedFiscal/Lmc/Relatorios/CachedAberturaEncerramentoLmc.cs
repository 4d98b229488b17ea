/*
 * Caching companion for AberturaEncerramentoLmc that implements the Crystal Reports ICachedReport
 * interface. It declares the report cacheable with the default timeout and no shared database
 * logon, and CreateReport supplies a fresh report instance on each call.
 */
namespace Ralritor.Movimento.SpedFiscal.Lmc.Relatorios {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedAberturaEncerramentoLmc : Component, ICachedReport {
        
        public CachedAberturaEncerramentoLmc() {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // The setters are empty, so these three settings cannot be changed at run time.
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            AberturaEncerramentoLmc rpt = new AberturaEncerramentoLmc();
            // Passes on this component's Site, so the new report belongs to the same container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Always null, so no request-specific cache key is supplied.
            string key = null;
            return key;
        }
    }
}
