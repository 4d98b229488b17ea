/*
 * A Crystal Reports document class that names its embedded report resource and exposes the
 * report's sections and parameter fields as typed properties. A companion component wraps it for
 * report caching and builds new instances on request. Every accessor reads by position from the
 * report definition, so the properties and the layout inside the resource must stay in the same
 * order.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Dalvatec.Movimento.TransporteToras.Relatorios
{
    /// <summary>
    /// Binds to the embedded report resource through the name overrides below; the constructor adds
    /// nothing to what ReportClass does.
    /// </summary>
    public class EspelhoCargaDeToras : ReportClass
    {
        public EspelhoCargaDeToras()
        {
        }

        /// <summary>
        /// Only the getter matters: the setter discards any value, so the resource name cannot be
        /// redirected at runtime.
        /// </summary>
        public override string ResourceName
        {
            get => "EspelhoCargaDeToras.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Always reports true, and assignments are ignored, like the other overridden settings
        /// here.
        /// </summary>
        public override bool NewGenerator
        {
            get => true;
            set
            {
            }
        }

        /// <summary>
        /// The namespace-qualified name has to match the embedded resource path for the report to
        /// load; the setter ignores assignments.
        /// </summary>
        public override string FullResourceName
        {
            get => "Dalvatec.Movimento.TransporteToras.Relatorios.EspelhoCargaDeToras.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Sections are read by index on every access, so Section1 is whatever sits first in the
        /// report definition. If sections are added or reordered in the report, these eight
        /// properties point at different sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 => base.ReportDefinition.Sections[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 => base.ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 => base.ReportDefinition.Sections[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 => base.ReportDefinition.Sections[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 => base.ReportDefinition.Sections[4];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 => base.ReportDefinition.Sections[5];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 => base.ReportDefinition.Sections[6];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 => base.ReportDefinition.Sections[7];

        /// <summary>
        /// Parameter fields are taken by position 0 to 9. Code that sets values through these
        /// properties depends on the report declaring its parameters in exactly this order,
        /// starting with nomeUsuario.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario => base.DataDefinition.ParameterFields[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo => base.DataDefinition.ParameterFields[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa => base.DataDefinition.ParameterFields[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema => base.DataDefinition.ParameterFields[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio => base.DataDefinition.ParameterFields[4];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataCarga => base.DataDefinition.ParameterFields[5];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_motoristaCarga => base.DataDefinition.ParameterFields[6];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhaoCarga => base.DataDefinition.ParameterFields[7];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_origemCarga => base.DataDefinition.ParameterFields[8];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_patioEntrada => base.DataDefinition.ParameterFields[9];
    }

    /// <summary>
    /// Implements ICachedReport so a caching report source can ask this component for new
    /// EspelhoCargaDeToras instances.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedEspelhoCargaDeToras : global::System.ComponentModel.Component, ICachedReport
    {
        public CachedEspelhoCargaDeToras()
        {
        }

        /// <summary>
        /// Fixed to true; the setter ignores any value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get => true;
            set
            {
            }
        }

        /// <summary>
        /// Fixed to false; assignments have no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get => false;
            set
            {
            }
        }

        /// <summary>
        /// Always returns the library's default timeout constant; it cannot be changed through the
        /// setter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get => CachedReportConstants.DEFAULT_TIMEOUT;
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a new report and passes on this component's Site, so a hosting
        /// container reaches the report too.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            var document = new EspelhoCargaDeToras {Site = Site};
            return document;
        }

        /// <summary>
        /// Returns null for every request and never reads the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
