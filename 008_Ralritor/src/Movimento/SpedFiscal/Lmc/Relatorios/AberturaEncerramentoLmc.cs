/*
 * Typed wrapper for the AberturaEncerramentoLmc.rpt report, built on the Crystal Reports
 * ReportClass. The resource-name properties tell the engine which embedded report to load. The
 * remaining properties give named access to the report's six sections and eighteen parameter
 * fields, each by its position in ReportDefinition.Sections or DataDefinition.ParameterFields.
 * Callers use the Parameter_ properties to supply the user, the company identification, the LMC
 * number, the opening and closing dates, the final page, the distributor, the storage capacity and
 * the product.
 */
namespace Ralritor.Movimento.SpedFiscal.Lmc.Relatorios {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    public class AberturaEncerramentoLmc : ReportClass {
        
        public AberturaEncerramentoLmc() {
        }
        
        /// <summary>
        /// Fixed to the embedded file name; the setter ignores any value, so assignments cannot
        /// point the wrapper at another report.
        /// </summary>
        public override string ResourceName {
            get {
                return "AberturaEncerramentoLmc.rpt";
            }
            set {
                // Prevent changing the resource name
            }
        }
        
        /// <summary>
        /// Always true; the setter discards assignments.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// The full resource name.  It includes the namespace.  For example "Foo.Bar.rpt".
        /// Use this property for referencing the report resource in calls like Assembly.GetManifestResourceStream.
        /// </summary>
        public override string FullResourceName {
            get {
                // Namespace plus ResourceName; both strings must change together if the report
                // file or the namespace is renamed.
                return "Ralritor.Movimento.SpedFiscal.Lmc.Relatorios.AberturaEncerramentoLmc.rpt";
            }
            set {
                // Do nothing because the property must be read/write
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                // Sections are taken by index, so these accessors depend on the section order
                // stored in the .rpt. Reordering sections there shifts which Section each property
                // returns.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1 {
            get {
                // ReportFooterSection1 sits at index 4, between Section4 (index 3) and Section5
                // (index 5), so from this point the SectionN names no longer equal index plus one.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeUsuario {
            get {
                // Parameters are positional as well, running from index 0 (nomeUsuario) to index
                // 17 (nomeProduto). An order that differs from the .rpt would bind each value to
                // the wrong field.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo {
            get {
                // caminhoLogo is index 1 here but index 0 in the Lmc report, so code that fills
                // both reports cannot share indexes.
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa {
            get {
                // The address is split across enderecoEmpresa (2), enderecoBairroEmpresa (6) and
                // cidadeUFEmpresa (7), so its indexes are not consecutive.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_versaoSistema {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_numeroLmc {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeEmpresa {
            get {
                // nomeEmpresa is index 5, after numeroLmc at 4, and not next to the other company
                // fields.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoBairroEmpresa {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_cidadeUFEmpresa {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_cnpjEmpresa {
            get {
                // Indexes 8 to 11 hold the company's registration identifiers and the accountant's
                // CRC.
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_iEEmpresa {
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_registroJuntaComercial {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_contadorCrc {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_dataAbertura {
            get {
                // The opening and closing dates are parameters 12 and 13, and numeroPaginaFinal at
                // 14 carries the last page number.
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_dataEncerramento {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_numeroPaginaFinal {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeDistribuidora {
            get {
                // Indexes 15 to 17 are the last three parameters: distributor name, storage
                // capacity and product name. nomeProduto at 17 is the highest index this wrapper
                // reads.
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_capacidadeArmazenamento {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeProduto {
            get {
                return this.DataDefinition.ParameterFields[17];
            }
        }
    }
}
