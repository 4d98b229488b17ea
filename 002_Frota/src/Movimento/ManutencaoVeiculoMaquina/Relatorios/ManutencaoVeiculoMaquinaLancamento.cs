/*
 * Gives typed access to the Crystal Reports layout embedded as
 * ManutencaoVeiculoMaquinaLancamento.rpt and pairs it with a cacheable component that builds it.
 * The report class locates its layout through the resource names and exposes sections and
 * parameter fields by fixed position in that layout. The cached component is what a report cache
 * asks for a new instance, and it hands its own Site to that instance.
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
    /// Each Section and Parameter property reads the loaded definition on every access rather than
    /// storing a reference.
    /// </summary>
    public class ManutencaoVeiculoMaquinaLancamento : ReportClass
    {
        public ManutencaoVeiculoMaquinaLancamento() { }
        /// <summary>
        /// The resource name properties ignore assignment and always return their constant, so the
        /// layout cannot be redirected by setting them.
        /// </summary>
        public override string ResourceName { get => "ManutencaoVeiculoMaquinaLancamento.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// This must equal the embedded resource path, namespace plus file name, because the layout
        /// is looked up under this name.
        /// </summary>
        public override string FullResourceName { get => "Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios.ManutencaoVeiculoMaquinaLancamento.rpt"; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 => ReportDefinition.Sections[0];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 => ReportDefinition.Sections[1];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection2 => ReportDefinition.Sections[2];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 => ReportDefinition.Sections[3];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 => ReportDefinition.Sections[4];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2 => ReportDefinition.Sections[5];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 => ReportDefinition.Sections[6];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[7];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeUsuario => DataDefinition.ParameterFields[0];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_caminhoLogo => DataDefinition.ParameterFields[1];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_enderecoEmpresa => DataDefinition.ParameterFields[2];
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema => DataDefinition.ParameterFields[3];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_sinteticoAnalitico => DataDefinition.ParameterFields[4];
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_tituloFiltroRelatorio => DataDefinition.ParameterFields[5];
    }
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedManutencaoVeiculoMaquinaLancamento : Component, ICachedReport
    {
        public CachedManutencaoVeiculoMaquinaLancamento() { }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }
        /// <summary>
        /// Each call builds a new report object that carries this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport() => new ManutencaoVeiculoMaquinaLancamento { Site = this.Site };
        /// <summary>
        /// Returning null supplies no custom key, which leaves the cache key to the caching layer.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) => null;
    }
}
