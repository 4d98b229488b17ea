/*
 * Strongly typed wrapper around the DecimoTerceiroCentroDeCustos.rpt report definition, built on
 * Crystal's ReportClass. The fixed name properties tell the base class which embedded resource to
 * load. The other properties expose report sections and parameter fields by their position in
 * ReportDefinition.Sections and DataDefinition.ParameterFields. CachedDecimoTerceiroCentroDeCustos
 * creates instances of this class. Every accessor uses a hard-coded index, so each one stays
 * correct only while the section and parameter order in the .rpt matches this list.
 */
namespace Cash.FolhaPagamento.DecimoTerceiro.Relatorios
{    
    
    /// <summary>
    /// Deriving from ReportClass makes an instance a ReportDocument, which is how
    /// CachedDecimoTerceiroCentroDeCustos.CreateReport can return it.
    /// </summary>
    public class DecimoTerceiroCentroDeCustos : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    
        /// <summary>
        /// Nothing is set up here; the definition comes through the resource names below, not from
        /// this constructor.
        /// </summary>
        public DecimoTerceiroCentroDeCustos()
        {
        }
        
        /// <summary>
        /// Bare file name of the report. The setter discards assignments, so this always reads
        /// DecimoTerceiroCentroDeCustos.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "DecimoTerceiroCentroDeCustos.rpt";
            }
            set
            {
            }
        }
        /// <summary>
        /// Fixed at true because the setter is empty; the ReportClass base reads this override.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Namespace-qualified name of the embedded .rpt. It has to match the namespace and file
        /// name under which the report is embedded, so moving or renaming
        /// DecimoTerceiroCentroDeCustos.rpt means updating this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Cash.FolhaPagamento.DecimoTerceiro.Relatorios.DecimoTerceiroCentroDeCustos.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Section accessors index ReportDefinition.Sections directly, from Section1 at position 0
        /// to Section5 at position 13. Fourteen accessors cover positions 0 through 13.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// The number in a section name does not follow its position: PageHeaderSection3 sits at
        /// index 2, before PageHeaderSection2 at index 3.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Group headers run 2, 4, 1, 3 across indices 4 to 7, so GroupHeaderSection1 is the third
        /// group header, at index 6.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Section3, at index 8, sits between the last group header and the first group footer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Footers run 1, 3, 2 over indices 9 to 11, an order different from the headers. Pick
        /// sections by the index read here rather than by matching the digits in their names.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Section4 and Section5 take the last two positions, 12 and 13.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[12];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        /// Parameter accessors read DataDefinition.ParameterFields by positions 0 to 4, with
        /// nomeUsuario at position 0. The same five names sit at the same positions in
        /// DecimoTerceiroGeral and DecimoTerceiroFichaFuncionario, so callers can fill all three
        /// reports alike.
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
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// The property has no setter, so any change goes through the returned IParameterField
        /// object.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// filtroRelatorio is the fifth and last parameter, at index 4. Adding a parameter to the
        /// .rpt ahead of it would make this accessor return a different field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
