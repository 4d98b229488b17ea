/*
 * Exposes the EstoqueFisicoPorCodigoBarras.rpt layout as a typed Crystal Reports ReportClass,
 * which the cached wrapper creates. The base class loads the layout from the embedded resource
 * named by FullResourceName. The properties below hand out its sections and parameter fields by
 * position. Because every lookup is by index, the order of sections and parameters in the .rpt
 * must match the indices here; moving one in the designer silently changes what each property
 * returns.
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
	/// Adds only the resource names and typed accessors; the loading and rendering come from
	/// ReportClass.
	/// </summary>
	public class EstoqueFisicoPorCodigoBarras : ReportClass
	{
		public EstoqueFisicoPorCodigoBarras()
		{
		}

		public override string ResourceName
		{
			// Short file name of the layout; the empty setter leaves it fixed.
			get { return "EstoqueFisicoPorCodigoBarras.rpt"; }
			set {  }
		}

		public override bool NewGenerator
		{
			// Fixed at true, since the empty setter ignores any assignment.
			get{return true;}
			set{  }
		}

		public override string FullResourceName
		{
			// Must equal the namespace plus the .rpt file name for the embedded resource to be
			// found. If the namespace or the file is renamed without this string, the layout is no
			// longer found under this name.
			get { return "Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios.EstoqueFisicoPorCodigoBarras.rpt"; }
			set {  }
		}
        /// <summary>
        /// Section1
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // The property name plays no part in the lookup; only position 0 in
                // ReportDefinition.Sections does.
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
                // Position 1; each accessor reads the collection on every call and keeps no copy
                // of the section.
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
                // Names are not in numeric order: PageHeaderSection2 sits at 2, between Section2
                // and Section3.
                return this.ReportDefinition.Sections[2];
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
                // The group header at 3 and GroupFooterSection5 at 5 bracket Section3 at 4. Adding
                // a group in the designer pushes Section3 and every later section to higher
                // indices.
                return this.ReportDefinition.Sections[3];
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
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// GroupFooterSection5
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[6];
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
                // Index 7 is the last section accessor, so the layout is expected to have eight
                // sections, 0 through 7.
                return this.ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Parameter_nomeUsuario
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameter fields are positional too: position 0 is returned whatever name the
                // field has in the report. The Parameter_ names hold only while the .rpt keeps
                // this order.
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueInicial
        {
            get
            {
                // Positions 5 and 6 are adjacent; swapping the two fields in the .rpt would swap
                // what Parameter_dataEstoqueInicial and Parameter_dataEstoqueFinal return.
                return this.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Parameter_dataEstoqueFinal
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_imprimeGrade
        {
            get
            {
                // Position 7 is the last of the eight parameter accessors, 0 through 7.
                return this.DataDefinition.ParameterFields[7];
            }
        }
    }
}
