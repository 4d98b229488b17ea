/*
 * Typed Crystal Reports class for the embedded report RelatorioConfirmacaoToras.rpt. The
 * resource-name properties return constants, and their setters ignore any value assigned. Every
 * Section property returns ReportDefinition.Sections at a fixed position, 0 through 9. Every
 * Parameter_ property returns DataDefinition.ParameterFields at a fixed position, 0 through 4.
 * These positions must match the order of sections and parameters in the .rpt file: if the layout
 * is reordered, a property returns a different section or parameter. If the file has fewer
 * entries, the index lookup fails.
 */
namespace Dalvatec.Movimento.ConfirmacaoTorasPatio.Relatorios
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class RelatorioConfirmacaoToras : ReportClass
    {
        
        public RelatorioConfirmacaoToras()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // The report file name alone; FullResourceName adds the namespace.
                return "RelatorioConfirmacaoToras.rpt";
            }
            set
            {
                // Method intentionally left empty.
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Method intentionally left empty.
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                // The full manifest name: the namespace followed by the file name returned by
                // ResourceName. It has to match how the .rpt file is embedded in the assembly.
                return "Dalvatec.Movimento.ConfirmacaoTorasPatio.Relatorios.RelatorioConfirmacaoToras.rpt";
            }
            set
            {
                // Method intentionally left empty.
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Index 0 is the first section in the report definition; the properties below
                // continue in order up to index 9.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                // Despite its name, PageHeaderSection2 is the third section in the definition.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                // The group header and footer properties are listed in this order:
                // GroupHeaderSection1 at 3 and GroupHeaderSection3 at 4, then GroupFooterSection3
                // at 6 and GroupFooterSection1 at 7, so the two groups nest.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Index 5 sits between the group headers and footers.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameter fields are read by position and not by name. nomeUsuario is index 0,
                // and the properties below run in order up to tituloFiltroRelatorio at 4.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_tituloFiltroRelatorio
        {
            get
            {
                // The last parameter is at index 4; a sixth parameter added to the .rpt would need
                // a new property at index 5.
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
