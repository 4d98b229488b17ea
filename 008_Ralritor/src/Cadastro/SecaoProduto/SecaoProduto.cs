/*
 * Typed ReportDocument over the embedded SecaoProduto.rpt. The overridden resource names let the
 * Crystal engine locate and load the layout, and the remaining properties hand out its sections
 * and parameter fields by position. CachedSecaoProduto constructs a new instance each time the
 * cache asks for one. Its five sections and seven parameters use the same positions and names as
 * LocalizacaoEstoque, so the two classes expose identical accessors as long as each .rpt keeps
 * that order.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.SecaoProduto
{
    public class SecaoProduto : ReportClass
    {
        public SecaoProduto()
        {
        }

        /// <summary>
        /// File name of the layout resource. Assigning to it has no effect.
        /// </summary>
        public override string ResourceName
        {
            get { return "SecaoProduto.rpt"; }
            set { }
        }

        /// <summary>
        /// Always true, and the empty setter keeps it from being changed.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Has to match the manifest resource name under which SecaoProduto.rpt is embedded, which
        /// is the namespace path plus the file name. If the file moves to another folder or
        /// namespace, this string must change with it.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Ralritor.Cadastro.SecaoProduto.SecaoProduto.rpt"; }
            set { }
        }

        #region Report Sections

        /// <summary>
        /// Section1 through Section5 map to indices 0 through 4 of ReportDefinition.Sections. The
        /// property names carry no meaning beyond that position, and reading past the layout's last
        /// section fails.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get { return this.ReportDefinition.Sections[0]; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

        #endregion

        #region ReportParameters

        /// <summary>
        /// Each parameter property returns the field at a fixed index of
        /// DataDefinition.ParameterFields, from 0 for Parameter_nomeUsuario up to 6 for
        /// Parameter_dataFinal. Nothing compares the property name with the field name, so only the
        /// parameter order in the .rpt keeps them aligned.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiFuncionario
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataInicial
        {
            // The date pair occupies the last two mapped positions. A parameter inserted before
            // them in the layout would shift both, and each of these accessors would then return a
            // different field.
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[5])); }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataFinal
        {
            get { return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[6])); }
        }
        #endregion

    }
}
