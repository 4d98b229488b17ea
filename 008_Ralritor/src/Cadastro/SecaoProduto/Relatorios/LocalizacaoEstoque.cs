/*
 * Binds the embedded LocalizacaoEstoque.rpt layout to a strongly typed ReportDocument. The
 * resource-name overrides tell the Crystal engine which embedded report to load, and the section
 * and parameter properties give positional access into the loaded definition. RelatorioWindow
 * wraps an instance of this class as its only listed report, and CachedLocalizacaoEstoque creates
 * new instances for the report cache. Every accessor reads by index, so the properties stay
 * correct only while the .rpt keeps its sections and parameter fields in the order listed here.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Cadastro.SecaoProduto.Relatorios
{
    public class LocalizacaoEstoque : ReportClass
    {
        public LocalizacaoEstoque()
        {
        }

        /// <summary>
        /// Short file name of the embedded layout. The setter ignores assignments, so the name is
        /// fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "LocalizacaoEstoque.rpt"; }
            set { }
        }

        /// <summary>
        /// Fixed to true, and assignments are discarded like the other overrides here.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Must equal the manifest name of the embedded .rpt, which is the namespace path followed
        /// by the file name. Moving or renaming the file without updating this string leaves the
        /// engine unable to find the layout.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Ralritor.Cadastro.SecaoProduto.Relatorios.LocalizacaoEstoque.rpt"; }
            set { }
        }

        #region Report Sections

        /// <summary>
        /// Sections are fetched by position from ReportDefinition.Sections, so Section1 is index 0
        /// and Section5 is index 4. With a layout of fewer than five sections, the higher accessors
        /// fail when read.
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
        /// Parameter fields are likewise taken by position from DataDefinition.ParameterFields, at
        /// indices 0 to 6 in declaration order, and cast to IParameterField. Nothing checks the
        /// property name against the field's own name, so reordering parameters in the .rpt
        /// silently shifts which field each property returns.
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
            // Positions 5 and 6 hold the two date parameters, the last fields this class maps. Any
            // parameter added after them in the .rpt has no property here.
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
