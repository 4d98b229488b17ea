/*
 * Typed Crystal Reports class for the operational-account plan report: it names the embedded .rpt
 * resource through fixed, read-only overrides and gives named access, by position, to six report
 * sections and four parameter fields of the loaded definition.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Titanium.Cadastro.ContaOperacional.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    public class RelatorioPlanoContaOperacional : ReportClass
    {
        
        public RelatorioPlanoContaOperacional()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // Bare file name of the report; FullResourceName repeats it qualified by this
                // namespace, and both stay constant whatever is assigned.
                return "RelatorioPlanoContaOperacional.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                // Fixed at true; the empty setter drops assignments, as with the other overrides
                // here.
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
                return "Titanium.Cadastro.ContaOperacional.Relatorios.RelatorioPlanoContaOperacional.rpt";
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are read by index, so Section1 through Section5 and PageHeaderSection2
                // map to positions 0 to 5 of the loaded definition; reordering sections in the
                // .rpt changes what each property returns.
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
                // The page header sits at index 2, between Section2 and Section3, so the numbers
                // in the names do not match the indexes.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Index 5 is the last section this class exposes.
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameters are also fetched by position: nomeUsuario 0, caminhoLogo 1,
                // enderecoEmpresa 2, versaoSistema 3; a value set through these properties lands
                // on whichever field holds that index.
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
                // Index 3 is the last parameter exposed; the report's parameter list must keep
                // this order for the names to stay correct.
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }
}
