/*
 * Wraps the OutraSaidaAlmoxarifado report as a cacheable component. CreateReport builds a fresh
 * report attached to this component's Site. The fixed property values tell the Crystal Reports
 * caching layer to cache that report with the library's default timeout, without shared database
 * logon, and with no customized key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado.Relatorios {
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOutraSaidaAlmoxarifado : Component, ICachedReport {
        
        public CachedOutraSaidaAlmoxarifado() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            OutraSaidaAlmoxarifado rpt = new OutraSaidaAlmoxarifado();
            // Copies this component's Site onto the new report so the report belongs to the same
            // container.
            rpt.Site = base.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // No request-specific key is built, so null is returned for every request.
            string key = null;
            return key;
        }
    }
}
