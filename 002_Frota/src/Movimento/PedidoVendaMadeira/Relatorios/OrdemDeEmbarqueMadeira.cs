/*
 * Ties an embedded report layout to a strongly typed ReportClass. ResourceName and
 * FullResourceName tell the base class which embedded .rpt file to load, and NewGenerator is fixed
 * at true. The setters on these three properties discard what they are given. The section and
 * parameter properties only read the loaded definition by position, so their meaning depends on
 * the order of sections and parameter fields inside the .rpt file. If that layout is reordered, a
 * getter silently returns a different section or parameter. An index past the end fails only when
 * the property is read.
 */
namespace Frota.Movimento.PedidoVendaMadeira.Relatorios
{
    public class OrdemDeEmbarqueMadeira : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public OrdemDeEmbarqueMadeira()
        {
        }
	
        /// <summary>
        /// This is the short file name of the layout; FullResourceName below carries the
        /// namespace-qualified form.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "OrdemDeEmbarqueMadeira.rpt";
            }
            set
            {
                // do nothing
            }
        }
	
        /// <summary>
        /// Always true; an assignment through the setter is ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
				
            }
        }
	
        /// <summary>
        /// Must match the manifest name of the embedded .rpt file exactly, or the base class cannot
        /// find the layout to load.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Frota.Movimento.PedidoVendaMadeira.Relatorios.OrdemDeEmbarqueMadeira.rpt";
            }
            set
            {
                // do nothing
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are read by position, so Section1 to Section5 map to indexes 0 to 4 in
                // layout order, not by name.
                return this.ReportDefinition.Sections[0];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Index 1 is the second section in the layout's order.
                return this.ReportDefinition.Sections[1];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // Index 2 is the third section in the layout's order.
                return this.ReportDefinition.Sections[2];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                // Index 3 is the fourth section in the layout's order.
                return this.ReportDefinition.Sections[3];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Index 4 is the last of the five sections exposed here. A layout with fewer
                // sections makes this getter fail when it is read.
                return this.ReportDefinition.Sections[4];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameters are also positional. nomeUsuario, caminhoLogo, enderecoEmpresa,
                // versaoSistema and codiVenda must stay at indexes 0 to 4 in the .rpt file for
                // these names to hold.
                return this.DataDefinition.ParameterFields[0];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                // Index 1 of the layout's parameter fields is exposed as caminhoLogo.
                return this.DataDefinition.ParameterFields[1];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                // Index 2 of the layout's parameter fields is exposed as enderecoEmpresa.
                return this.DataDefinition.ParameterFields[2];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                // Index 3 of the layout's parameter fields is exposed as versaoSistema.
                return this.DataDefinition.ParameterFields[3];
            }
        }
	
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            get
            {
                // Index 4 of the layout's parameter fields is exposed as codiVenda, the last
                // parameter exposed here.
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
