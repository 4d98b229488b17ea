/*
 * Gives typed access to the embedded report resource DacceNFe.rpt on top of ReportClass.
 * ResourceName and FullResourceName tell the base class which embedded resource to load. The
 * remaining properties return report sections and parameter fields by fixed index. Those indexes
 * must follow the order stored in the .rpt file: if the report is edited and sections or
 * parameters are reordered, added or removed, these accessors silently return the wrong object.
 * Like the other report members, the setters here ignore what is assigned.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    
    
    /// <summary>
    /// Summary description for DacceNFe.
    /// </summary>
    public class DacceNFe : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public DacceNFe()
        {
        }
        
        /// <summary>
        /// Only the short file name is given here, and the setter is a no-op, so it always reads
        /// DacceNFe.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "DacceNFe.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always reports true, and assignments are ignored.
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
        /// This must equal the manifest name of the embedded .rpt, which is built from the
        /// namespace and file name. Moving or renaming the file or namespace without updating it
        /// stops the report from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.NotaFiscal.Relatorios.DacceNFe.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// The section names don't follow index order. Section3 is index 0, Section1 is 1, Section7
        /// is 2, Section4 is 3 and Section2 is 4.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are taken by position: caminhoLogo is 0, caminhoCodigoBarras is 1 and
        /// versaoSistema is 2.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_caminhoCodigoBarras
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
    }
}
#pragma warning restore 1591
