/*
 * Wraps a second embedded Crystal Reports layout as a typed report document, with a factory
 * component for report caching. ExtracaoTorasAmbiental loads the resource named by
 * FullResourceName and exposes the same twelve section positions and five parameter positions as
 * ExtracaoToras, each looked up by index on every read. CachedExtracaoTorasAmbiental returns a new
 * ExtracaoTorasAmbiental from each CreateReport call and reports fixed cache settings through
 * ICachedReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

namespace Dalvatec.Movimento.ExtracaoToras.Relatorios
{
	/// <summary>
	/// Only the resource names differ from ExtracaoToras; the section and parameter accessors use
	/// identical indices, so both .rpt files must keep the same section and parameter order for
	/// these properties to mean the same thing.
	/// </summary>
	public class ExtracaoTorasAmbiental : ReportClass
	{
		public ExtracaoTorasAmbiental() { }
		
		public override string ResourceName
		{
			get { return "ExtracaoTorasAmbiental.rpt"; }
			// The empty setter discards any assigned name, so the report always binds to the
			// Ambiental resource.
			set { }
		}
		
		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			// This manifest name must match the embedded file's namespace-qualified name; a
			// mismatch means the layout is not found when the report is loaded.
			get { return "Dalvatec.Movimento.ExtracaoToras.Relatorios.ExtracaoTorasAmbiental.rpt"; }
			set { }
		}
		/// <summary>
		/// Each section property reads ReportDefinition.Sections by position on every call, so
		/// indices 0 to 11 track the section order saved in the layout and fail if the layout has
		/// fewer sections.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get { return ReportDefinition.Sections[0]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get { return ReportDefinition.Sections[1]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{
			get { return ReportDefinition.Sections[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get { return ReportDefinition.Sections[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get { return ReportDefinition.Sections[4]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{
			get { return ReportDefinition.Sections[5]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get { return ReportDefinition.Sections[6]; }
		}
		
		/// <summary>
		/// Footers are listed innermost first, 3 at index 7 down to 1 at index 9, mirroring headers
		/// 1 to 3 at indices 3 to 5.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{
			get { return ReportDefinition.Sections[7]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get { return ReportDefinition.Sections[8]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[9]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get { return ReportDefinition.Sections[10]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get { return ReportDefinition.Sections[11]; }
		}
		
		/// <summary>
		/// Parameter indices 0 to 4 follow the order of parameter fields in the data definition,
		/// not their names; a layout with its parameters reordered would make these properties
		/// return different fields.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_nomeUsuario
		{
			get { return DataDefinition.ParameterFields[0]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_caminhoLogo
		{
			get { return DataDefinition.ParameterFields[1]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_enderecoEmpresa
		{
			get { return DataDefinition.ParameterFields[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_versaoSistema
		{
			get { return DataDefinition.ParameterFields[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_tituloFiltroRelatorio
		{
			get { return DataDefinition.ParameterFields[4]; }
		}
	}
	
	/// <summary>
	/// Its setters ignore values, so caching is always on, database logon is not shared and the
	/// timeout is the library default.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedExtracaoTorasAmbiental : Component, ICachedReport
	{
		public CachedExtracaoTorasAmbiental()
		{
		}
		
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
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		/// <summary>
		/// Each call yields a separate report instance; passing on Site keeps the document in the
		/// same component container as this factory.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ExtracaoTorasAmbiental rpt = new ExtracaoTorasAmbiental();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Returns null for every request without reading it, so no customized cache key is
		/// supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request) 
		{
			string key = null;
			
			return key;
		}
	}
}
