/*
 * Supplies the cached-report wrapper for the InventarioFinanceiroProdutoPorGrupoMarca report. It
 * is a designer component implementing ICachedReport, and its CreateReport builds a fresh report
 * instance. The caching settings are fixed values, and their setters discard whatever is assigned.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Runtime.CompilerServices;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Enterprise;
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
	/// <summary>
	/// Summary description for CachedInventarioFinanceiroProdutoPorGrupoMarca.
	/// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedInventarioFinanceiroProdutoPorGrupoMarca : Component, ICachedReport
	{
		public CachedInventarioFinanceiroProdutoPorGrupoMarca()
		{
		}

        /// <summary>
        /// Always reports true, and assignments are ignored, so callers cannot turn caching off
        /// through this property.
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
                // do nothing 
            }
        }

        /// <summary>
        /// Always false, so database logon sharing stays declined for this report; anything passed
        /// to the setter is discarded.
        /// </summary>
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {

            get
            {
                return false; 
            }
            set
            {
                // do nothing 
            }
        }

        /// <summary>
        /// Every read returns CachedReportConstants.DEFAULT_TIMEOUT, and a value set here is
        /// dropped.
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
                // do nothing 
            }
        }
        /// <summary>
        /// Each call returns a new report object and hands it this component's Site so it sits in
        /// the same designer container; a null Site is passed through unchanged.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
           InventarioFinanceiroProdutoPorGrupoMarca rpt = new InventarioFinanceiroProdutoPorGrupoMarca(); 
           rpt.Site = this.Site;
            return rpt; 
 
        }
        /// <summary>
        /// Returns null for every request, so this method adds no request-specific part to the
        /// cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }
	}
}
