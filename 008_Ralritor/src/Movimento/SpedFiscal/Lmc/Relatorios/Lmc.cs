/*
 * Typed wrapper for the Lmc.rpt report, built on ReportClass in the same way as
 * AberturaEncerramentoLmc. It pins the embedded resource name and exposes five sections and four
 * parameter fields by position: logo path, company address, system version and starting page
 * number.
 */
namespace Ralritor.Movimento.SpedFiscal.Lmc.Relatorios {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    public class Lmc : ReportClass {
        
        public Lmc() {
        }
        
        public override string ResourceName {
            get {
                return "Lmc.rpt";
            }
            // Ignores assignments, which keeps the wrapper tied to Lmc.rpt.
            set {
                // Prevent changing the resource name
            }
        }
        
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
                // Namespace plus ResourceName; keep it in step with that property and with the
                // embedded file.
                return "Ralritor.Movimento.SpedFiscal.Lmc.Relatorios.Lmc.rpt";
            }
            set {
                // Do nothing because the property must be read/write
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                // Section1 to Section5 map to indexes 0 to 4 in order. Unlike
                // AberturaEncerramentoLmc, this report has no separately named footer section.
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
        public Section Section5 {
            get {
                // Section5 is index 4 here but index 5 in AberturaEncerramentoLmc, so the same
                // property name reaches different positions in the two reports.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo {
            get {
                // caminhoLogo is index 0 here, while AberturaEncerramentoLmc holds it at index 1.
                // Each report's parameter order comes from its own .rpt.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema {
            get {
                // versaoSistema is index 2 here but index 3 in AberturaEncerramentoLmc.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_numeroPaginaInicial {
            get {
                // numeroPaginaInicial (index 3) is the highest parameter index this wrapper reads.
                // The page parameter of AberturaEncerramentoLmc is instead numeroPaginaFinal, at
                // index 14.
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }
}
