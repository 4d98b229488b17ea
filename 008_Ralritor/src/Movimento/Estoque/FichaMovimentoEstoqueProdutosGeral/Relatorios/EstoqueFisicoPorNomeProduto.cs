/*
 * Gives typed access to the EstoqueFisicoPorNomeProduto.rpt layout through a Crystal Reports
 * ReportClass built by the cached wrapper. The base class finds the layout through
 * FullResourceName. Each property below returns a section or parameter field purely by its index.
 * The eight sections and eight parameters use the same positions as the code-bar report, so a
 * change to the order in the .rpt must be matched here.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
	/// <summary>
	/// All engine work is inherited; this class only names the resource and maps indices to
	/// properties.
	/// </summary>
	public class EstoqueFisicoPorNomeProduto : ReportClass
	{
		public EstoqueFisicoPorNomeProduto()
		{
		}

		public override string ResourceName
		{
			// File name of the embedded layout; assignments are dropped by the empty setter.
			get { return "EstoqueFisicoPorNomeProduto.rpt"; }
			set {  }
		}

		public override bool NewGenerator
		{
			// Always returns true whatever is assigned.
			get{return true;}
			set{  }
		}

		public override string FullResourceName
		{
			// Namespace-qualified resource name; it has to match where the .rpt is embedded or the
			// base class cannot locate the layout under this name.
			get { return "Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.EstoqueFisicoPorNomeProduto.rpt"; }
			set {  }
		}
        /// <summary>
        /// Section1
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Index 0 of ReportDefinition.Sections, looked up fresh on each get.
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Section2
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Position 1, directly after Section1 in the layout.
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// PageHeaderSection2
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                // PageHeaderSection2 takes position 2, so the numbers in the names do not follow
                // the indices.
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// GroupHeaderSection5
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
        {
            get
            {
                // Header at 3, Section3 at 4 and GroupFooterSection5 at 5 form a bracket. A new
                // section inserted before index 7 would make every accessor from that point return
                // its neighbour.
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Section3
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// GroupFooterSection5
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Section4
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                // Section4 at 6 and Section5 at 7 follow the group footer; these two are the last
                // of the eight.
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Section5
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Parameter_nomeUsuario
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameters are read by position from DataDefinition.ParameterFields, not by
                // name; index 0 is returned even if the .rpt renames it.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Parameter_caminhoLogo
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Parameter_enderecoEmpresa
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                // Position 2 of eight; inserting a parameter before it in the .rpt would shift
                // this and every later accessor by one.
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Parameter_versaoSistema
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Parameter_filtroRelatorio
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Parameter_dataEstoqueInicial
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueInicial
        {
            get
            {
                // Positions 5 and 6 form an adjacent pair; reordering them in the layout swaps the
                // two properties' results.
                return this.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Parameter_dataEstoqueFinal
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueFinal
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        /// <summary>
        /// Parameter_imprimeGrade
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_imprimeGrade
        {
            get
            {
                // Index 7 closes the list; the layout must define at least eight parameters for
                // this lookup to reach a field.
                return this.DataDefinition.ParameterFields[7];
            }
        }
    }
}
