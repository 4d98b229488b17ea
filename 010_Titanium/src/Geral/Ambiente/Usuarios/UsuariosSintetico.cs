/*
 * Binds a Crystal Reports report to the embedded resource
 * Titanium.Geral.Ambiente.Usuarios.UsuariosSintetico.rpt and exposes its sections and parameter
 * fields by position. A companion component implements ICachedReport so a report source can cache
 * this report, building a new UsuariosSintetico on every CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Titanium.Geral.Ambiente.Usuarios
{
    /// <summary>
    /// Summary description for UsuariosSintetico.
    /// </summary>
    public class UsuariosSintetico : ReportClass
    {
        /// <summary>
        /// Short resource name; the empty setter discards assignments, so the value read back never
        /// changes.
        /// </summary>
        public override string ResourceName
        {
            get { return "UsuariosSintetico.rpt"; }
            set { }
        }

        /// <summary>
        /// Fixed to true; assignments are ignored like the other overridden properties here.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Full manifest name of the embedded .rpt; it has to match the namespace and file name
        /// under which the report is embedded.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Titanium.Geral.Ambiente.Usuarios.UsuariosSintetico.rpt"; }
            set { }
        }
        /// <summary>
        /// Sections are read by index from the report definition, so Section1 to Section5 are
        /// simply the report's first five sections in its own order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 => ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 => ReportDefinition.Sections[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 => ReportDefinition.Sections[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[4];

        /// <summary>
        /// Parameter accessors also go by index, 0 to 5, so each name holds only while the .rpt
        /// keeps its parameter fields in this order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario => DataDefinition.ParameterFields[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_caminhoLogo => DataDefinition.ParameterFields[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_codiEmpresa => DataDefinition.ParameterFields[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa => DataDefinition.ParameterFields[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_versaoSistema => DataDefinition.ParameterFields[4];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_tipoRelacionamento => DataDefinition.ParameterFields[5];
    }

    /// <summary>
    /// Summary description for CachedUsuariosSintetico.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedUsuariosSintetico : Component, ICachedReport
    {
        /// <summary>
        /// Nothing to set up; every setting below is a fixed value.
        /// </summary>
        public CachedUsuariosSintetico()
        {
        }

        /// <summary>
        /// Always reports the report as cacheable; the setter ignores what it is given.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Returns false whatever is assigned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Uses the library's default timeout constant.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call builds a new report instance and passes it this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            var rpt = new UsuariosSintetico();
            rpt.Site = Site;
            return rpt;
        }
        /// <summary>
        /// Returns null, so no custom cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }
    }
}
