/*
 * Gives typed access to the Dacte.rpt report embedded in this assembly. The report engine loads
 * the layout through the resource-name properties. The section and parameter properties are fixed
 * positional lookups into that layout's ReportDefinition.Sections and
 * DataDefinition.ParameterFields. Every index must match the order stored in the .rpt file, so
 * reordering sections or parameters there changes what each property returns.
 */
namespace Ralritor.Movimento.CTe.Relatorios
{
	public class Dacte : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public Dacte() : base()
		{
		}
		
		/// <summary>
		/// Short resource name of the layout file, and the setter ignores any assignment.
		/// </summary>
		public override string ResourceName
		{
			get { return "Dacte.rpt"; }
			set { /* NOTE : Cannot set ResourceName  on a Strongly Typed Report Document*/ }
		}

		/// <summary>
		/// Always reports true, and assignments are discarded.
		/// </summary>
		public override bool NewGenerator {
		    get { return true; }
		    set { }
		 }
		
		/// <summary>
		/// Full manifest name used to find the embedded layout. It joins the namespace with the
		/// file name, so moving the class or the .rpt to another namespace or folder means updating
		/// this string too.
		/// </summary>
		public override string FullResourceName
		{
			get { return "Ralritor.Movimento.CTe.Relatorios.Dacte.rpt"; }
			set { /* NOTE : Cannot set ResourceName  on a Strongly Typed Report Document*/ }
		}


		/// <summary>
		/// The section properties do not follow index order by name: Section3 is index 0,
		/// PageHeaderSection2 is 1, and Section8 is 2. Always go by the index, not the name.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				// This throws if the loaded layout has fewer sections than the index asks for.
				return base.ReportDefinition.Sections[0];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return base.ReportDefinition.Sections[1];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return base.ReportDefinition.Sections[2];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return base.ReportDefinition.Sections[3];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return base.ReportDefinition.Sections[4];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return base.ReportDefinition.Sections[5];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return base.ReportDefinition.Sections[6];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection3
		{
			get
			{
				// Indexes 7 and 8 are the last two sections used here, both page footers.
				return base.ReportDefinition.Sections[7];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2
		{
			get
			{
				return base.ReportDefinition.Sections[8];
			}
		}
		
		/// <summary>
		/// The five parameter properties map to ParameterFields indexes 0 to 4. Callers set values
		/// through these objects before rendering, so an index that falls out of step with the .rpt
		/// sends a value to the wrong parameter.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
		{
			get
			{
				return base.DataDefinition.ParameterFields[0];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoCodigoBarras
		{
			get
			{
				// Index 1 in the parameter list stored in the layout.
				return base.DataDefinition.ParameterFields[1];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
		{
			get
			{
				return base.DataDefinition.ParameterFields[2];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_imagemQrCode
		{
			get
			{
				// Index 3, just before the final parameter.
				return base.DataDefinition.ParameterFields[3];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_regimeTributarioContribuinte
		{
			get
			{
				// Index 4, the last parameter this class exposes, so the layout must define at
				// least five.
				return base.DataDefinition.ParameterFields[4];
			}
		}
	}
}
