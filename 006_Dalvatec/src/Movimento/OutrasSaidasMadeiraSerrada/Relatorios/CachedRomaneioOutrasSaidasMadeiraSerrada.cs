/*
 * Wraps the RomaneioOutrasSaidasMadeiraSerrada report as a Crystal Reports ICachedReport component
 * so that a report source can cache and rebuild it. The three cache settings return fixed values
 * and ignore every assignment, so they cannot be changed at runtime. CreateReport builds a new
 * report object on each call and passes it this component's Site.
 */
namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios {
    
    
    /// <summary>
    /// Summary description for CachedRomaneioOutrasSaidasMadeiraSerrada.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRomaneioOutrasSaidasMadeiraSerrada : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRomaneioOutrasSaidasMadeiraSerrada() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always reports the document as cacheable; the setter below discards whatever value
            // is assigned.
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Always false, so this report does not offer its database logon data for sharing;
            // assignments are ignored.
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                // Returns the library's default timeout constant; a different timeout has to be
                // coded here, because the setter does nothing.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RomaneioOutrasSaidasMadeiraSerrada rpt = new RomaneioOutrasSaidasMadeiraSerrada();
            // Copying the Site places the new report in the same component container as this
            // wrapper.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // Returns null instead of a custom key, so no request-specific cache key comes from
            // this class.
            string key = null;
            return key;
        }
    }
}
