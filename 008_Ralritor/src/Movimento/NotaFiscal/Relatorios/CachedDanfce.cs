/*
 * Supplies the Crystal Reports cache with fixed settings and a factory for the Danfce report. Each
 * CreateReport call builds a new Danfce document and hands it this component's Site. Every setter
 * discards its value, so cacheability, logon sharing and timeout cannot be changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{

[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
public class CachedDanfce : Component, ICachedReport
{
	public CachedDanfce()
	{
	}

	#region ICachedReport Members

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
			// Do nothing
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
			// Do nothing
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
		set
		{
			// Do nothing
		}
	}

	public virtual ReportDocument CreateReport()
	{
		ReportDocument document = new Ralritor.Movimento.NotaFiscal.Relatorios.Danfce();
		// Passes this component's designer site on to the new report, so both sit in the same
		// container context.
		document.Site = Site;
		return document;
	}

	public virtual string GetCustomizedCacheKey(RequestContext request)
	{
		// Always null; nothing from the request goes into a cache key.
		string key = null;
		return key;
	}

	#endregion
}
}
