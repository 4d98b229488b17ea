/*
 * Strongly typed wrapper around DecimoTerceiroFichaFuncionario.rpt, built on Crystal's ReportClass
 * and created by CachedDecimoTerceiroFichaFuncionario. The name properties point the base class at
 * the embedded report, and the other properties return sections and parameter fields by fixed
 * index. Its layout is smaller than the other two reports: seven sections with a single pair of
 * group header and footer.
 */
namespace Cash.FolhaPagamento.DecimoTerceiro.Relatorios
{    
    
    /// <summary>
    /// As a ReportClass, an instance is also the ReportDocument that the cached wrapper's
    /// CreateReport returns.
    /// </summary>
    public class DecimoTerceiroFichaFuncionario : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    
        public DecimoTerceiroFichaFuncionario()
        {
        }
        
        /// <summary>
        /// The setter is empty, so the name always reads DecimoTerceiroFichaFuncionario.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "DecimoTerceiroFichaFuncionario.rpt";
            }
            set
            {
            }
        }
        /// <summary>
        /// Always true; assignments are discarded.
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
        /// Must equal the namespace plus the file name under which the .rpt is embedded. Moving the
        /// report to another folder or namespace requires changing this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Cash.FolhaPagamento.DecimoTerceiro.Relatorios.DecimoTerceiroFichaFuncionario.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Sections are read by position in ReportDefinition.Sections: Section1 is 0 and Section2
        /// is 1, ahead of the single group header.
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
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// GroupHeaderSection1 at index 2 and GroupFooterSection1 at index 4 enclose Section3 at
        /// index 3.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Section4 and Section5 close the list at indices 5 and 6; no accessor reads past index 6.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Parameters are read by positions 0 to 4 in DataDefinition.ParameterFields, in the same
        /// order as in the other two reports. Reordering parameters in the .rpt shifts which field
        /// each accessor returns.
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
        /// The property has no setter, so any change goes through the returned IParameterField
        /// object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
        /// filtroRelatorio at index 4 is the last parameter exposed; a parameter added to the .rpt
        /// after it has no accessor here.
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
