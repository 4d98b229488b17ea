/*
 * Binds the ListagemCentroDeCustos.rpt layout to a typed ReportClass and exposes its five sections
 * and five parameter fields by fixed position. The resource names and NewGenerator are fixed
 * values whose setters ignore any assignment. CachedListagemCentroDeCustos wraps the report for
 * the report engine's cache. Each of its CreateReport calls builds a new ListagemCentroDeCustos
 * that carries the wrapper's Site. Its cache timeout is the library default, and database logon
 * info is not shared.
 */
namespace Titanium.Cadastro.CentroDeCustos.Relatorios {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Summary description for ListagemCentroDeCustos.
    /// </summary>
    public class ListagemCentroDeCustos : ReportClass {

        /// <summary>
        /// Nothing is set up here; the layout is located through ResourceName and FullResourceName.
        /// </summary>
        public ListagemCentroDeCustos() {
        }

        public override string ResourceName {
            get {
                return "ListagemCentroDeCustos.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Always true; any assignment is dropped, as in the two name properties.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Namespace-qualified name of the embedded .rpt. Moving or renaming the .rpt file, or this
        /// namespace, needs this string changed to match.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Titanium.Cadastro.CentroDeCustos.Relatorios.ListagemCentroDeCustos.rpt";
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Sections are read by position in the layout: Section1 is index 0, and so on up to
        /// Section5 at index 4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are also taken by position: 0 nomeUsuario, 1 caminhoLogo, 2 codiEmpresa, 3
        /// enderecoEmpresa, 4 versaoSistema. If the parameters in the .rpt are reordered, these
        /// properties return fields other than the ones their names say.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiEmpresa {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]));
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]));
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]));
            }
        }
    }


    /// <summary>
    /// Component wrapper that hands ListagemCentroDeCustos to the report engine's cache through
    /// ICachedReport; its three settings ignore assignment.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedListagemCentroDeCustos : System.ComponentModel.Component, ICachedReport {

        public CachedListagemCentroDeCustos() {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                // False, so each cached report keeps its own database logon information instead of
                // sharing it.
                return false;
            }
            set {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Uses the library's default timeout constant rather than a value of its own.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual ReportDocument CreateReport() {
            // Each call returns a new report. Copying Site places it in the same component
            // container as this wrapper.
            ListagemCentroDeCustos rpt = new ListagemCentroDeCustos();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            // The default cache key is generated by ReportDocument.BuildCacheKeyForRequest which serializes    
            // all load-time affecting properties (e.g. LogOnInfo, ParameterFields) and the specified request    
            // string into a cache key.  This default implementation should be sufficient for most usages.    
            // You can override this method to provide your own custom cache key if needed.    
            return key;
        }
    }
}
