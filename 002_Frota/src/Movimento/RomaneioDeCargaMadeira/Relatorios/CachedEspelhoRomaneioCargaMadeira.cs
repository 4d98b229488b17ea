#pragma warning disable 1591

namespace Frota.Movimento.RomaneioDeCargaMadeira.Relatorios {
    
    
    /// <summary>
    /// Represents a cached version of the report.
    /// The backing document will not be opened until
    /// it is needed.  This can speed up initial viewing.
    /// It also ensures that all clients share the
    /// same document - saving server resources.
    /// </summary>
    /// <remarks>
    /// You should not modify the contents of the class.
    /// If you need to, please modify the backing file accordingly.
    /// </remarks>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedEspelhoRomaneioCargaMadeira : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Cache wrapper that hands out EspelhoRomaneioCargaMadeira instances through
        /// ICachedReport.
        /// </summary>
        public CachedEspelhoRomaneioCargaMadeira() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always true, so the report may be cached; assigned values are ignored.
            get {
                return true;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Always false; each document keeps its own database logon instead of sharing it.
            get {
                return false;
            }
            set {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            // Fixed to the library's default timeout; the setter ignores assigned values.
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Builds a new report instance on each call.
            EspelhoRomaneioCargaMadeira rpt = new EspelhoRomaneioCargaMadeira();
            // Passes this component's Site to the report so both share the same design-time
            // container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Allows custom settings to be added to the cache key.  By default, the cache key is produced
        /// based on the class name, which is sufficient in most cases.  If, however, you customized the
        /// contents of the report using code in a localized resource file or merged in additional data
        /// from a web service or in-memory database (via the SetDataSource method), then you will need
        /// to append this additional entropy to the cache key.
        /// </summary>
        /// <param name="request">Context information about the report request - e.g. request locale, parameter values, session id</param>
        /// <returns>specify null to use the default cache key</returns>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // Null selects the default key, built from the class name, so every request shares one
            // cached entry.
            string cacheKey = null;
            return cacheKey;
        }
    }
}

#pragma warning restore 1591
