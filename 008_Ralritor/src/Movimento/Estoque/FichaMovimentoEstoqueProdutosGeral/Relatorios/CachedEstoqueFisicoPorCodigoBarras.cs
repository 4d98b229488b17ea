/*
 * Wraps one report type for the Crystal Reports cache through ICachedReport: the cache reads the
 * settings below and calls CreateReport to build a new EstoqueFisicoPorCodigoBarras. Every setter
 * discards its value, so these settings stay fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedEstoqueFisicoPorCodigoBarras : System.ComponentModel.Component, ICachedReport
	{
		public CachedEstoqueFisicoPorCodigoBarras()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set {}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get {return false;}
			set {}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual ReportDocument CreateReport()
		{
			EstoqueFisicoPorCodigoBarras rpt = new EstoqueFisicoPorCodigoBarras();
			// Copies this component's Site so the new report sits in the same container as its
			// wrapper.
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null means this wrapper supplies no custom cache key for the request.
			string key = null;
			return key;
		}
	}
}
