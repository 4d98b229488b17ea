/*
 * Binds two Crystal Reports layouts, a commission account control report and a commission account
 * statement, to report files embedded in the assembly, and pairs each with a cached-report
 * component. Each ReportClass subclass names its embedded resource and exposes its sections and
 * parameter fields as typed properties that read the loaded definition by position. Each Cached
 * wrapper implements ICachedReport, so the Crystal caching layer can ask whether the report may be
 * cached, for how long and under what key. It also builds a fresh report instance on demand
 * through CreateReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Titanium;

namespace Cash.Movimento.ContaComissao.Relatorios
{
    /// <summary>
    /// Typed wrapper over the control report layout; the engine loads the layout named by
    /// FullResourceName, and every accessor below reads from that loaded definition.
    /// </summary>
    public class CBC_ControleContaComissao : ReportClass
    {
        public CBC_ControleContaComissao()
        {
        }

        /// <summary>
        /// Short resource name of the layout; the setter discards any value, so the name stays
        /// fixed no matter what is assigned.
        /// </summary>
        public override string ResourceName
        {
            get { return "CBC-ControleContaComissao.rpt"; }
            set { }
        }

        /// <summary>
        /// Fixed to true; as with the other overrides here, assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Namespace-qualified manifest name the layout is loaded from; it has to match the name
        /// under which the .rpt is embedded, hyphen included.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContaComissao.Relatorios.CBC-ControleContaComissao.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections are returned by position in the layout: Section1 to Section4 are positions 0 to
        /// 3, ReportFooterSection2 is 4 and Section5 is 5. Reordering or removing sections in the
        /// layout therefore changes what each property returns, whatever its name says.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection2
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[5]; }
        }

        /// <summary>
        /// Parameters are positional too: nomeUsuario 0, caminhoLogo 1, codiEmpresa 2,
        /// enderecoEmpresa 3, versaoSistema 4, filtroRelatorio 5. The property names stay accurate
        /// only while the parameter order in the layout is unchanged.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_codiEmpresa
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_versaoSistema
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_filtroRelatorio
        {
            get { return DataDefinition.ParameterFields[5]; }
        }
    }

    /// <summary>
    /// Cache-aware factory for the control report that can be placed as a designer component; the
    /// ToolboxBitmap attribute only supplies its toolbox icon.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCBC_ControleContaComissao : Component, ICachedReport
    {
        public CachedCBC_ControleContaComissao()
        {
        }

        /// <summary>
        /// Always reports the report as cacheable; the empty setter means this can only be changed
        /// by overriding the virtual property, not by assignment.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// False, so database logon information is not shared between cached instances of this
        /// report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Uses the library's default cache lifetime; assignments are ignored.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Builds a new report object on every call and hands it this component's Site, so a report
        /// created inside a designer or container sees the same site as its factory.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CBC_ControleContaComissao rpt = new CBC_ControleContaComissao();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Always returns null, so nothing request-specific is added to the cache key for this
        /// report.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
    /// <summary>
    /// Typed wrapper over the commission account statement layout, the one RelatorioWindow fills
    /// with statement rows and with its periodoRelatorio and totalSaldoFinal parameters.
    /// </summary>
    public class ExtratoContaComissao : ReportClass
    {
        public ExtratoContaComissao()
        {
        }
        /// <summary>
        /// Resource names and NewGenerator follow the same fixed, assignment-ignoring pattern as
        /// the control report.
        /// </summary>
        public override string ResourceName
        {
            get { return "ExtratoContaComissao.rpt"; }
            set { }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Cash.Movimento.ContaComissao.Relatorios.ExtratoContaComissao.rpt"; }
            set { }
        }

        /// <summary>
        /// Eight sections are read by position, 0 to 7, including a page header and one group
        /// header and footer pair. The engine cares only about the positions, not the property
        /// names.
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
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[7]; }
        }

        /// <summary>
        /// Parameter positions differ from the control report: there is no codiEmpresa, so
        /// enderecoEmpresa sits at 2 and versaoSistema at 3, followed by periodoRelatorio at 4 and
        /// totalSaldoFinal at 5. Code that reuses the control report's positions here would read
        /// the wrong fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_caminhoLogo
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_versaoSistema
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_periodoRelatorio
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_totalSaldoFinal
        {
            get { return DataDefinition.ParameterFields[5]; }
        }
    }

    /// <summary>
    /// Cached counterpart of the statement report with the same fixed settings as the control
    /// report's wrapper: cacheable, no shared logon, default timeout and a null custom key.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedExtratoContaComissao : Component, ICachedReport
    {
        public CachedExtratoContaComissao()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Returns a fresh statement instance that shares this component's Site, exactly as the
        /// control report factory does.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ExtratoContaComissao rpt = new ExtratoContaComissao();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
