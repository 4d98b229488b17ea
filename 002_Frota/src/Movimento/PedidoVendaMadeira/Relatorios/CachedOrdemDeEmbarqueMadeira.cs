/*
 * Supplies the Crystal Reports caching layer with fresh OrdemDeEmbarqueMadeira documents through
 * the ICachedReport contract. Every cache setting is fixed: each getter returns a constant and
 * each setter discards the value it is given. CreateReport builds a new document on every call,
 * and the document inherits this component's Site.
 */
namespace Frota.Movimento.PedidoVendaMadeira.Relatorios
{
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), @"report.bmp")]
    public class CachedOrdemDeEmbarqueMadeira : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedOrdemDeEmbarqueMadeira()
        {
        }
	
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Whatever a caller assigns, the report always reports itself as cacheable.
                return true;
            }
            set
            {
            }
        }
	
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Fixed at false; an assignment through the setter has no effect.
                return false;
            }
            set
            {
            }
        }
	
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // The library's default timeout constant is used, so any other timeout has to be
                // returned from this getter.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
	
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            global::Frota.Movimento.PedidoVendaMadeira.Relatorios.OrdemDeEmbarqueMadeira rptDoc = new global::Frota.Movimento.PedidoVendaMadeira.Relatorios.OrdemDeEmbarqueMadeira();
			// Passing on the Site places the new document in the same designer or container as
			// this component.
			rptDoc.Site = this.Site;
            return rptDoc;
        }
	
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // No custom key is built, so the result is always null.
            string key = null;
            return key;
        }
    }
}
