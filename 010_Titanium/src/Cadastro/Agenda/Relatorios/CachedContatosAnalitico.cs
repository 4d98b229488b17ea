/*
 * Cache wrapper through which Crystal Reports creates ContatosAnalitico report instances. It
 * declares the report cacheable with the default timeout and without shared database logon info.
 * Its property setters discard any value.
 */
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Titanium.Cadastro.Agenda.Relatorios
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedContatosAnalitico : Component, ICachedReport
    {
		public CachedContatosAnalitico() {}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		/// <summary>
		/// Each call builds a new report object and passes this component's Site to it.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ContatosAnalitico rpt = new ContatosAnalitico();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// A null key means no customized cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
    }
}
