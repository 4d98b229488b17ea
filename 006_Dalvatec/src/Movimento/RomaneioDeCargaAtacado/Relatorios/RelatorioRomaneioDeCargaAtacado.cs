/*
 * Binds a Crystal Reports document to the embedded RelatorioRomaneioDeCargaAtacado.rpt resource
 * and exposes its sections and parameter fields as properties looked up by position. The section
 * and parameter accessors read the loaded definition on each call, so they depend on the report
 * having loaded its resource. CachedRelatorioRomaneioDeCargaAtacado is a component implementing
 * ICachedReport that builds a fresh report instance for each CreateReport call. Every overridden
 * property has an empty setter, so assigning to it changes nothing.
 */
namespace Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios
{
    using Titanium;
    using Titanium.Utilitarios;
    using Titanium.Controles;
    using System;
    using System.Windows;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
	/// <summary>
    /// Summary description for RelatorioRomaneioDeCargaAtacado.
    /// </summary>
	public class RelatorioRomaneioDeCargaAtacado : ReportClass
	{
		public RelatorioRomaneioDeCargaAtacado() : base()
		{
		}

		/// <summary>
    ///	 Gets the resource name of the report.
		/// </summary>
        public override string ResourceName
		{
			// This name must match the .rpt file embedded in the assembly. The setter below
			// discards any assigned value.
			get { return "RelatorioRomaneioDeCargaAtacado.rpt"; }
			set {}

		}
        
	    /// <summary>
		///  Gets a value indicating whether the new generator is used.
		/// </summary>
        public override bool NewGenerator
		{
            get { return true; }
			set {}
		}

       /// <summary>
		/// Gets the full resource name of the report.
		/// </summary>
		public override string FullResourceName
		{
			// This string is the namespace followed by ResourceName. Moving the class to another
			// namespace or renaming the .rpt file means updating both strings together.
			get { return "Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios.RelatorioRomaneioDeCargaAtacado.rpt"; }
			set {}
		}

        /// <summary>
        /// Section1.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
        {
            // Sections are read by index, so this assumes the definition has at least five
            // sections in this order. Reordering sections in the .rpt changes which Section each
            // of these properties returns.
            get { return this.ReportDefinition.Sections[0]; }
        }

        /// <summary>
        /// Section2.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        /// <summary>
        /// Section3.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        /// <summary>
        /// Section4.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        /// <summary>
        /// Section5.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

        /// <summary>
        /// Parameter_nomeUsuario.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
	        // Parameter fields are also resolved by position: index 0 is expected to be
	        // nomeUsuario, through index 4 for filtroRelatorio. Adding, removing or reordering
	        // parameters in the .rpt shifts these mappings without any error here.
	        get { return this.DataDefinition.ParameterFields[0]; }
        }

        /// <summary>
        /// Parameter_caminhoLogo.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo
        {
	        get { return this.DataDefinition.ParameterFields[1]; }
        }

        /// <summary>
        /// Parameter_enderecoEmpresa.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa
        {
	        get { return this.DataDefinition.ParameterFields[2]; }
        }

        /// <summary>
        /// Parameter_versaoSistema.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema
        {
	        get { return this.DataDefinition.ParameterFields[3]; }
        }

        /// <summary>
        /// Parameter_filtroRelatorio.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_filtroRelatorio
        {
	        get { return this.DataDefinition.ParameterFields[4]; }
        }

	}
	
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelatorioRomaneioDeCargaAtacado : Component, ICachedReport
    {
        public CachedRelatorioRomaneioDeCargaAtacado()
        {
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The report is always reported as cacheable, and the empty setter ignores attempts to
            // turn caching off.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Database logon information is not shared between cached report instances.
            get { return false; }
            set { }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The library's default timeout is always used, and the empty setter discards any
            // other value.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
        
     	public virtual ReportDocument CreateReport()
        {
            // A new report object is built on every call, so callers never receive the same
            // instance twice from this method.
            RelatorioRomaneioDeCargaAtacado rpt = new RelatorioRomaneioDeCargaAtacado();
            // Giving the report this component's Site places it in the same container as the
            // component.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, so no request-specific cache key is supplied.
            string key = null;
            return key;
        }
    }
}
