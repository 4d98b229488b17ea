/*
 * Supplies DacceCTe reports to the Crystal Reports caching interface ICachedReport. It reports
 * itself as cacheable with the library's default timeout and no shared database logon, and it
 * supplies no custom cache key. Every setter is empty, so these values are fixed. CreateReport
 * returns a new DacceCTe carrying this component's Site.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.CTe.Relatorios {
    
    
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDacceCTe : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        public CachedDacceCTe() {
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Fixed at true; the setter below discards any value assigned.
            get {
                return true;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Fixed at false; setting it has no effect.
            get {
                return false;
            }
            set {
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                // Returns the library's DEFAULT_TIMEOUT constant, and the empty setter ignores
                // overrides.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Each call builds a separate DacceCTe instance, so callers never share a report
            // object through this method.
            global::Ralritor.Movimento.CTe.Relatorios.DacceCTe rpt = new global::Ralritor.Movimento.CTe.Relatorios.DacceCTe();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // Returns null on every request, so no request-specific key is provided.
            string key = null;
            return key;
        }
    }
}

#pragma warning restore 1591
