/*
 * Binds a typed class to an embedded Crystal Reports layout. The report class names the resource
 * to load and exposes its six sections and four parameter fields by fixed position. The cached
 * companion implements ICachedReport so a report source can create and cache instances of it. Both
 * classes ignore assignments to their overridden settings, so the values stay fixed.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace Titanium.Utilitarios.Tef {
    public class ComprovanteTEF80mm : ReportClass {
        public ComprovanteTEF80mm() {
        }
        
        /// <summary>
        /// ResourceName and FullResourceName must match the embedded file's name and namespace path
        /// for the layout to be found.
        /// </summary>
        public override string ResourceName {
            get {
                return "ComprovanteTEF80mm.rpt";
            }
            // The empty setter discards assignments, so the getter keeps returning the fixed name.
            set {
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        public override string FullResourceName {
            get {
                return "Titanium.Utilitarios.Tef.ComprovanteTEF80mm.rpt";
            }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Sections are taken by index in the order the layout defines them: Section1
                // through Section5 map to indices 0 to 5, with PageHeaderSection2 and
                // ReportFooterSection8 in between. Reordering sections in the layout shifts what
                // these properties return.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                // Parameters are also positional: caminhoLogo, enderecoEmpresa, versaoSistema and
                // textoComprovante are indices 0 to 3. Adding or reordering parameters in the
                // layout changes which field each property returns.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_textoComprovante {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedComprovanteTEF80mm : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedComprovanteTEF80mm() {
        }

        /// <summary>
        /// Reports that instances may be cached; the empty setter keeps this true.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Returns false, so database logon information is not shared.
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Uses the library's default timeout constant; assignments are ignored.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Each call builds a new report instance and passes on this component's Site, so the
            // report shares the component's container.
            ComprovanteTEF80mm rpt = new ComprovanteTEF80mm();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // Returns null for every request, supplying no custom cache key.
            string key = null;
            return key;
        }
    }
}
