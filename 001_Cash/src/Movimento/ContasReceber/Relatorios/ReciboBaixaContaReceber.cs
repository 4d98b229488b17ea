/*
 * Typed wrapper around the Crystal Reports definition embedded as ReciboBaixaContaReceber.rpt.
 * ReportClass locates the report through ResourceName and FullResourceName. The Section and
 * Parameter properties give positional access to its five sections and six parameter fields, so
 * they stay correct only while the .rpt keeps that layout.
 */
namespace Cash.Movimento.ContasReceber.Relatorios
{
    /// <summary>
    /// Every overridden property setter here ignores its value. The resource names and NewGenerator
    /// therefore always return the constants written below.
    /// </summary>
    public class ReciboBaixaContaReceber : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public ReciboBaixaContaReceber()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Short name of the .rpt resource. It must match the embedded file's name.
                return "ReciboBaixaContaReceber.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Fixed at true. Assignments are discarded.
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
                // Namespace-qualified resource name. It must equal the manifest name of the
                // embedded .rpt, so moving or renaming that file means changing this string.
                return "Cash.Movimento.ContasReceber.Relatorios.ReciboBaixaContaReceber.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections are fetched by position: Section1 through Section5 are indexes 0 to 4 of
        /// ReportDefinition.Sections. Adding, removing or reordering sections in the .rpt changes
        /// what each property returns.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Index 1 of ReportDefinition.Sections.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Index 3 of ReportDefinition.Sections.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Index 4, the last section these properties expose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are also positional, indexes 0 to 5 of DataDefinition.ParameterFields. Each
        /// property's name holds only while the .rpt lists nomeUsuario, caminhoLogo, codiEmpresa,
        /// enderecoEmpresa, versaoSistema and filtroRelatorio in that order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Index 1 of DataDefinition.ParameterFields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Index 2 of DataDefinition.ParameterFields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Index 3 of DataDefinition.ParameterFields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Index 4 of DataDefinition.ParameterFields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Index 5, the last parameter field these properties expose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }
}
