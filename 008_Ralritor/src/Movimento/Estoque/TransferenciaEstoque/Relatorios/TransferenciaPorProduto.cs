/*
 * Wraps the embedded Crystal Reports layout TransferenciaPorProduto.rpt as a typed report class
 * and adds a cache-aware component that produces it. TransferenciaPorProduto points the Crystal
 * engine at the embedded resource and exposes its sections and parameter fields through properties
 * that index the loaded definition by position. CachedTransferenciaPorProduto implements
 * ICachedReport, so a report source can ask it whether the report may be cached, for how long, and
 * for a fresh instance through CreateReport. Neither class holds state beyond what ReportClass and
 * Component already provide.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios {
    public class TransferenciaPorProduto : ReportClass {
        public TransferenciaPorProduto() {
        }

        /// <summary>
        /// The resource names are fixed: each setter discards the value it is given, so the report
        /// always loads from these names.
        /// </summary>
        public override string ResourceName {
            get { return "TransferenciaPorProduto.rpt"; }
            set {  
            } 
        }

        /// <summary>
        /// Always returns true, and assignments are ignored.
        /// </summary>
        public override bool NewGenerator {
            get { return true; }
            set {  
            } 
        }

        /// <summary>
        /// This name must match the namespace-qualified name under which the .rpt is embedded in
        /// the assembly. If the file or the namespace moves and this string is not changed to
        /// match, the engine cannot find the layout.
        /// </summary>
        public override string FullResourceName {
            get { return "Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios.TransferenciaPorProduto.rpt"; }
            set {  
            } 
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Sections are looked up by index on every read, so these seven properties map to
                // positions 0 through 6 of the layout. If sections are added to or reordered in
                // the .rpt, a property can return a different section than its name suggests.
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                // The group header at index 2 and the group footer at index 4 surround Section3 at
                // index 3, following the order in which the layout stores them.
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                // Parameters are also fetched by position, from 0 for nomeUsuario to 5 for
                // filtroRelatorio. These indexes must follow the order of the parameter fields in
                // the .rpt; if that order changes, these properties return different fields than
                // their names suggest.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_imprimirItens {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }
}

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// The attribute takes the toolbox icon from the report.bmp resource located next to
    /// CrystalDecisions.Shared.ExportOptions.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTransferenciaPorProduto : Component, ICachedReport {
        
        public CachedTransferenciaPorProduto() {
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            get {
                // Returns true whatever value is assigned, so a report source using this component
                // may cache the instances that CreateReport builds.
                return true;
            }
            set {
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Always false; the setter ignores assignments.
                return false;
            }
            set {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // The timeout comes from the library constant
                // CachedReportConstants.DEFAULT_TIMEOUT and cannot be changed through the setter.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual ReportDocument CreateReport() {
            // Each call builds a new report instance and passes on this component's Site, so a
            // report created inside a designer container gets that container's services.
            TransferenciaPorProduto rptDoc = new TransferenciaPorProduto();
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Always returns null, so this component supplies no request-specific cache key.
            String key = null;
            return key;
        }
    }
}
