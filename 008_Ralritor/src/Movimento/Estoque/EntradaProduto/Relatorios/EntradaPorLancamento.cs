/*
 * Wraps the embedded report EntradaPorLancamento.rpt in a typed ReportClass and gives named access
 * to its sections and parameters. ReportClass uses ResourceName and FullResourceName to find the
 * .rpt among the assembly's manifest resources. The full name has to equal this namespace plus the
 * file name, or the report cannot be found. Each section and parameter property reads its
 * collection by a fixed position, so the names only stay right while the order inside the .rpt is
 * unchanged. Reordering, adding or removing sections or parameters in the designer shifts every
 * later index. The setters do nothing, so these values cannot be changed at run time.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.Estoque.EntradaProduto.Relatorios
{
    /// <summary>
    /// Summary description for EntradaPorLancamento.
    /// </summary>
    public class EntradaPorLancamento : ReportClass
    {
        public EntradaPorLancamento() : base()
        {
        }

        public override string ResourceName
        {
            // Short resource name; assigning a different value has no effect because the setter is
            // empty.
            get { return "EntradaPorLancamento.rpt"; }
            set
            {
                // do nothing
            }
        }

        public override Boolean NewGenerator
        {
            get
            {
                // Always true; the empty setter means a caller cannot switch it off.
                return true;
            }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            // Namespace plus file name of the embedded .rpt; renaming the namespace or the file
            // breaks the resource lookup.
            get { return "Ralritor.Movimento.Estoque.EntradaProduto.Relatorios.EntradaPorLancamento.rpt"; }
            set
            {
                // do nothing
            }
        }

        #region Section Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Index 0 is the first section in the report layout; names and positions are linked
            // only by this fixed index.
            get { return ReportDefinition.Sections[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            // PageHeaderSection2 sits at index 2, before PageHeaderSection1 at 3, because the
            // index follows layout position and not the number in the name.
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            // The group header at index 4 comes before the section at 5, which falls between this
            // header and its footer at 6.
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Last section at index 8, so the report has nine sections, indexed 0 to 8.
            get { return ReportDefinition.Sections[8]; }
        }

        #endregion


        #region Parameter Fields Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeUsuario
        {
            // Parameters are read by position in DataDefinition.ParameterFields; here the user
            // name parameter is at index 0.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_caminhoLogo
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_enderecoEmpresa
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_versaoSistema
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_imprimirItens
        {
            // Index 4 here holds imprimirItens, while the same index in EntradaPorProduto holds
            // filtroRelatorio, so the two reports' parameter indexes cannot be swapped.
            get { return DataDefinition.ParameterFields[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_filtroRelatorio
        {
            // filtroRelatorio is the sixth parameter, at index 5, the last one this class exposes.
            get { return DataDefinition.ParameterFields[5]; }
        }

        #endregion

    }
}
