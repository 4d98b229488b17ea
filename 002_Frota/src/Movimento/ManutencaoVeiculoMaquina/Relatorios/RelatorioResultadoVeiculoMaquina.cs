/*
 * Wraps the Crystal Reports layout embedded as RelatorioResultadoVeiculoMaquina.rpt in a typed
 * report class and supplies a cache-aware component that creates it. The report class finds its
 * layout by resource name, then reads sections and parameters from the loaded definition by their
 * fixed position. The layout has twelve sections, including several group headers and footers and
 * a detail section. Its six parameters carry the same names and positions as in
 * ManutencaoVeiculoMaquinaLancamento.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using Titanium;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.Drawing;

namespace Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios
{
    /// <summary>
    /// These properties keep nothing themselves; every access goes through the ReportDefinition or
    /// DataDefinition of the currently loaded document.
    /// </summary>
    public class RelatorioResultadoVeiculoMaquina : ReportClass
    {
        public RelatorioResultadoVeiculoMaquina() { }
        /// <summary>
        /// Empty setters make the resource names constants, so assigning them has no effect.
        /// </summary>
        public override string ResourceName { get => "RelatorioResultadoVeiculoMaquina.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The full name joins the namespace path with the file name and is the key under which the
        /// embedded layout is found.
        /// </summary>
        public override string FullResourceName { get => "Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios.RelatorioResultadoVeiculoMaquina.rpt"; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[0];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 => ReportDefinition.Sections[1];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 => ReportDefinition.Sections[2];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1 => ReportDefinition.Sections[3];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection4 => ReportDefinition.Sections[4];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 => ReportDefinition.Sections[5];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 => ReportDefinition.Sections[6];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section DetailSection2 => ReportDefinition.Sections[7];
        /// <summary>
        /// GroupFooterSection2 at index 8 comes before GroupFooterSection1 at index 9, the reverse
        /// of their headers at indices 5 and 3, with the detail section at index 7 between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection2 => ReportDefinition.Sections[8];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection1 => ReportDefinition.Sections[9];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 => ReportDefinition.Sections[10];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[11];
        /// <summary>
        /// The parameter positions here are 0 to 5, in the same order as the other report, so a
        /// reordering in either layout breaks that correspondence.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeUsuario => DataDefinition.ParameterFields[0];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo => DataDefinition.ParameterFields[1];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa => DataDefinition.ParameterFields[2];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema => DataDefinition.ParameterFields[3];
        /// <summary>
        /// sinteticoAnalitico sits at position 4 and tituloFiltroRelatorio at position 5, both read
        /// from DataDefinition on each access.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sinteticoAnalitico => DataDefinition.ParameterFields[4];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_tituloFiltroRelatorio => DataDefinition.ParameterFields[5];
    }
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRelatorioResultadoVeiculoMaquina : Component, ICachedReport
    {
        public CachedRelatorioResultadoVeiculoMaquina() { }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }
        /// <summary>
        /// Each call returns a new report object sited on this component.
        /// </summary>
        public virtual ReportDocument CreateReport() => new RelatorioResultadoVeiculoMaquina { Site = this.Site };
        /// <summary>
        /// No custom cache key is produced.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) => null;
    }
}
