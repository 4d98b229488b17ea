/*
 * Typed Crystal Reports wrapper for the embedded EspelhoCartaFrete.rpt layout, which
 * ListaCartaFrete fills with a local data source when printing a carta frete. The resource name
 * properties tell the report engine where to load the layout from and ignore assignments. The
 * remaining properties expose the layout's sections and parameter fields by position, so code can
 * reach them without looking them up by name.
 */
namespace Titanium.Movimento.CartaFrete.Relatorios
{
    
    
    /// <summary>
    /// Inherits loading, data binding and export from ReportClass; only the layout location and
    /// typed accessors are defined here.
    /// </summary>
    public class EspelhoCartaFrete : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Nothing to set up; the base class loads the layout through the resource name properties
        /// below.
        /// </summary>
        public EspelhoCartaFrete()
        {
        }
        /// <summary>
        /// Short resource name of the layout; the setter ignores any value, so the report cannot be
        /// pointed at another file.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "EspelhoCartaFrete.rpt";
            }
            set
            {
                // Do nothing. Resource name is fixed.
            }
        }
        /// <summary>
        /// Always reports true; the setter ignores assignments.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing. property is always true and can't change.
            }
        }
        /// <summary>
        /// Must equal the manifest name of the embedded .rpt, which is the namespace plus the file
        /// name. Moving the file or namespace without updating this string stops the layout from
        /// loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Titanium.Movimento.CartaFrete.Relatorios.EspelhoCartaFrete.rpt";
            }
            set
            {
                // Do nothing. Resource name is fixed.
            }
        }
        
        /// <summary>
        /// Section accessors map by index: Section1 is Sections[0], on through Section5 as
        /// Sections[4], following the layout's section order. Adding or reordering sections in the
        /// .rpt shifts what each one returns. The attributes hide them from the property grid and
        /// from designer serialization.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameter accessors also go by position, 0 to 5 in ParameterFields. Their names mirror
        /// the layout's parameter order, and nothing checks that the field at each index has that
        /// name.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// Position 4 in ParameterFields; if the layout's parameter list changes order, this
        /// returns a different field.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        /// <summary>
        /// Last accessor, at position 5. The layout must declare at least six parameters, or
        /// reading this property fails with an index error.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_cidadeUfEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }
}
