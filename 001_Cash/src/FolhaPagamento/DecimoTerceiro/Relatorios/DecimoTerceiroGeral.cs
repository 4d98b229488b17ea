/*
 * Strongly typed wrapper around DecimoTerceiroGeral.rpt on top of Crystal's ReportClass,
 * instantiated by CachedDecimoTerceiroGeral.CreateReport. ResourceName and FullResourceName tell
 * the base class which embedded report to load. The remaining properties return sections and
 * parameter fields at hard-coded positions. Ten section accessors cover indices 0 to 9 and five
 * parameter accessors cover 0 to 4, so the accessors depend on the .rpt keeping that order.
 */
namespace Cash.FolhaPagamento.DecimoTerceiro.Relatorios
{    
    
    /// <summary>
    /// A ReportClass is a ReportDocument, which lets the cached wrapper return an instance through
    /// its ReportDocument-typed CreateReport.
    /// </summary>
    public class DecimoTerceiroGeral : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    
        public DecimoTerceiroGeral()
        {
        }
        /// <summary>
        /// Holds the file name only; with an empty setter it always reads DecimoTerceiroGeral.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "DecimoTerceiroGeral.rpt";
            }
            set
            {
            }
        }
        /// <summary>
        /// Returns true regardless of any assignment.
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
        /// Fully qualified resource name. It must stay in step with the namespace and file name of
        /// the embedded .rpt, or this name no longer refers to it.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Cash.FolhaPagamento.DecimoTerceiro.Relatorios.DecimoTerceiroGeral.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Section1 and Section2 are indices 0 and 1 of ReportDefinition.Sections, read each time
        /// the property is accessed.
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
        /// PageHeaderSection3 is index 2 and PageHeaderSection2 is index 3, so the digit in the
        /// name is not the position.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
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
        /// Two group headers, 1 then 3, sit at indices 4 and 5. Unlike
        /// DecimoTerceiroCentroDeCustos, this report has no GroupHeaderSection2 or
        /// GroupHeaderSection4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Section3 at index 6 sits between the group headers and GroupFooterSection1 at index 7,
        /// the only group footer accessor here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Section4 and Section5 end the list at indices 8 and 9.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// Parameter accessors use DataDefinition.ParameterFields positions 0 to 4, with the same
        /// names and order as the other two reports, so the same code can fill each report's
        /// parameters.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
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
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// The property has no setter, so values go through the returned IParameterField.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// filtroRelatorio is position 4, the last one exposed. Inserting a parameter ahead of it
        /// in the .rpt would make this accessor return a different field.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
