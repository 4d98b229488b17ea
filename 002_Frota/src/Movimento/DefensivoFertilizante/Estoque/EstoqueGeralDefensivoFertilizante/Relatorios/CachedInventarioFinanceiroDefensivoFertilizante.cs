/*
 * Supplies the Crystal Reports cache settings for the financial inventory report. The engine asks
 * it whether the report may be cached, for how long and under which key, and calls CreateReport to
 * build a fresh InventarioFinanceiroDefensivoFertilizante. Every property returns a fixed value,
 * and its setter discards whatever is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios {

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInventarioFinanceiroDefensivoFertilizante : Component, ICachedReport 
    {
		
        public CachedInventarioFinanceiroDefensivoFertilizante() 
        {
        }
		
        /// <summary>
        /// Always true, and the empty setter means callers cannot switch caching off.
        /// </summary>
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
		
        /// <summary>
        /// Always false, and assignments are ignored.
        /// </summary>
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
		
        /// <summary>
        /// Returns the library's default timeout, and assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut 
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
			set
            {
            }
        }
		
        public virtual ReportDocument CreateReport() 
        {
            InventarioFinanceiroDefensivoFertilizante rpt = new InventarioFinanceiroDefensivoFertilizante();
            // Gives the new report the same Site as this component.
            rpt.Site = this.Site;
            return rpt;
        }
		
        public virtual string GetCustomizedCacheKey(RequestContext request) 
        {
            // Returns null for every request, so no customized cache key is supplied.
            string key = null;
            return key;
        }
    }
}
