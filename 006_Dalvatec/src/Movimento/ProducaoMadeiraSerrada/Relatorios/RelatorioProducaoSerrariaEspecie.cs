/*
 * Binds the embedded RelatorioProducaoSerrariaEspecie.rpt layout to a typed report class and pairs
 * it with a cache component that creates new instances of it. The report exposes twelve sections,
 * including three group levels whose headers are listed in ascending order and footers in
 * descending order, and seven parameter fields. All of them are read from the loaded definition by
 * fixed position. CreateReport on the cached component builds a new report per call and gives it
 * the component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Each section and parameter accessor hard-codes an index that has to match the order stored
    /// in the .rpt. Editing the layout without updating these indices makes accessors return the
    /// wrong element or fail out of range.
    /// </summary>
    public class RelatorioProducaoSerrariaEspecie : ReportClass
    {
        public RelatorioProducaoSerrariaEspecie()
        {
        }

        public override string ResourceName
        {
            get { return "RelatorioProducaoSerrariaEspecie.rpt"; }
            // Assigned values are discarded, so the name stays constant.
            set { }
        }

        public override bool NewGenerator { get { return true; } set { } }

        public override string FullResourceName
        {
            get
            {
                // The engine loads the layout from the embedded resource with exactly this
                // manifest name, so it has to follow any rename or namespace change.
                return "Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios.RelatorioProducaoSerrariaEspecie.rpt";
            }
            set { }
        }

        /// <summary>
        /// Kept out of the property grid and out of designer serialization, and reads index 0 of
        /// ReportDefinition.Sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// PageHeaderSection2 occupies index 2, before the group headers. Its name's number does
        /// not reflect its position.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Group headers fill indices 3 to 5, so header n is at index n+2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Section3 at index 6 separates the innermost group header from the innermost group
        /// footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Footers appear in reverse, with GroupFooterSection3 at 7 and GroupFooterSection1 at 9,
        /// so footer n is at index 10−n. For level 2, the header is at 4 and the footer at 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// Section4 and Section5 at indices 10 and 11 close the list, so the layout needs at least
        /// twelve sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// Indices 0 to 3 keep the same names and order as in the other two reports in this
        /// document.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// tituloFiltroRelatorio, tituloPeriodo and tituloAcumulado follow at 4, 5 and 6, so at
        /// least seven parameters must exist in the .rpt.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_tituloFiltroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_tituloPeriodo
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_tituloAcumulado
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
    }

    /// <summary>
    /// The component's toolbox icon comes from report.bmp in the assembly that contains
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelatorioProducaoSerrariaEspecie : Component, ICachedReport
    {
        public CachedRelatorioProducaoSerrariaEspecie()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Fixed at true, and the setter ignores assignment.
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
            // The timeout is always DEFAULT_TIMEOUT, since assignments are dropped.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Every call constructs a separate report, and nothing is cached inside this
            // component.
            RelatorioProducaoSerrariaEspecie rpt = new RelatorioProducaoSerrariaEspecie();
            // Copying Site places the report in this component's container, or leaves it null when
            // unsited.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is never examined and null is returned, so no custom cache key comes
            // from this class.
            String key = null;
            return key;
        }
    }
}
