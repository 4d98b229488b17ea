/*
 * Binds the report file InventarioFinanceiroDefensivoFertilizante.rpt to a typed ReportClass and
 * exposes its sections and parameter fields as named properties. Each accessor reads by fixed
 * position from ReportDefinition.Sections or DataDefinition.ParameterFields. The names are right
 * only while the order inside the .rpt matches. If a section or parameter is inserted or reordered
 * in the report, every later index shifts and these properties return the wrong item. Six sections
 * and seven parameters are exposed this way.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios {
    public class InventarioFinanceiroDefensivoFertilizante : ReportClass 
    {
		
        public InventarioFinanceiroDefensivoFertilizante() 
        {
        }
		
        /// <summary>
        /// Short file name of the report. The setter ignores assignments, so the name cannot be
        /// redirected at run time.
        /// </summary>
        public override string ResourceName 
        {
            get
            {
                return "InventarioFinanceiroDefensivoFertilizante.rpt";
            }
			set
            {
            }
        }
		
        /// <summary>
        /// Always true, and assignments are ignored.
        /// </summary>
        public override bool NewGenerator 
        {
            get
            {
                return true;
            }
			set
            {
            }
        }
		
        /// <summary>
        /// Namespace-qualified name used to find the .rpt inside the assembly. It must change
        /// whenever the namespace or the file's folder changes, or the lookup no longer finds the
        /// report.
        /// </summary>
        public override string FullResourceName 
        {
            get
            {
                return "Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios.InventarioFinanceiroDefensivoFertilizante.rpt";
            }
			set
            {
            }
        }
		
        /// <summary>
        /// Sections are read by indices 0 to 5. Each getter needs the report to define at least
        /// that many sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
		
        /// <summary>
        /// Sits at index 2 in the section order, between Section2 and Section3, even though its
        /// name breaks the numbering.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
		
        /// <summary>
        /// Parameters are read by position 0 to 6, so each index must stay in step with the
        /// parameter order defined in the .rpt.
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
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
		
        /// <summary>
        /// Indices 5 and 6 hold the initial and final stock dates, in that order. Swapping them in
        /// the report would swap what these two properties return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueInicial
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_dataEstoqueFinal
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
    }
}
