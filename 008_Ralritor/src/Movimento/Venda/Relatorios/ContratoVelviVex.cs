/*
 * Exposes the ContratoVelviVex.rpt layout through get-only members that index the inherited
 * Sections and ParameterFields collections by position on every call. The overridden name
 * properties point the base ReportClass at the embedded resource, and no state is kept here. In
 * this document, instances come from CachedContratoVelviVex.CreateReport, which builds one and
 * copies its own Site onto it. The layout has six sections and six parameters, against 21 and 35
 * in ContratoElviLixTaruma1.
 */
namespace Ralritor.Movimento.Venda.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Strongly typed wrapper over the embedded ContratoVelviVex.rpt layout. Every accessor reads by
    /// fixed position, so the order must match the .rpt file exactly.
    /// </summary>
    public class ContratoVelviVex : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Empty, so all layout state belongs to the base class. CreateReport depends on this
        /// parameterless form existing.
        /// </summary>
        public ContratoVelviVex() {
        }
        
        public override string ResourceName {
            get {
                return "ContratoVelviVex.rpt";
            }
            set {
                // Cannot set the ResourceName for a strongly typed report (get only).
            }
        }
        
        /// <summary>
        /// Always true. The setter, like the name setters, discards any assignment without
        /// throwing.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Cannot set the NewGenerator for a strongly typed report (get only). 
            }
        }
        
        public override string FullResourceName {
            get {
                // The embedded resource name is formed from the root namespace, the folder path
                // and the file name. Moving the .rpt or renaming the namespace requires updating
                // this literal, which must keep ResourceName's file name as its last part.
                return "Ralritor.Movimento.Venda.Relatorios.ContratoVelviVex.rpt";
            }
            set {
                // Cannot set the FullResourceName for a strongly typed report (get only).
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
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 {
            get {
                // PageHeaderSection3 is at index 1 here but at index 2 in ContratoElviLixTaruma1,
                // which places ReportHeaderSection2 ahead of it. Section3, Section4 and Section5
                // are shifted the same way between the two reports.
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
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3 {
            get {
                // This is the layout's only footer section, at index 4, between Section4 and the
                // final Section5.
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
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataDoContrato {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_empresaContratada {
            get {
                // Indices 4 and 5 belong only to this report. ContratoElviLixTaruma1 holds
                // caminhoMapaTaruma1 and profissaoCliente at those positions, so only indices 0 to
                // 3 mean the same thing in both reports.
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_cidadeContratada {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }
}
