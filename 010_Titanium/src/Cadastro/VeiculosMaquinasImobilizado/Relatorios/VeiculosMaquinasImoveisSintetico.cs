/*
 * Typed wrapper over the embedded VeiculosMaquinasImoveisSintetico.rpt layout. ResourceName and
 * FullResourceName tell ReportClass which resource to load, and the Section and Parameter
 * properties reach into the loaded definition by position. The setters ignore assignments, so the
 * resource names and NewGenerator stay fixed.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios
{
	public class VeiculosMaquinasImoveisSintetico : ReportClass
	{
		/// <summary>
		/// The constructor does nothing; the layout is found through the resource names below.
		/// </summary>
		public VeiculosMaquinasImoveisSintetico()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "VeiculosMaquinasImoveisSintetico.rpt";
			}
			set
			{
			}
		}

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

		public override string FullResourceName
		{
			get
			{
				// Must match the embedded .rpt's manifest name, namespace plus file name, for
				// ReportClass to locate the layout.
				return "Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios.VeiculosMaquinasImoveisSintetico.rpt";
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section1
		{
			get
			{
				// Sections are taken by index 0 to 5, so each name holds only while the .rpt keeps
				// that order; PageHeaderSection2, for example, is simply index 2.
				return ReportDefinition.Sections[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_nomeUsuario
		{
			get
			{
				// Parameters are positional too, 0 to 5 in the layout's order, with nomeUsuario at
				// 0 and mostrarValorAquisicao at 5. Reordering the fields in the .rpt changes what
				// each property returns without any error.
				return base.DataDefinition.ParameterFields[0];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_caminhoLogo
		{
			get
			{
				return base.DataDefinition.ParameterFields[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_enderecoEmpresa
		{
			get
			{
				return base.DataDefinition.ParameterFields[2];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_versaoSistema
		{
			get
			{
				return base.DataDefinition.ParameterFields[3];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_tituloFiltroRelatorio
		{
			get
			{
				return base.DataDefinition.ParameterFields[4];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_mostrarValorAquisicao
		{
			get
			{
				return base.DataDefinition.ParameterFields[5];
			}
		}
	}
}
