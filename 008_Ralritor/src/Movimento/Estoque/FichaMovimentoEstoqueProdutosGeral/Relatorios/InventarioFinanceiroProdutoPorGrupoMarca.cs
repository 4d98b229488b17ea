/*
 * Strongly typed wrapper over the embedded InventarioFinanceiroProdutoPorGrupoMarca.rpt layout,
 * which the cached wrapper builds and hands out through CreateReport. The resource name properties
 * tell the Crystal Reports engine which embedded file to load. The section and parameter
 * properties then read ReportDefinition.Sections and DataDefinition.ParameterFields by fixed
 * position. Because every accessor uses a hard-coded index, they stay correct only while the .rpt
 * keeps the same order of sections (at least sixteen) and parameters (at least ten).
 */
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Enterprise;
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
	public class InventarioFinanceiroProdutoPorGrupoMarca : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public InventarioFinanceiroProdutoPorGrupoMarca()
		{
		}
		/// <summary>
		/// Short name of the embedded .rpt; the setter ignores writes, so the report always names
		/// this file.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "InventarioFinanceiroProdutoPorGrupoMarca.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Fixed to true, and writes are ignored.
		/// </summary>
		public override bool NewGenerator 
		{ 
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Namespace-qualified manifest resource name, which must match the assembly's embedded
		/// resource path, so moving the .rpt to another folder or namespace means changing this
		/// string too.
		/// </summary>
		public override string FullResourceName 
		{ 
			get
			{
				return "Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.InventarioFinanceiroProdutoPorGrupoMarca.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Index 0 of the section collection; these accessors do no lookup by name, so reordering
		/// sections in the .rpt silently points each property at a different band.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		/// <summary>
		/// The numbers in the group header names do not follow position: GroupHeaderSection4 is
		/// index 3, ahead of GroupHeaderSection1 to 3 at indexes 4 to 6, and GroupHeaderSection5
		/// comes last at index 7.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		/// <summary>
		/// Index 8 sits between the last group header and the first group footer.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
		/// <summary>
		/// Footers run from index 9 to 13 in the name order 5, 3, 2, 1, 4, so pick a footer by its
		/// property and not by the number in its name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[11];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[12];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
		{
			get
			{
				return ReportDefinition.Sections[13];
			}
		}
		
		/// <summary>
		/// Indexes 14 and 15 are the final two sections used, so the collection must hold at least
		/// sixteen entries for Section5 to resolve.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[14];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[15];
			}
		}
		
		/// <summary>
		/// Parameter accessors read DataDefinition.ParameterFields by position 0 to 9, so code
		/// setting nomeUsuario through this property depends on it being the first parameter
		/// defined in the .rpt.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		
		/// <summary>
		/// precoCalculo, imprimeGrade, percentualCMV, valorTotalCMV and valorFinalEstoque hold
		/// indexes 5 to 9 in that order, so adding a parameter ahead of them in the .rpt shifts all
		/// five.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_precoCalculo
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_imprimeGrade
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
		
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_percentualCMV
		{
			get
			{
				return DataDefinition.ParameterFields[7];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_valorTotalCMV
		{
			get
			{
				return DataDefinition.ParameterFields[8];
			}
		}
		
		/// <summary>
		/// Index 9 is the highest used, so the report must define at least ten parameters for this
		/// getter to resolve.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_valorFinalEstoque
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
	}
}
