/*
 * Binds the Crystal Reports layout embedded as EspelhoProducaoMadeiraSerrada.rpt to a typed report
 * class, and pairs it with a cache component that builds new instances of that report. The report
 * class exposes five sections and four parameter fields through properties that read the loaded
 * definition by position. These properties work only once the engine has loaded the resource named
 * by FullResourceName. CachedEspelhoProducaoMadeiraSerrada holds no report itself: CreateReport
 * makes a new one on each call and passes on its own Site.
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
    /// Every accessor below uses a fixed integer index that is tied to the order inside the .rpt.
    /// If the layout adds, removes or reorders a section or parameter, these indices must be
    /// changed to match, or an accessor returns a different element or fails on an out-of-range
    /// index.
    /// </summary>
    public class EspelhoProducaoMadeiraSerrada : ReportClass
    {
        public EspelhoProducaoMadeiraSerrada()
        {
        }

        public override string ResourceName
        {
            get { return "EspelhoProducaoMadeiraSerrada.rpt"; }
            // The empty setter discards any assigned value, so the resource name stays fixed.
            set { }
        }

        public override bool NewGenerator { get { return true; } set { } }

        public override string FullResourceName
        {
            get
            {
                // The engine finds the layout by this manifest name, which is the namespace plus
                // the file name, so it must match the embedded resource exactly. Renaming or
                // moving the .rpt without editing this string breaks loading.
                return "Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios.EspelhoProducaoMadeiraSerrada.rpt";
            }
            set { }
        }

        /// <summary>
        /// Browsable(false) keeps the property out of the property grid, and Hidden stops the
        /// designer from serializing it, so these accessors are meant for code. Section1 reads
        /// index 0 and Section5 reads index 4, so the layout needs at least five sections.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are read by position, from nomeUsuario at 0 to versaoSistema at 3, matching
        /// the parameter order stored in the .rpt.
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
    }

    /// <summary>
    /// ToolboxBitmap takes the report.bmp icon from the assembly that holds ExportOptions and uses
    /// it for the toolbox entry.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedEspelhoProducaoMadeiraSerrada : Component, ICachedReport
    {
        public CachedEspelhoProducaoMadeiraSerrada()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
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
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call builds a separate report object. Copying Site puts it in the same container as
        /// this component, and Site is null when the component is not sited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            EspelhoProducaoMadeiraSerrada rpt = new EspelhoProducaoMadeiraSerrada();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null and never reads request, so this class supplies no request-specific cache
        /// key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
