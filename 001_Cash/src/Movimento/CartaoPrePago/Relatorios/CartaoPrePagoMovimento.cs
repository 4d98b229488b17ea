/*
 * A typed wrapper around the embedded Crystal Reports file for prepaid-card movements. It fixes
 * the resource names and exposes the report's sections and parameter fields by position. Callers
 * set parameters through these properties before showing the report.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Cash.Movimento.CartaoPrePago.Relatorios {
    public class CartaoPrePagoMovimento : ReportClass {
        public CartaoPrePagoMovimento() {
        }

        /// <summary>
        /// The setters discard any value, so the resource name cannot be changed from outside.
        /// </summary>
        public override string ResourceName {
            get { return "CartaoPrePagoMovimento.rpt"; }
            set {}
        }

        public override bool NewGenerator {
            get { return true; }
            set {}
        }

        /// <summary>
        /// This name must match the namespace path and file name of the embedded .rpt resource, or
        /// the report file cannot be found.
        /// </summary>
        public override string FullResourceName {
            get { return "Cash.Movimento.CartaoPrePago.Relatorios.CartaoPrePagoMovimento.rpt"; }
            set {}
        }

        /// <summary>
        /// Sections 1 to 5 map to indexes 0 to 4 of the report definition. An index throws if the
        /// file has fewer sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get { return ReportDefinition.Sections[4]; }
        }

        /// <summary>
        /// Parameters are read by position, not by name. Indexes 0 to 7 must keep the order defined
        /// in the .rpt file: user name, logo path, company code, company address, system version,
        /// filter text, initial balance and final balance. Reordering the parameters in the file
        /// would silently swap these properties.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nomeUsuario {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_caminhoLogo {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_codiEmpresa {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_enderecoEmpresa {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_versaoSistema {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_filtroRelatorio {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_saldoInicial {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_saldoFinal {
            get { return DataDefinition.ParameterFields[7]; }
        }
    }
}
