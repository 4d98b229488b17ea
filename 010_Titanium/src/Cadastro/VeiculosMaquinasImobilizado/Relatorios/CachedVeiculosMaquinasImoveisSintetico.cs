/*
 * Wraps the VeiculosMaquinasImoveisSintetico report as a Crystal Reports ICachedReport component.
 * It declares itself cacheable, with the library's default timeout and no shared database logon.
 * CreateReport builds a new report instance that carries this component's Site.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedVeiculosMaquinasImoveisSintetico : Component, ICachedReport
	{
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// Assignments are ignored here and in the other two properties, so these values are
			// fixed.
			set
			{
			}
		}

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
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
			VeiculosMaquinasImoveisSintetico veiculosMaquinasImoveisSintetico = new VeiculosMaquinasImoveisSintetico();
			veiculosMaquinasImoveisSintetico.Site = base.Site;
			return veiculosMaquinasImoveisSintetico;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null result means no customized cache key is supplied.
			string result = null;
			return result;
		}
	}
}
