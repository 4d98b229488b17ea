/*
 * Exposes the InventarioFisicoProdutoValidade Crystal Reports layout as a typed ReportClass.
 * ResourceName and FullResourceName identify the embedded .rpt, and every other property is a
 * read-only shortcut into that layout. Each section or parameter property returns the entry at a
 * fixed position in ReportDefinition.Sections or DataDefinition.ParameterFields. The properties
 * therefore stay correct only while the .rpt keeps its fourteen sections and eight parameters in
 * the same order. CachedInventarioFisicoProdutoValidade creates instances of this class.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios {
    
    
    /// <summary>
    /// The constructor does no work of its own. Sections and parameters are reached through
    /// ReportDefinition and DataDefinition inherited from ReportClass.
    /// </summary>
    public class InventarioFisicoProdutoValidade : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public InventarioFisicoProdutoValidade() {
        }
        
        /// <summary>
        /// Short file name of the layout resource. The empty setter discards assignments, so this
        /// name cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "InventarioFisicoProdutoValidade.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always true. Like the other overridden properties here, its setter ignores any value
        /// given.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// The two literals join into the namespace-qualified name ending in
        /// InventarioFisicoProdutoValidade.rpt. The string must stay equal to the embedded
        /// resource's full name, so moving the .rpt or changing its namespace means updating it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.InventarioFisicoProd" +
                    "utoValidade.rpt";
            }
            set {
            }
        }

        #region Campos de Section     
        /// <summary>
        /// Sections are mapped strictly by index, from 0 for Section1 to 13 for Section5, in the
        /// order listed below. Adding, removing or reordering a section in the .rpt shifts every
        /// property that follows it.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// PageHeaderSection2 is at index 2, directly after Section1 and Section2 and before the
        /// first group header.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4 {
            // Group headers open in the order 4, 1, 5, 6 at indexes 3 to 6. The footers at indexes
            // 8 to 11 close them in reverse order, 6, 5, 1, 4, which keeps each group inside the
            // one opened before it.
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection6 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3 {
            // Section3 at index 7 is the only section between the innermost group header (index 6)
            // and its footer (index 8).
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection6 {
            // GroupFooterSection6 at index 8 is the first footer, closing the group opened last at
            // index 6.
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            // GroupFooterSection4 at index 11 closes the outermost group, which was opened first
            // at index 3.
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4 {
            // Section4 and Section5 follow all groups at indexes 12 and 13. Sections must hold at
            // least 14 entries for the Section5 getter to return instead of throwing.
            get {
                return this.ReportDefinition.Sections[12];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[13];
            }
        }
        #endregion

        
        #region Campos e Colunas         
        /// <summary>
        /// Parameters are returned by position, from nomeUsuario at index 0 to imprimeGrade at
        /// index 7. Code that sets a parameter through these properties reaches whichever field
        /// sits at that position in the .rpt.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                // caminhoLogo is at index 1, directly after nomeUsuario.
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                // versaoSistema is at index 3, between enderecoEmpresa and filtroRelatorio.
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio {
            get {
                // filtroRelatorio is at index 4. Inserting a parameter before it in the layout
                // would make this property and every later one point at the wrong field.
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueInicial {
            get {
                // dataEstoqueInicial and dataEstoqueFinal are adjacent at indexes 5 and 6, so
                // swapping them in the .rpt would silently swap what these two properties return.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueFinal {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_imprimeGrade {
            get {
                // imprimeGrade is the last mapped parameter, at index 7.
                // DataDefinition.ParameterFields needs at least eight entries for this getter to
                // succeed.
                return this.DataDefinition.ParameterFields[7];
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
