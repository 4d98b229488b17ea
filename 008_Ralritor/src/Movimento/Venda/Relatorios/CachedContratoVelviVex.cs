namespace Ralritor.Movimento.Venda.Relatorios
{
    
    
    /// <summary>
    /// Class for caching ContratoVelviVex.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedContratoVelviVex : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        /// <summary>
        /// Initializes a new instance of the <see cref="CachedContratoVelviVex"/> class.
        /// </summary>
        public CachedContratoVelviVex() {
        }
        
        /// <summary>
        /// Gets a value indicating whether or not the object is cacheable.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always true, so the report viewer may keep and reuse the document this component
            // creates.
            get {
                return true;
            }
            // Ignored on purpose: the cache policy is fixed in the getters, so assignments from
            // the designer or caller have no effect.
            set {
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether or not the logon information is to be shared by other objects.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // False keeps each cached report with its own database logon rather than one copied
            // from other reports.
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Gets the amount of time the CachedReportObject remains in the cache before expiring.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            // Uses the library's default expiry; setting this property does not change it.
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates an instance of the strongly-typed ReportDocument object.
        /// </summary>
        /// <returns>A new report document sharing this component's site.</returns>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Each call builds a fresh document, so callers never share parameter values already
            // set on another instance.
            ContratoVelviVex rpt = new ContratoVelviVex();
            // Passing the site along lets the document resolve design-time services the same way
            // this component does.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Gets the custom cache key value.
        /// </summary>
        /// <param name="request">The request context.</param>
        /// <returns>A string containing the custom cache key.</returns>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // A null key leaves cache lookup to the library's default key, so requests are not
            // split by any custom value.
            string key = null;
            return key;
        }
    }
}
