/*
 * Wraps the embedded TicketDeVenda80mm Crystal Reports document in a component that implements
 * ICachedReport, so a report viewer or cache can build fresh report instances through
 * CreateReport. The cache settings come from fixed getters, and their setters ignore any value
 * assigned.
 */
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace Ralritor.Movimento.Venda.Relatorios
{

    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedTicketDeVenda80mm : Component, ICachedReport
	{



		public CachedTicketDeVenda80mm()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
				// Do nothing 
			}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
            // The new report takes this component's Site, so it sits in the same container as the
            // wrapper.
            return new TicketDeVenda80mm {Site = Site};
		}

		/// <summary>
		/// Yields null for every request, so no custom key is added to the cache lookup.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}

	}
}
