/*
 * Gives typed access to a Crystal Reports layout for the environmental sawing report and provides
 * a cache-capable factory for it. RelatorioSerragemTorasAmbiental extends ReportClass, naming the
 * embedded .rpt resource it loads. It exposes its eleven sections and seven parameter fields by
 * fixed position. CachedRelatorioSerragemTorasAmbiental implements ICachedReport, returns a new
 * report on each CreateReport call and fixes its cache settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Dalvatec.Movimento.SerragemToras.Relatorios
{
    /// <summary>
    /// The section and parameter properties only index into collections that ReportClass fills from
    /// the loaded .rpt, so they follow the order defined in that layout file.
    /// </summary>
    public class RelatorioSerragemTorasAmbiental : ReportClass
    {
        public RelatorioSerragemTorasAmbiental() : base() { }

        public override string ResourceName
        {
            get { return "RelatorioSerragemTorasAmbiental.rpt"; }
            // Assignments are ignored, so the resource name cannot be changed at run time. The
            // same holds for every empty setter in this file.
            set { }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set { }
        }

        public override string FullResourceName
        {
            get
            {
                // This is the namespace plus the file name. Renaming the namespace or the .rpt
                // file without updating this string leaves the report unable to find its layout.
                return "Dalvatec.Movimento.SerragemToras.Relatorios.RelatorioSerragemTorasAmbiental.rpt";
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameters are read by index 0 to 6. A caller setting a value through one of
                // these properties depends on the .rpt declaring its parameters in this order.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_tituloFiltroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_utilizaNumeracao
        {
            get
            {
                // Index 5. This and index 6 are the two switches for numbering and summary output,
                // as passed in by the report caller.
                return this.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_relatorioSintetico
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
    }


    /// <summary>
    /// Gives the reporting engine a factory for this report together with fixed caching settings.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRelatorioSerragemTorasAmbiental : Component, ICachedReport
    {
        public CachedRelatorioSerragemTorasAmbiental()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // The report is always reported as cacheable, and the setter does not change that.
                return true;
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Database logon information is not shared between cached copies.
                return false;
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache timeout. Assignments are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report object. The component's Site is copied so the report
            // belongs to the same container.
            RelatorioSerragemTorasAmbiental rpt = new RelatorioSerragemTorasAmbiental();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, which supplies no custom cache key for any request.
            string key = null;
            return key;
        }
    }
}
