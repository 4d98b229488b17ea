/*
 * Typed wrapper for the Damdfe.rpt Crystal Reports layout embedded in the assembly. The resource
 * properties tell the engine which embedded layout to load, and their setters discard any value,
 * so these names cannot be changed at run time. The Section and Parameter properties read the
 * loaded definition by position, not by name, and the section names do not follow that order:
 * Section3 is index 0, while Section1 is index 1. GeradorDamdfe sets the barcode path, QR image
 * path, status and contingency parameters by name.
 */
namespace Ralritor.Movimento.MDFe.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    public class Damdfe : ReportClass
    {
        
        public Damdfe()
        {
        }
        
        /// <summary>
        /// Both resource names are constants, so renaming the .rpt file or moving its namespace
        /// means changing them together.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "Damdfe.rpt";
            }
            set
            {
                // Por alguma razão, o Sistema Crystal Reports tenta definir o nome do recurso posteriormente,
                // portanto, nos permita definir este método como vazio
            }
        }
        
        /// <summary>
        /// Always true; assignments are discarded like the resource name setters.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Por alguma razão, o Sistema Crystal Reports tenta definir o nome do recurso posteriormente,
                // portanto, nos permita definir este método como vazio
            }
        }
        
        /// <summary>
        /// Namespace plus file name, the form an embedded resource in this folder takes in the
        /// assembly manifest.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Ralritor.Movimento.MDFe.Relatorios.Damdfe.rpt";
            }
            set
            {
                // Por alguma razão, o Sistema Crystal Reports tenta definir o nome do recurso posteriormente,
                // portanto, nos permita definir este método como vazio
            }
        }

        /// <summary>
        /// The section accessors index ReportDefinition.Sections 0 through 6. Adding, removing or
        /// reordering sections in the layout shifts which section each one returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section9
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// The parameter accessors index ParameterFields 0 through 5 in the layout's order. The
        /// names GeradorDamdfe uses (caminhoCodigoBarras, situacaoMDFe, imagemQrCode,
        /// emitidoEmContingencia) sit at positions 1, 3, 4 and 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoCodigoBarras
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_situacaoMDFe
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_imagemQrCode
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_emitidoEmContingencia
        {
            // GeradorDamdfe passes a boolean here, true when ide_tpEmis is "2".
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }
}
