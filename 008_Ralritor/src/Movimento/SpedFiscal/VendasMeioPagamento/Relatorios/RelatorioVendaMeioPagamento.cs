/*
 * Strongly typed wrapper over an embedded Crystal Reports definition that lists card sales by
 * payment method. The resource-name overrides tell the ReportClass base which embedded .rpt to
 * load. Each Section and Parameter property is a fixed positional lookup into the loaded
 * definition. Those indices only stay correct while the order of sections and parameters in the
 * .rpt matches this class. RelatorioWindow creates one instance, sets a list of VendaCartaoItem as
 * its data source, and sets the filtroRelatorio parameter by name before showing it.
 */
using System.ComponentModel;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento.Relatorios
{
	/// <summary>
	/// Has no state of its own: every member reads from ReportDefinition or DataDefinition, which
	/// the base class fills from the embedded resource.
	/// </summary>
	public class RelatorioVendaMeioPagamento : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RelatorioVendaMeioPagamento()
		{
		}

		public override string ResourceName
		{
			// Short file name of the report definition. FullResourceName below carries the
			// namespace-qualified form.
			get { return "RelatorioVendaMeioPagamento.rpt";}
			set { }
		}

		public override bool NewGenerator
		{
			get {return true;}
			set { }
		}

		public override string FullResourceName
		{
            // Namespace plus file name of the embedded .rpt. It has to match the manifest resource
            // name, so moving or renaming the file or namespace means updating this string.
            get { return "Ralritor.Movimento.SpedFiscal.VendasMeioPagamento.Relatorios.RelatorioVendaMeioPagamento.rpt"; }
			// The setter discards its value, so the resource cannot be redirected at run time. The
			// other overrides behave the same way.
			set { }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Sections are read by position, from 0 to 6. If a section is added, removed or
				// reordered in the .rpt, these properties return the wrong section and no error is
				// raised.
				return this.ReportDefinition.Sections[0];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				// Index 2 is the group header. In this layout it lies between the first two
				// sections and the detail-level Section3.
				return this.ReportDefinition.Sections[2];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
		{
			get
			{
				// Parameters are also read by position, from 0 to 9, in the order the .rpt
				// declares them. Adding a parameter earlier in the .rpt shifts every later
				// property onto the wrong field.
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_codiFuncionario
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_dataInicial
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_dataFinal
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_codiSecaoProduto
		{
			get
			{
				return this.DataDefinition.ParameterFields[7];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_codiProduto
		{
			get
			{
				return this.DataDefinition.ParameterFields[8];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
		{
			get
			{
				// Index 9 holds the period and operator summary text. RelatorioWindow builds that
				// text and sets it through DefineParametro using the name "filtroRelatorio".
				return this.DataDefinition.ParameterFields[9];
			}
		}

	}
}
