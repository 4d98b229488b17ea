/*
 * Typed wrapper over the Crystal Reports ticket report: the resource name properties tell
 * ReportClass which embedded .rpt to load. The Section and Parameter properties look up report
 * parts by position, not by name.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Frota.Movimento.Pesagem.Relatorios
{
	public class EspelhoTicketPesagemFrota : ReportClass
	{
		public EspelhoTicketPesagemFrota()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The setters here and below ignore the value, so these names can't be changed at
				// runtime.
				return "EspelhoTicketPesagemFrota.rpt";
			}
			set
			{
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
			}
		}

    public override string FullResourceName
    {
      get
      {
        // ReportClass loads the embedded report by this name, so it has to be updated if the .rpt
        // is moved or renamed.
        return "Frota.Movimento.Pesagem.Relatorios.EspelhoTicketPesagemFrota.rpt";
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
				// Indexes follow the section order stored in the .rpt; reordering sections there
				// silently changes what Section1 to Section5 return, and a report with fewer
				// sections throws on access.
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
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_nomeUsuario
		{
			get
			{
				// Parameters are also positional: 0 is nomeUsuario, 1 caminhoLogo, 2
				// enderecoEmpresa, 3 versaoSistema and 4 cidadeUfEmpresa. The .rpt parameter order
				// must match.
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
    public IParameterField Parameter_cidadeUfEmpresa
    {
      get
      {
        return this.DataDefinition.ParameterFields[4];
      }
    }
    
	}
}
