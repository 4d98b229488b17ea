/*
 * Strongly typed Crystal Reports class for a report embedded as EspelhoRomaneioCargaMadeira.rpt.
 * Its name properties return fixed values and ignore assignment, so the report location cannot be
 * changed at run time. The section and parameter accessors store nothing. Each access re-reads the
 * definition from the base ReportDocument and picks an entry by position. These positions, seven
 * sections and five parameters, must follow the order in the .rpt file, so changing that file
 * means updating the indexes here.
 */
#pragma warning disable 1591

namespace Frota.Movimento.RomaneioDeCargaMadeira.Relatorios
{
    
    
    /// <summary>
    /// Represents the strongly typed report class.
    /// </summary>
    /// <remarks>
    /// You should not modify the content of this class. If you need to do so, modify the corresponding report file.
    /// </remarks>
    public class EspelhoRomaneioCargaMadeira : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        /// <summary>
        /// Does nothing itself; everything the report holds comes from the ReportClass base.
        /// </summary>
        public EspelhoRomaneioCargaMadeira()
        {
        }

        /// <summary>
        /// Short file name of the report. The setter discards any value, so reads always return
        /// this name.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "EspelhoRomaneioCargaMadeira.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always returns true; assignments are discarded, as with the name setters.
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
        /// Namespace-qualified name of the embedded resource. It has to match how the .rpt is
        /// embedded in the assembly, so moving or renaming the file or the namespace means updating
        /// this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Frota.Movimento.RomaneioDeCargaMadeira.Relatorios.EspelhoRomaneioCargaMadeira.rpt";
            }
            set
            {
                // do nothing
            }
        }

        #region Section Accessors

        /// <summary>
        /// Sections 1 and 2 are positions 0 and 1. The group sections sit between them and the
        /// later numbered sections.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[0];
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Position 2, the header of the first group, which comes before Section3 at position 3.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[2];        
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Position 4, the footer of that group, with Section3 between it and GroupHeaderSection1.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[4];        
            }
        }

        /// <summary>
        /// Section4 and Section5 take the last two positions, 5 and 6.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[5];
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[6];
            }
        }
        #endregion

        #region Parameter Fields

        /// <summary>
        /// Parameters are read from DataDefinition.ParameterFields by position, from 0 to 4, not by
        /// name; this one is position 0.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                // A fresh lookup on every get, so the returned field reflects the report
                // definition as it is at that moment.
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Position 1.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Position 2.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Position 3.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Position 4, the last of the five parameters exposed here.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            get
            {
                return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[4];
            }
        }
        
        #endregion
    }
}

#pragma warning restore 1591
