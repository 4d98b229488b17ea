/*
 * Typed Crystal Reports wrapper for the issued-checks statement and a cacheable component that
 * creates it. ExtratoChequesEmitido binds to an embedded .rpt resource and exposes that layout's
 * sections and parameter fields as named properties by position. CachedExtratoChequesEmitido
 * builds a new report on each CreateReport call and gives the report cache fixed settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Cash.Movimento.ChequesEmitidos.Relatorios
{
    /// <summary>
    /// Its named properties index into the report definition by position, so they stay correct only
    /// while the .rpt keeps the same order of sections and parameters.
    /// </summary>
    public class ExtratoChequesEmitido : ReportClass
    {
        public ExtratoChequesEmitido()
        {
        }

        /// <summary>
        /// The resource name is fixed for this typed report; the setter ignores any assigned value.
        /// </summary>
        public override string ResourceName
        {
            get { return "ExtratoChequesEmitido.rpt"; }
            set
            {
                // Cannot set the ResourceName for a typed report
            }
        }

        /// <summary>
        /// Always reports true and ignores assignments.
        /// </summary>
        public override bool NewGenerator { get { return true; } set { }}

        public override string FullResourceName
        {
            // Fully qualified name of the embedded .rpt, built from the namespace and file name;
            // it must match where the resource is embedded in the assembly.
            get { return "Cash.Movimento.ChequesEmitidos.Relatorios.ExtratoChequesEmitido.rpt";}
            set
            {
                // Cannot set the ResourceName for a typed report
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections 1 to 5 map to indexes 0 to 4 of ReportDefinition.Sections; a layout with
            // fewer sections makes the higher ones throw when read.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            // The six parameter properties map to ParameterFields indexes 0 to 5 in this order:
            // nomeUsuario, caminhoLogo, codiEmpresa, enderecoEmpresa, versaoSistema,
            // filtroRelatorio.
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_codiEmpresa
        {
            get { return this.DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get { return this.DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema
        {
            get { return this.DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_filtroRelatorio
        {
            get { return this.DataDefinition.ParameterFields[5]; }
        }
    }

    /// <summary>
    /// Cache descriptor for the report; each of its settings returns a fixed value and ignores
    /// assignments.
    /// </summary>
    [ToolboxBitmap(typeof (ExportOptions), "report.bmp")]
    public class CachedExtratoChequesEmitido : Component, ICachedReport
    {
        public CachedExtratoChequesEmitido()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always marks the report as cacheable.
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
            // Uses the library's default cache timeout.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report is built on every call, and the component's Site is passed on to it.
            ExtratoChequesEmitido rpt = new ExtratoChequesEmitido();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No customized cache key is supplied; null is always returned.
            String key = null;
            return key;
        }
    }
}
