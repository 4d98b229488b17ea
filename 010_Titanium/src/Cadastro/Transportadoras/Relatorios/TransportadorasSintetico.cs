/*
 * Strongly typed Crystal Reports wrapper for the TransportadorasSintetico.rpt report, plus a
 * cacheable factory for it. TransportadorasSintetico points ReportClass at the report's embedded
 * resource and exposes its sections and parameter fields by position.
 * CachedTransportadorasSintetico implements ICachedReport: it declares the report cacheable with
 * the library's default timeout and logon info that is not shared. Its CreateReport builds a fresh
 * TransportadorasSintetico that carries the component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Titanium.Cadastro.Transportadoras.Relatorios {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for TransportadorasSintetico.
    /// </summary>
    public class TransportadorasSintetico : ReportClass {
        
        public TransportadorasSintetico() {
        }

        /// <summary>
        /// The resource names are fixed; their setters discard any value, so assigning them has no
        /// effect.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "TransportadorasSintetico.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at true; the setter ignores assignments like the others in this class.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }

        public override string FullResourceName {
            get {
                // Namespace plus file name, the form of an embedded manifest resource name; it has
                // to match the name under which the .rpt is embedded in the assembly.
                return "Titanium.Cadastro.Transportadoras.Relatorios.TransportadorasSintetico.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Section1 to Section5 map by position to sections 0 to 4 of the report definition, so
        /// each property follows the section order inside the .rpt rather than any section name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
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
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// The parameter getters also index by position: nomeUsuario is field 0, caminhoLogo 1,
        /// enderecoEmpresa 2 and versaoSistema 3. Reordering parameters in the report changes which
        /// field each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                return ((IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                return ((IParameterField)(this.DataDefinition.ParameterFields[1]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return ((IParameterField)(this.DataDefinition.ParameterFields[2]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return ((IParameterField)(this.DataDefinition.ParameterFields[3]));
            }
        }
    }
}
namespace Titanium.Cadastro.Transportadoras.Relatorios {
    /// <summary>
    /// Summary description for CachedTransportadorasSintetico.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTransportadorasSintetico : Component, ICachedReport {
        
        public CachedTransportadorasSintetico() {
        }

        /// <summary>
        /// Each property of this class returns a constant and ignores its setter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                //do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Returns false, so the cached report does not declare its database logon info as
            // shared.
            get {
                return false;
            }
            set {
                //do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // Uses the library's default cache timeout constant rather than a report-specific
                // one.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Returns a new report object on every call; copying Site attaches it to the same
        /// container as this component.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            TransportadorasSintetico rpt = new TransportadorasSintetico();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, building no custom key from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            // The key will be made by the name + Locale + Parameters + Database Location
            // This algorithm can be overwritten thru this function.
            return key;
        }
    }
}
