/*
 * Typed Crystal Reports class for a receipt report whose layout is the embedded
 * ReciboBaixaContaReceber80mm.rpt resource. The resource properties tell the report engine which
 * embedded file to load. The setters ignore assignments, so these values cannot be changed at run
 * time. The Section and Parameter_ properties give named access to the report definition's
 * sections and parameter fields by fixed position, so they stay correct only while the .rpt keeps
 * the same order and count.
 */
namespace Cash.Movimento.ContasReceber.Relatorios
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    public class ReciboBaixaContaReceber80mm : ReportClass
    {
        public ReciboBaixaContaReceber80mm()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "ReciboBaixaContaReceber80mm.rpt";
            }
            set
            {
                // do nothing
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
                // do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified manifest name; it must match where the .rpt is embedded in the
        /// assembly, or the layout cannot be found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Cash.Movimento.ContasReceber.Relatorios.ReciboBaixaContaReceber80mm.rpt";
            }
            set
            {
                // do nothing
            }
        }
        /// <summary>
        /// Sections are read by position: Section1 is index 0, ReportHeaderSection2 to
        /// ReportHeaderSection6 are indices 1 to 5, and Section2 to Section5 are indices 6 to 9.
        /// Adding or removing a section in the .rpt moves these indices.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection6
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }
        /// <summary>
        /// Parameter fields are also read by position, indices 0 to 5 in the order they are
        /// declared in the .rpt; a value set through the wrong accessor lands in another parameter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_codiEmpresa
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }
        /// <summary>
        /// Last parameter, index 5; the report is expected to declare exactly these six parameters
        /// in this order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }
    }
}
