/*
 * Wraps the Dacte report as a cacheable Crystal Reports source. Its settings are fixed: caching is
 * on, database logon is not shared, and the timeout is the library default. Each CreateReport call
 * builds a fresh Dacte that shares this component's site.
 */
using System;

namespace Ralritor.Movimento.CTe.Relatorios
{
	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedDacte : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedDacte() : base()
		{
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// The getter is fixed at true, and the empty setter discards any assigned value.
			get
			{
				return true;
			}
			set
			{
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Fixed at false and likewise ignores assignment, so logon info is never shared.
				return false;
			}
			set
			{
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// Each call returns a new instance, and the caching layer decides when to reuse one.
			Dacte rpt = new Dacte();
			// Copying the component's site gives the report the same design-time container.
			rpt.Site = base.Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			// Returning null supplies no custom key, so the engine builds the cache key itself.
			string key = null;
            return key;
		}
	}
}
