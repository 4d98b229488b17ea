/*
 * Wraps the embedded report EntradaPorProduto.rpt in a typed ReportClass and gives named access to
 * its sections and parameters. ReportClass uses ResourceName and FullResourceName to find the .rpt
 * among the assembly's manifest resources. The full name must match this namespace plus the file
 * name. Section and parameter properties read their collections by fixed position, so they are
 * only correct while the order inside the .rpt is kept. This report has two group levels and ten
 * sections, against nine in EntradaPorLancamento. Its indexes therefore differ from that report's
 * even where the property names are the same. The setters do nothing.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.Estoque.EntradaProduto.Relatorios
{
    /// <summary>
    /// Summary description for EntradaPorProduto.
    /// </summary>
    public class EntradaPorProduto : ReportClass
    {
        public EntradaPorProduto() : base()
        {
        }

        public override string ResourceName
        {
            // Short resource name; the empty setter ignores any assignment.
            get { return "EntradaPorProduto.rpt"; }
            set
            {
                // do nothing
            }
        }

        public override Boolean NewGenerator
        {
            get
            {
                // Always true; the setter cannot change it.
                return true;
            }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            // Must equal namespace plus .rpt file name; if either is renamed, the embedded report
            // is no longer found.
            get { return "Ralritor.Movimento.Estoque.EntradaProduto.Relatorios.EntradaPorProduto.rpt"; }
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
            // Index 0 is the first section of the layout; each property depends on its index only,
            // not on its name.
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
            // Only one page header is exposed here, at index 2, while EntradaPorLancamento has two
            // page headers at 2 and 3.
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            // GroupHeaderSection1 at 3 opens the outer group and GroupHeaderSection2 at 4 opens
            // the inner one, following layout order.
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            // Index 5 lies between the inner group header at 4 and the inner group footer at 6.
            get { return ReportDefinition.Sections[5]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            // GroupFooterSection2 is at 6, before GroupFooterSection1 at 7, because the inner
            // group closes before the outer one in the layout.
            get { return ReportDefinition.Sections[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[8]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Last section at index 9, so the report has ten sections, indexed 0 to 9.
            get { return ReportDefinition.Sections[9]; }
        }

        #endregion


        #region Parameter Fields Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_nomeUsuario
        {
            // Parameters are read by position in DataDefinition.ParameterFields; indexes 0 to 3
            // hold the same names as in EntradaPorLancamento.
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
        public IParameterField Parameter_filtroRelatorio
        {
            // From index 4 on the order differs from EntradaPorLancamento: filtroRelatorio is at 4
            // here but at 5 there.
            get { return DataDefinition.ParameterFields[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_utilizaGrade
        {
            // utilizaGrade is the sixth parameter, at index 5, and only this report exposes it.
            get { return DataDefinition.ParameterFields[5]; }
        }

        #endregion

    }
}
