/*
 * Typed Crystal Reports class for the ContatosSintetico.rpt report embedded in the assembly. It
 * names the resource the engine loads and gives named access to the report's five sections and
 * four parameter fields. Every accessor reads by position, so the report layout must keep that
 * order. All setters are empty, so assigned values are ignored.
 */
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Titanium.Cadastro.Agenda.Relatorios
{
    public class ContatosSintetico : ReportClass
    {
		public ContatosSintetico() {}
		/// <summary>
		/// The short file name; FullResourceName below adds the namespace path, which is how the
		/// embedded resource is named. Renaming the file or moving the class means keeping both
		/// strings in step.
		/// </summary>
		public override string ResourceName
		{
			get { return "ContatosSintetico.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true;  }
			set { }
		}

        public override string FullResourceName
        {
            get { return "Titanium.Cadastro.Agenda.Relatorios.ContatosSintetico.rpt"; }
            set { }
        }
		
		/// <summary>
		/// Section1 to Section5 map to indexes 0 to 4 of the loaded definition's sections.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return ReportDefinition.Sections[0]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2 { get { return ReportDefinition.Sections[1]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return ReportDefinition.Sections[2]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return ReportDefinition.Sections[3]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return ReportDefinition.Sections[4]; } }

		/// <summary>
		/// Parameters are positional: index 0 is nomeUsuario, 1 caminhoLogo, 2 codiEmpresa and 3
		/// enderecoEmpresa. Reordering the parameters in the .rpt would make these names return the
		/// wrong fields.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario { get { return this.DataDefinition.ParameterFields[0]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo { get { return this.DataDefinition.ParameterFields[1]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_codiEmpresa { get { return this.DataDefinition.ParameterFields[2]; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa { get { return this.DataDefinition.ParameterFields[3]; } }
    }
}
