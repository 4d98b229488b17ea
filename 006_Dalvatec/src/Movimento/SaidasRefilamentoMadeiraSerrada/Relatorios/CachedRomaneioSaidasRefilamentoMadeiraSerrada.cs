/*
 * Supplies the romaneio report to Crystal Reports caching through ICachedReport. It reports itself
 * as cacheable, with CachedReportConstants.DEFAULT_TIMEOUT and without shared database logon, and
 * each CreateReport call returns a new RomaneioSaidasRefilamentoMadeiraSerrada document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios
{
	/// <summary>
	/// Summary description for CachedRomaneioSaidasRefilamentoMadeiraSerrada.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedRomaneioSaidasRefilamentoMadeiraSerrada : Component, ICachedReport
	{
		public CachedRomaneioSaidasRefilamentoMadeiraSerrada()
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
			// Values assigned here are discarded, and the getter returns true regardless.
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			// Assignments are discarded, so the timeout stays at the default constant.
			set
			{
			}
		}
		public virtual ReportDocument CreateReport()
		{
			RomaneioSaidasRefilamentoMadeiraSerrada rpt = new RomaneioSaidasRefilamentoMadeiraSerrada();
			// The new document takes this component's Site.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// No custom key is built, and the method returns null for every request.
			string key = null;
			
			return key;
		}

	}
}
