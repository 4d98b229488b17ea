namespace Ralritor.Movimento.CTe.Relatorios {
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    /// <summary>
    /// Summary description for DacceCTe.
    /// </summary>
    public class DacceCTe : ReportClass {
        
        public DacceCTe() {
        }
        
        public override string ResourceName {
            get {
                // The short resource name must match the .rpt embedded next to this class.
                return "DacceCTe.rpt";
            }
            set {
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// The full name is namespace plus file name; moving the class or the .rpt without updating
        /// this breaks loading.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Ralritor.Movimento.CTe.Relatorios.DacceCTe.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Obtains the definition of the Report section Section3.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // Each section property is tied to a fixed index in ReportDefinition.Sections, so
                // adding, removing or reordering sections in the .rpt silently changes which
                // section every property returns.
                return ((ReportDocument)this).ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section Section1.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section PageHeaderSection1.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section PageHeaderSection2.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section GroupHeaderSection1.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section Section7.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section GroupFooterSection1.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section Section4.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Obtains the definition of the Report section Section2.
        /// </summary>
        /// <value>Definition of the section.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return ((ReportDocument)this).ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Gets the data definition for parameter field Parameter_caminhoLogo.
        /// </summary>
        /// <value>Data definition for the parameter field.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo {
            get {
                // Parameters are likewise read by index: 0 is caminhoLogo, 1 caminhoCodigoBarras,
                // 2 versaoSistema. Reordering them in the report moves values to the wrong
                // parameter with no error.
                return ((ReportDocument)this).DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Gets the data definition for parameter field Parameter_caminhoCodigoBarras.
        /// </summary>
        /// <value>Data definition for the parameter field.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoCodigoBarras {
            get {
                return ((ReportDocument)this).DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Gets the data definition for parameter field Parameter_versaoSistema.
        /// </summary>
        /// <value>Data definition for the parameter field.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema {
            get {
                return ((ReportDocument)this).DataDefinition.ParameterFields[2];
            }
        }
    }
}
