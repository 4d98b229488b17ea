/*
 * Typed wrapper over the embedded Crystal Reports file for other almoxarifado withdrawals. The
 * resource-name properties tell the engine which embedded .rpt to load. The remaining read-only
 * properties expose the report's seven sections and five parameter fields, which are user name,
 * logo path, company address, system version and filter title. Each accessor reads a fixed
 * position in ReportDefinition.Sections or DataDefinition.ParameterFields, so its meaning depends
 * on the order of those items inside the .rpt. If sections or parameters are reordered in the
 * report designer, these properties silently return different objects.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado.Relatorios {
    /// <summary>
    /// Summary description for OutraSaidaAlmoxarifado.
    /// </summary>
    public class OutraSaidaAlmoxarifado : ReportClass {
        
        public OutraSaidaAlmoxarifado() {
        }
        
        /// <summary>
        /// Short file name of the report; the setter ignores assignments, so this value cannot be
        /// changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "OutraSaidaAlmoxarifado.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Reports true whatever is assigned to it.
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
        /// Namespace-qualified name that must match the manifest name of the embedded .rpt
        /// resource, which follows this folder's namespace; otherwise the report cannot be found.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado.Relatorios.OutraSaidaAlmoxarifado.rpt";
            }
            set {
                // do nothing
            }
        }
        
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            // Index 4 is the group footer closing the group opened at index 2, with Section3
            // between them.
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_tituloFiltro {
            get {
                // Last of the five parameter fields; a sixth parameter added to the .rpt would
                // need its own accessor at index 5.
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
