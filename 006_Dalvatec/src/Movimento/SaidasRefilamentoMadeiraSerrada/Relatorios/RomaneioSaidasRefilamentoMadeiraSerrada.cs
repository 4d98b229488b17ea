/*
 * Strongly typed Crystal Reports class for the romaneio layout, which the engine loads from the
 * embedded resource named in FullResourceName. Its properties expose report sections and parameter
 * fields by fixed position: seven sections at indexes 0 to 6 of ReportDefinition.Sections and five
 * parameters at indexes 0 to 4 of DataDefinition.ParameterFields. Every accessor uses a position
 * rather than a name, so the order inside the .rpt file must match these indexes. Otherwise a
 * property returns a different section or parameter than its name suggests.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios
{
    ///<summary>
    /// Summary description for RomaneioSaidasRefilamentoMadeiraSerrada.
    ///</summary>
    public class RomaneioSaidasRefilamentoMadeiraSerrada : ReportClass
    {
        public RomaneioSaidasRefilamentoMadeiraSerrada() : base()
        {
        }
        
        /// <summary>
        /// File name of the embedded layout, without the namespace.
        /// </summary>
        public override string ResourceName
        {
            get
            { 
                return "RomaneioSaidasRefilamentoMadeiraSerrada.rpt";
            }
            set
            {
                //Do nothing...this is for internal use only
            }
        }
        
        public override bool NewGenerator
        {
            get
            { 
                // Returns true whatever is assigned.
                return true;
            }
            set
            {
                //Do nothing...this is for internal use only
            }
        }
        
        /// <summary>
        /// Namespace-qualified resource name, which must match the name under which the .rpt is
        /// embedded in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios.RomaneioSaidasRefilamentoMadeiraSerrada.rpt";
            }
            set
            {
                //Do nothing...this is for internal use only
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Position 0 of ReportDefinition.Sections, so the lookup depends on order and not
                // on the section's own name.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Position 1 of the section list.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                // Position 2, between Section2 and Section3; a section added or moved earlier in
                // the layout shifts which object this returns.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                // Position 3 of the section list.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                // Position 4, right after Section3.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                // Position 5 of the section list.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Gets a section within the ReportDocument.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Position 6, the last of the seven positions read here.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                // Parameter at position 0, cast from its definition to IParameterField; the name
                // nomeUsuario comes from this property, not from the lookup.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                // Parameter at position 1.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                // Parameter at position 2.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                // Parameter at position 3.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            get
            {
                // Parameter at position 4, the last of the five read here.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]));
            }
        }
    }
}
