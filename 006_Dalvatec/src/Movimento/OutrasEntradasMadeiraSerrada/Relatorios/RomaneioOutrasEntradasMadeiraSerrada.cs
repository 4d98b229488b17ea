/*
 * Provides a typed Crystal Reports wrapper for an embedded .rpt file, plus a cacheable factory for
 * it. The report class fixes its resource names and ignores attempts to set them. It exposes
 * sections and parameter fields by position, so each accessor depends on the order inside the .rpt
 * file. The cached class implements ICachedReport with fixed settings and creates a fresh report
 * on every CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Derives from ReportClass, so loading and parameter handling come from the Crystal engine;
    /// this class only supplies fixed metadata and typed accessors.
    /// </summary>
    public class RomaneioOutrasEntradasMadeiraSerrada : ReportClass
    {
        public override string ResourceName
        {
            get
            {
                return "RomaneioOutrasEntradasMadeiraSerrada.rpt";
            }
            set
            {
                // Do nothing. Resource name for this report is always fixed.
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
                // Do nothing. NewGenerator for this report is always fixed.
            }
        }

        /// <summary>
        /// Must equal the assembly's embedded resource name, which is the namespace followed by the
        /// file name, because the report resource is looked up by this name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios.RomaneioOutrasEntradasMadeiraSerrada.rpt";
            }
            set
            {
                // Do nothing. Full resource name for this report is always fixed.
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are read by position in the report. Section1, Section2, the group
                // header, Section3, the group footer, Section4 and Section5 map to indices 0
                // through 6 in that order.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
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
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
                // The parameter accessors use positions 0 to 4 in DataDefinition.ParameterFields.
                // The property names must follow the order the parameters have in the .rpt, or a
                // property returns a different field than its name says.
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
        public IParameterField Parameter_codiVenda
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRomaneioOutrasEntradasMadeiraSerrada : Component, ICachedReport
    {
        /// <summary>
        /// The factory holds no state, so every report it creates is configured the same way.
        /// </summary>
        public CachedRomaneioOutrasEntradasMadeiraSerrada()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Reports from this factory are always marked cacheable, and the setter discards
                // any assigned value.
                return true;
            }
            set
            {
                // Do nothing. This report is always cached.
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing. This report never shares logon information.
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default timeout constant rather than a report-specific value.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing. This report uses the default cache time out.
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report instance is built on each call and given this component's Site.
            var rpt = new RomaneioOutrasEntradasMadeiraSerrada();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, so no customized cache key is supplied for any request.
            String key = null;
            return key;
        }
    }
}
