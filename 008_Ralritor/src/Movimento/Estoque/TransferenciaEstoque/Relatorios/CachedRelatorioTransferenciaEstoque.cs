/*
 * Wraps RelatorioTransferenciaEstoque in the cache contract Crystal Reports uses to reuse report
 * instances. The engine calls CreateReport to get a fresh report and GetCustomizedCacheKey to
 * decide how to key it. The three settings properties return fixed values and ignore assignments.
 */
namespace Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios {

    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelatorioTransferenciaEstoque : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRelatorioTransferenciaEstoque() {
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            // Always true: the setter discards its value, so caching cannot be turned off through
            // this property.
            get {
                return true;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Always false, so this report does not share database logon info with other reports.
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
                // Uses the library's default timeout; assigning a different value has no effect.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Each call builds a new report. Copying Site keeps it in the same component container
            // as this wrapper.
            RelatorioTransferenciaEstoque rpt = new RelatorioTransferenciaEstoque();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // Returns null, so no custom key is supplied for the request.
            string key = null;
            return key;
        }
    }
}
