/*
 * Adapts the InventarioFiscalPorCombinacaoTributaria report to Crystal Reports' ICachedReport
 * contract, so the report engine can create and cache instances of it. Caching is always on, logon
 * info is not shared, and the timeout is the library default. Every setter discards its value, so
 * these settings cannot be changed from outside. CreateReport builds a fresh report and hands it
 * this component's Site. No custom cache key is supplied.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios
{
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Drawing;
    using System.ComponentModel;
    using System;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInventarioFiscalPorCombinacaoTributaria : Component, ICachedReport
    {
        
        public CachedInventarioFiscalPorCombinacaoTributaria()
        {
        }

        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the timeout constant supplied by Crystal Reports, not a value specific to
                // this report.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        
        public virtual ReportDocument CreateReport()
        {
            InventarioFiscalPorCombinacaoTributaria rpt = new InventarioFiscalPorCombinacaoTributaria();
            // Passes this component's design-time Site to the new report, so both share the same
            // container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no custom key, so requests are not split into separate cache
            // entries here.
            string key = null;
            return key;
        }
    }
}
