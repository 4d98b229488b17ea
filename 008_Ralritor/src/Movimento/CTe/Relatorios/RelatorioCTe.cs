/*
 * Exposes an embedded Crystal Reports layout as a typed class derived from ReportClass. The
 * resource-name overrides fix which embedded .rpt the engine loads. The remaining properties are
 * positional shortcuts into that report's definition: one group reads sections by index, and the
 * other reads parameter fields by index. Callers can fill the parameter fields through these
 * properties, but every index depends on the layout's current order.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.CTe.Relatorios
{
    public class RelatorioCTe : ReportClass
    {
        public RelatorioCTe() { }
        /// <summary>
        /// The getter always returns the same name and the setter discards any value, so callers
        /// cannot point this class at a different report file.
        /// </summary>
        public override string ResourceName { get => "RelatorioCTe.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// This value is the namespace plus the file name, so it must stay in step with the
        /// embedded resource's name if the report is moved or renamed.
        /// </summary>
        public override string FullResourceName { get => "Ralritor.Movimento.CTe.Relatorios.RelatorioCTe.rpt"; set { } }

        /// <summary>
        /// These attributes hide each accessor from the designer's property grid and from
        /// serialized designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 { get { return ReportDefinition.Sections[2]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 { get { return ReportDefinition.Sections[3]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { return ReportDefinition.Sections[4]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 { get { return ReportDefinition.Sections[5]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 { get { return ReportDefinition.Sections[6]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { return ReportDefinition.Sections[7]; } }

        /// <summary>
        /// Parameters are also read by position (0 to 5), so this list must follow the report's
        /// parameter order exactly.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario { get { return DataDefinition.ParameterFields[0]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo { get { return DataDefinition.ParameterFields[1]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa { get { return DataDefinition.ParameterFields[2]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema { get { return DataDefinition.ParameterFields[3]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_filtroRelatorio { get { return DataDefinition.ParameterFields[4]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_entradaOuSaida { get { return DataDefinition.ParameterFields[5]; } }

    }
}
