/*
 * Crystal Reports document class for the other-outgoing sawn-timber slip, bound to the embedded
 * RomaneioOutrasSaidasMadeiraSerrada.rpt resource. The resource and generator properties return
 * fixed values and ignore assignments. The Section and Parameter properties give named access to
 * the report's sections and parameter fields by fixed position, so they stay correct only while
 * the .rpt layout keeps that order. CachedRomaneioOutrasSaidasMadeiraSerrada creates instances of
 * this class.
 */
namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios {
    
    
    /// <summary>
    /// Summary description for RomaneioOutrasSaidasMadeiraSerrada.
    /// </summary>
    public class RomaneioOutrasSaidasMadeiraSerrada : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RomaneioOutrasSaidasMadeiraSerrada() {
        }
        
        public override string ResourceName {
            get {
                // Short file name of the embedded report definition; the setter discards
                // assignments.
                return "RomaneioOutrasSaidasMadeiraSerrada.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                // Always true; assignments are ignored.
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public override string FullResourceName {
            get {
                // Full manifest name used to load the embedded .rpt; it has to match the namespace
                // and folder the file is embedded under, or loading fails. The trailing empty
                // string changes nothing.
                return "Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios.RomaneioOutrasSaidasMadeiraSerrada.rpt" +
                    "";
            }
            set {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Sections are read by position: index 0 here, then 1 to 6 for the properties
                // below, in the order the .rpt defines them.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                // Second section in the report definition.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                // Third section by position, named as a group header.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // Fourth section by position.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                // Fifth section by position, named as a group footer.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                // Sixth section by position.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Seventh and last section reached by these properties; adding or removing
                // sections in the .rpt shifts every index.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                // Parameter fields are also read by position, 0 to 4; the name in each property
                // does not pick the field, so reordering parameters in the .rpt changes what each
                // property returns.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                // Second parameter field, at position 1.
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                // Third parameter field, at position 2.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                // Fourth parameter field, at position 3.
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_codiVenda {
            get {
                // Fifth parameter field, at position 4, the last one exposed here.
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
