/*
 * Exposes an embedded Crystal Reports layout as a typed report document, together with a component
 * that builds that document on demand for report caching. ExtracaoToras names its embedded .rpt
 * resource and offers typed shortcuts to twelve sections and five parameter fields, each read by
 * fixed position from the loaded definition. CachedExtracaoToras creates a new ExtracaoToras on
 * every CreateReport call and answers the ICachedReport questions with fixed values.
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
	/// Every setter in this class is empty, so assigning ResourceName, NewGenerator or
	/// FullResourceName changes nothing and the getters keep returning their literals.
	/// </summary>
	public class ExtracaoToras : ReportClass
	{
		public ExtracaoToras() { }
		
		public override string ResourceName
		{
			get { return "ExtracaoToras.rpt"; }
			set { }
		}
		
		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		/// <summary>
		/// The full name is the namespace joined to the file name; it has to match the manifest
		/// name of the embedded .rpt for the layout to be found.
		/// </summary>
		public override string FullResourceName
		{
			get { return "Dalvatec.Movimento.ExtracaoToras.Relatorios.ExtracaoToras.rpt"; }
			set { }
		}
		/// <summary>
		/// Sections are fetched by position, not by name, so indices 0 to 11 depend on the section
		/// order stored in the .rpt; adding or reordering sections in the layout shifts what each
		/// property returns, and an index past the end fails when read.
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
			// Group headers 1 to 3 sit at indices 3 to 5 and their footers in reverse at 7 to 9,
			// with Section3 at 6 between them, so group 1 encloses group 2, which encloses group
			// 3.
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
		/// Parameter fields are positional too: indices 0 to 4 follow the parameter order in the
		/// report's data definition, so reordering parameters in the layout changes which field
		/// each property returns.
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
	/// Its setters ignore assigned values, so cacheability, logon sharing and timeout stay fixed at
	/// the literals and the library default below.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedExtracaoToras : Component, ICachedReport
	{
		public CachedExtracaoToras()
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
			// Uses the library's default timeout constant rather than a value specific to this
			// report.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		/// <summary>
		/// Builds a fresh report on each call and copies this component's Site onto it, so the
		/// document joins the same container context as its factory.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ExtracaoToras rpt = new ExtracaoToras();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null and never reads the request, so no customized cache key is offered.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request) 
		{
			string key = null;
			
			return key;
		}
	}
}
