/*
 * Adapts RelatorioVendaMeioPagamento to Crystal Reports' ICachedReport interface so the report
 * engine can cache it. CreateReport builds a new report each time it is called. The properties
 * report fixed values: cacheable, no shared database logon, and the library's default timeout.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento.Relatorios
{
	[global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRelatorioVendaMeioPagamento : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRelatorioVendaMeioPagamento()
		{
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// Assignments are ignored, so the getter's value cannot be changed. The same holds for
			// the other two setters.
			set { }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set { }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual global::System.TimeSpan CacheTimeOut
		{
			get
			{
				return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set { }
		}

		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			RelatorioVendaMeioPagamento rpt = new RelatorioVendaMeioPagamento();
			// The new report gets this component's Site, so it sits in the same container as the
			// wrapper.
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
		{
			// Always returns null, so no custom cache key is ever supplied.
			string key = null;
			return key;
		}
	}
}
