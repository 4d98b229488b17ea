/*
 * Defines a typed Crystal Reports class for the refuelling report and a cacheable wrapper for it.
 * The report class names its embedded .rpt resource and gives typed access to the layout's
 * sections and parameter fields by fixed position in the loaded definition. The wrapper implements
 * ICachedReport: it reports itself as cacheable with the library's default timeout, and it builds
 * a fresh report instance on each CreateReport call. Every settable property here has an empty or
 * no-op setter, so assigned values are dropped and the getters keep returning their fixed values.
 */
namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina.Relatorios
{
    using System;
    
    
    /// <summary>
    /// Summary description for AbastecimentoVeiculoMaquina.
    /// </summary>
    public class AbastecimentoVeiculoMaquina : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Does nothing itself; the report layout comes from the embedded resource named by the
        /// properties below, through the ReportClass base.
        /// </summary>
        public AbastecimentoVeiculoMaquina()
        {
        }
        
        /// <summary>
        /// The short .rpt file name. The setter ignores any assignment, so this value cannot be
        /// changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "AbastecimentoVeiculoMaquina.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true. The setter discards assignments, like the other overridden properties here.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// This is the manifest resource name: the namespace followed by the file name. The two
        /// string pieces join into one name with no gap, so renaming the namespace or the .rpt file
        /// means updating this string too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina.Relatorios.AbastecimentoVeiculoMaquin" +
                    "a.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each section accessor reads ReportDefinition.Sections by fixed position, from 0 for
        /// Section1 up to 8 for Section5. The order must match the section order in the .rpt
        /// layout. If sections are added, removed or reordered there, these properties return
        /// different sections under the same names. Browsable(false) and Hidden keep them out of
        /// the designer and out of serialized designer code.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Parameter accessors read DataDefinition.ParameterFields by position 0 to 4, so they
        /// depend on the parameter order in the .rpt. The window that prints this report sets
        /// filtroRelatorio by name through DefineParametro and does not use these accessors.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
    
    /// <summary>
    /// Summary description for CachedAbastecimentoVeiculoMaquina.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedAbastecimentoVeiculoMaquina : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Empty constructor; the Component base supplies Site, which CreateReport copies.
        /// </summary>
        public CachedAbastecimentoVeiculoMaquina()
        {
        }
        
        /// <summary>
        /// Always reports the report as cacheable. Assignments are ignored.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Always false. The setter does nothing, so callers cannot turn sharing on.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
        
        /// <summary>
        /// Returns the library's default cache timeout. Any value that is set is discarded.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Each call builds a new report instance and passes on this component's Site. No instance
        /// is kept between calls.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            AbastecimentoVeiculoMaquina rpt = new AbastecimentoVeiculoMaquina();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Always returns null, so no customized cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
