/*
 * Typed wrapper around a Crystal Reports layout stored as an embedded .rpt resource, plus a second
 * class that lets the Crystal report cache create it. The report class names its resource and
 * exposes the layout's sections and parameter fields by position. Its property setters discard any
 * value written to them. The cached class gives fixed cache settings and builds a fresh report
 * instance, carrying its component site, whenever asked for one.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Sections and parameters are read by index, so their order must match the layout inside the
    /// resource; reordering them in the .rpt changes what each property returns.
    /// </summary>
    public class RomaneioProducaoRefilamentoMadeiraSerrada : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
  public RomaneioProducaoRefilamentoMadeiraSerrada()
        {
        }
        
        /// <summary>
        /// Short resource name of the layout; the setter discards any value.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RomaneioProducaoRefilamentoMadeiraSerrada.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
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
        /// Full manifest name of the layout, made of the namespace and the file name; it must match
        /// the name under which the .rpt is embedded in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios.RomaneioProducaoRefilamentoMadeiraSerrada.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization; returns section index 0
        /// of the layout.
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Section index 6, the last one exposed.
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Parameter fields by position, 0 to 4 in the order listed below; callers using these
        /// properties depend on that order in the layout.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            // Position 4, the last parameter field exposed.
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
    
    /// <summary>
    /// Summary description for CachedRomaneioProducaoRefilamentoMadeiraSerrada.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRomaneioProducaoRefilamentoMadeiraSerrada : Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedRomaneioProducaoRefilamentoMadeiraSerrada()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The cache may keep instances of this report; writes are ignored.
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Each cached report keeps its own database logon information instead of sharing it.
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache timeout; writes are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds a new report on each call and copies this component's Site onto it, so the report
        /// sits in the same container as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RomaneioProducaoRefilamentoMadeiraSerrada rpt = new RomaneioProducaoRefilamentoMadeiraSerrada();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null is returned in every case, so no custom key is supplied.
            string key = null;

            return key;
        }
    }

}
