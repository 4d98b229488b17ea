/*
 * Exposes the EntradaPorProduto report through the Crystal Reports ICachedReport interface, so a
 * caching report consumer can ask for fresh report documents on demand. CreateReport builds a new
 * EntradaPorProduto and gives it this component's Site. The fixed property values mark the report
 * as cacheable, with the library default timeout and no shared database logon. Every setter
 * ignores what is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.Estoque.EntradaProduto.Relatorios
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedEntradaPorProduto : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedEntradaPorProduto()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Boolean IsCacheable
        {
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Boolean ShareDBLogonInfo
        {
            get { return false; }
            // Writes are dropped, so database logon information is never reported as shared.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call builds a separate instance, so no report document is shared between
            // callers.
            EntradaPorProduto rpt = new EntradaPorProduto();
            rpt.Site = Site;
            return rpt;
        }

        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            // The request is ignored and null is returned for every call.
            String key = null;
            return key;
        }
    }
}
