/*
 * Strongly typed Crystal Reports class for the employee listing report. It names the embedded .rpt
 * resource the engine loads and exposes that report's sections and parameter fields by position.
 * RelatorioWindow creates an instance, binds relatorioFuncionario rows to it through SetDataSource
 * and sets the tituloFiltroRelatorio parameter by name through RelatorioBase rather than through
 * these accessors.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Titanium.Cadastro.Funcionarios.Relatorios
{
    /// <summary>
    /// Summary description for ListagemFuncionarios.
    /// </summary>
    public class ListagemFuncionarios : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty constructor; the layout, fields and parameters all come from the resource named
        /// below.
        /// </summary>
        public ListagemFuncionarios() { }
        public override string ResourceName { get => "ListagemFuncionarios.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// ResourceName and FullResourceName must both match the embedded .rpt, so moving or
        /// renaming the report file or its namespace needs these strings updated too.
        /// </summary>
        public override string FullResourceName { get => "Titanium.Cadastro.Funcionarios.Relatorios.ListagemFuncionarios.rpt"; set { } }
        /// <summary>
        /// The section accessors index ReportDefinition.Sections by position, 0 to 5, so adding or
        /// reordering sections in the .rpt changes which section each property returns. Their names
        /// say nothing about content.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 => ReportDefinition.Sections[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 => ReportDefinition.Sections[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 => ReportDefinition.Sections[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 => ReportDefinition.Sections[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 => ReportDefinition.Sections[4];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 => ReportDefinition.Sections[5];

        /// <summary>
        /// The parameter accessors index DataDefinition.ParameterFields by position, 0 to 5, in the
        /// .rpt's order; the attributes hide them from the property grid and from designer
        /// serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario => DataDefinition.ParameterFields[0];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo => DataDefinition.ParameterFields[1];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_codiEmpresa => DataDefinition.ParameterFields[2];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa => DataDefinition.ParameterFields[3];

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema => DataDefinition.ParameterFields[4];

        /// <summary>
        /// Index 5; the window fills this parameter by its name, so only this accessor would go
        /// stale if the order changed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_tituloFiltroRelatorio => DataDefinition.ParameterFields[5];
    }
}
