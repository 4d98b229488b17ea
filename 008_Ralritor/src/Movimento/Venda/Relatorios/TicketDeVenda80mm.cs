/*
 * Strongly typed Crystal Reports class for the 80 mm sale ticket. It points the engine at the
 * embedded TicketDeVenda80mm.rpt resource and exposes each report section and parameter field by
 * its fixed position. Sections are read by index from ReportDefinition.Sections (0 to 20) and
 * parameters from DataDefinition.ParameterFields (0 to 11). Each property therefore stays correct
 * only while the .rpt keeps that order and count. Reordering sections or parameters in the report
 * designer would make these properties return different items, with no compile-time error.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Ralritor.Movimento.Venda.Relatorios
{
    public class TicketDeVenda80mm : ReportClass
    {
        public TicketDeVenda80mm()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Short resource name of the report file. Writes are ignored, so this value cannot
                // be changed at run time.
                return "TicketDeVenda80mm.rpt";
            }
            set
            {
                // Do nothing 
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Always reports true, and assignments are discarded like the other overridden
                // properties here.
                return true;
            }
            set
            {
                // Do nothing 
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Namespace plus file name, which is how an embedded resource in this folder is
                // named in the assembly manifest. Moving the .rpt file or renaming the namespace
                // requires changing this string to match.
                return "Ralritor.Movimento.Venda.Relatorios.TicketDeVenda80mm.rpt";
            }
            set
            {
                // Do nothing 
            }
        }

        /// <summary>
        /// First section, index 0. These accessors carry Browsable(false) and Hidden serialization,
        /// so the property grid does not show them and the designer does not write them to
        /// generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }


        /// <summary>
        /// Index 1. The number in the name does not follow position: ReportHeaderSection2 comes
        /// right after Section1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }


        /// <summary>
        /// Index 2. The plain SectionN names are spread through the list at 0, 2, 10, 11 and 20,
        /// not grouped together.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }


        /// <summary>
        /// Index 3, the first of the seven page header sections, which run from index 3 to 9.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }


        /// <summary>
        /// Index 4. The page header names run 1, 4, 7, 6, 5, 2, 3 across indices 3 to 9, so read
        /// the index, not the name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }


        /// <summary>
        /// Index 5. PageHeaderSection7 sits before PageHeaderSection6 in the collection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }


        /// <summary>
        /// Index 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection6
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }


        /// <summary>
        /// Index 7.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection5
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }


        /// <summary>
        /// Index 8. PageHeaderSection2 is second to last among the page headers, not second.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }


        /// <summary>
        /// Index 9, the last page header section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }


        /// <summary>
        /// Index 10, the first section after the page header group.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }


        /// <summary>
        /// Index 11.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[11];
            }
        }


        /// <summary>
        /// Index 12, the first of the eight report footer sections, which run from index 12 to 19
        /// in name order 3, 2, 6, 4, 9, 5, 7, 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[12];
            }
        }


        /// <summary>
        /// Index 13.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[13];
            }
        }


        /// <summary>
        /// Index 14.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6
        {
            get
            {
                return this.ReportDefinition.Sections[14];
            }
        }


        /// <summary>
        /// Index 15.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection4
        {
            get
            {
                return this.ReportDefinition.Sections[15];
            }
        }


        /// <summary>
        /// Index 16. ReportFooterSection9 is fifth among the footers, not last.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection9
        {
            get
            {
                return this.ReportDefinition.Sections[16];
            }
        }


        /// <summary>
        /// Index 17.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5
        {
            get
            {
                return this.ReportDefinition.Sections[17];
            }
        }


        /// <summary>
        /// Index 18.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection7
        {
            get
            {
                return this.ReportDefinition.Sections[18];
            }
        }


        /// <summary>
        /// Index 19, the last report footer section.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection8
        {
            get
            {
                return this.ReportDefinition.Sections[19];
            }
        }


        /// <summary>
        /// Index 20, the final section. The report must have at least 21 sections for every
        /// accessor above to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[20];
            }
        }


        /// <summary>
        /// Parameter at index 0 of DataDefinition.ParameterFields. The twelve parameter accessors
        /// use indices 0 to 11 in the order they are declared here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Parameter index 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Parameter index 2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Parameter index 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Parameter index 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_codiVenda
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Parameter index 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_msgRodape
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Parameter index 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_UtilizaCouvert
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        /// <summary>
        /// Parameter index 7.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_UtilizaTaxaServico
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Parameter index 8.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_msgEconomizou
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Parameter index 9.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_atividadeEmplacametoVeiculos
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// Parameter index 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_imprimeConfissaoDeDivida
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        /// <summary>
        /// Parameter index 11, the last parameter. It is only correct while the .rpt defines its
        /// parameters in this same order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_imprimeAssinatura
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
