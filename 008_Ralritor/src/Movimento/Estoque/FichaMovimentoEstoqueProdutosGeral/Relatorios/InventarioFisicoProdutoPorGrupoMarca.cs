/*
 * Presents the InventarioFisicoProdutoPorGrupoMarca.rpt layout as a typed Crystal Reports
 * ReportClass for the cached wrapper to create. The base class loads the layout from
 * FullResourceName, and the properties below return its sections and parameters by index. This
 * layout has sixteen sections, 0 through 15, with five nested groups whose headers and footers
 * mirror each other around Section3. The parameter list uses eight positions. Any reorder or
 * insert in the .rpt shifts which object each property returns, so the indices here must track the
 * layout.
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
	/// Only the resource names and the index-to-property map live here; the rest is ReportClass
	/// behaviour.
	/// </summary>
	public class InventarioFisicoProdutoPorGrupoMarca : ReportClass
	{
		public InventarioFisicoProdutoPorGrupoMarca()
		{
		}

		public override string ResourceName
		{
			// Short resource name; the empty setter keeps it constant.
			get { return "InventarioFisicoProdutoPorGrupoMarca.rpt"; }
			set {  }
		}

		public override bool NewGenerator
		{
			// Constant true; assignments have no effect.
			get{return true;}
			set{  }
		}

		public override string FullResourceName
		{
			// Has to match the namespace and file name of the embedded .rpt, or the layout cannot
			// be found under this name.
			get { return "Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.InventarioFisicoProdutoPorGrupoMarca.rpt"; }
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
                // Position 0, read from ReportDefinition.Sections on every get.
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Section2
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// PageHeaderSection2
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                // PageHeaderSection2 at 2 is the last section before the groups start.
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// GroupHeaderSection4
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
        {
            get
            {
                // Group headers run from 3 to 7 in the order 4, 1, 2, 3, 5, so GroupHeaderSection4
                // is outermost. The numbers in the names do not give the nesting.
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// GroupHeaderSection1
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// GroupHeaderSection2
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// GroupHeaderSection3
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// GroupHeaderSection5
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
        {
            get
            {
                // GroupHeaderSection5 at 7 is innermost and pairs with GroupFooterSection5 at 9,
                // directly around Section3 at 8.
                return this.ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Section3
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // Section3 at 8 sits between the last header at 7 and the first footer at 9.
                // Adding a group in the designer adds a header and a footer, which moves this
                // section and everything after it.
                return this.ReportDefinition.Sections[8];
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
                // Footers run from 9 to 13 in the order 5, 3, 2, 1, 4, the reverse of the headers.
                // GroupHeaderSection4 at 3 therefore pairs with GroupFooterSection4 at 13.
                return this.ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// GroupFooterSection3
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }

        /// <summary>
        /// GroupFooterSection2
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                // GroupFooterSection2 at 11 closes the group opened by GroupHeaderSection2 at 5.
                return this.ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// GroupFooterSection1
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[12];
            }
        }

        /// <summary>
        /// GroupFooterSection4
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
        {
            get
            {
                // GroupFooterSection4 at 13 closes the outermost group, matching
                // GroupHeaderSection4 at 3.
                return this.ReportDefinition.Sections[13];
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
                // Section4 at 14 and Section5 at 15 come after every group footer; 15 is the
                // highest section index used.
                return this.ReportDefinition.Sections[14];
            }
        }

        /// <summary>
        /// Section5
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[15];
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
                // Parameters are looked up by position in DataDefinition.ParameterFields; the
                // property name is not checked against the field's name in the report.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Parameter_caminhoLogo
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                // Position 2; a parameter inserted before it in the .rpt would move this and every
                // later accessor by one.
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Parameter_versaoSistema
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                // Positions 5 and 6 are adjacent, so swapping them in the layout swaps what the
                // two date properties return.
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
                // Index 7 is the last of the eight parameter positions, 0 through 7.
                return this.DataDefinition.ParameterFields[7];
            }
        }
    }
}
