/*
 * Typed wrapper around the embedded InventarioFiscalPorCombinacaoTributaria.rpt layout. The
 * resource-name properties tell ReportClass where to load the layout from, and their setters
 * ignore any value. Each Section property returns ReportDefinition.Sections at a fixed position,
 * and each Parameter_ property returns DataDefinition.ParameterFields at a fixed position. All of
 * these rely on the order of sections and parameters in the .rpt, so reordering the layout changes
 * what each property returns. Callers set the name, logo, address, version and filter parameters
 * through these accessors before showing the report.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios
{
    public class InventarioFiscalPorCombinacaoTributaria : ReportClass
    {
        public InventarioFiscalPorCombinacaoTributaria() { }

        public override string ResourceName
        {
            // Short name of the layout file, and the setter is empty. FullResourceName below holds
            // the namespace-qualified name under which the .rpt is embedded in the assembly.
            get { return "InventarioFiscalPorCombinacaoTributaria.rpt"; }
            set { }
        }
        public override bool NewGenerator
        {
            get
            {
                // Fixed at true and cannot be changed, since the setter discards its value.
                return true;
            }
            set { }
        }




        public override string FullResourceName
        {
            // Must match the manifest resource name of the embedded .rpt exactly, meaning
            // namespace plus file name. If the file or namespace is renamed without updating this
            // string, the layout cannot be found.
            get { return "Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios.InventarioFiscalPorCombinacaoTributaria.rpt"; }
            set { }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Positions 0 to 9 follow the section order stored in the .rpt. Going by the names,
            // page headers come first, then group headers, the detail section, and then group and
            // page footers.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            // Group header 1 at position 3 encloses group header 5 at position 4. Their footers
            // close in reverse order at positions 6 and 7, around the detail section at position
            // 5.
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Last of the ten positions. If the layout has fewer sections, the indexer fails at
            // run time, not at compile time.
            get { return ReportDefinition.Sections[9]; }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            // The parameters are fetched by position, not by name, so positions 0 to 4 must match
            // the order in which the .rpt declares nomeUsuario, caminhoLogo, enderecoEmpresa,
            // versaoSistema and filtroRelatorio.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            // The filter text is the last parameter, at position 4. A parameter added to the .rpt
            // ahead of it would shift this index.
            get { return DataDefinition.ParameterFields[4]; }
        }

    }
}
