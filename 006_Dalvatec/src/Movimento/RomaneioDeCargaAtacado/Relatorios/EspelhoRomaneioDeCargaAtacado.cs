/*
 * Strongly typed wrapper for the Crystal Reports layout embedded as
 * EspelhoRomaneioDeCargaAtacado.rpt, giving named access to its sections and parameter fields by
 * position. CachedEspelhoRomaneioDeCargaAtacado lets a report-source consumer create fresh
 * instances of that report and marks them cacheable with the default timeout.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios
{
  /// <summary>
  /// Report class bound to the embedded .rpt resource; loading that layout provides the sections
  /// and parameters the properties below index into.
  /// </summary>
  public class EspelhoRomaneioDeCargaAtacado : ReportClass
    {
        public EspelhoRomaneioDeCargaAtacado() : base()
        {
        }
        
        /// <summary>
        /// Name of the embedded layout; the setter is empty, so assignments are ignored, as with
        /// NewGenerator and FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "EspelhoRomaneioDeCargaAtacado.rpt";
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
        /// Namespace-qualified manifest name used to find the .rpt inside the assembly, so it has
        /// to match where the resource is actually embedded.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios.EspelhoRomaneioDeCargaAtacado.rpt";
            }
        	set
            {
            }
        }

        /// <summary>
        /// Section accessors read ReportDefinition.Sections by position 0 to 6 in the layout's
        /// order; these attributes hide them from the designer and the property grid.
        /// </summary>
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
            // Index 2 is the group header and index 4, GroupFooterSection1, its matching footer.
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
        
        /// <summary>
        /// Parameter accessors read ParameterFields by position 0 to 4, so reordering parameters in
        /// the .rpt would make these names return other parameters.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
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
}

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios
{
    /// <summary>
    /// Factory for the report used by report sources that handle caching through ICachedReport.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedEspelhoRomaneioDeCargaAtacado : Component, ICachedReport
    {
        
        public CachedEspelhoRomaneioDeCargaAtacado()
        {
        }
        
        /// <summary>
        /// Cacheable with the default timeout and without shared database logon info; each of these
        /// three setters ignores assignments.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
        	set
            {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
        	set
            {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
        	set
            {
            }
        }
        
        /// <summary>
        /// Each call creates a new report instance and passes on this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            EspelhoRomaneioDeCargaAtacado rpt = new EspelhoRomaneioDeCargaAtacado();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request, so no custom cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
