/*
 * Supplies InventarioFisicoProdutoValidade reports to the Crystal Reports ICachedReport interface.
 * It declares itself cacheable with the library's default timeout, shares no database logon and
 * supplies no custom cache key. All setters are empty, so these answers cannot be changed.
 * CreateReport builds a fresh InventarioFisicoProdutoValidade for each call and gives it this
 * component's Site.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios {
    
    
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedInventarioFisicoProdutoValidade : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        public CachedInventarioFisicoProdutoValidade() {
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assignments are discarded, so IsCacheable keeps returning true.
            set {
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            // Assignments are discarded, so ShareDBLogonInfo keeps returning false.
            set {
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut {
            // Always the library's DEFAULT_TIMEOUT; no per-instance timeout can be set.
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // A new report object per call means no two callers share state through this method.
            global::Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.InventarioFisicoProdutoValidade rpt = new global::Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.InventarioFisicoProdutoValidade();
            // Copies this component's Site onto the new report so that both sit in the same
            // container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            // Always null, so every request is given the same answer and no request-specific key
            // is built.
            string key = null;
            return key;
        }
    }
}

#pragma warning restore 1591
