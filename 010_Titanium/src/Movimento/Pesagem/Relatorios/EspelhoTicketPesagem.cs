using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Movimento.Pesagem.Relatorios
{
	/// <summary>
	/// Espelho do ticket de pesagem, carregado do recurso embutido nomeado abaixo.
	/// </summary>
	public class EspelhoTicketPesagem : ReportClass
	{
		public EspelhoTicketPesagem()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "EspelhoTicketPesagem.rpt";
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
				return "Titanium.Movimento.Pesagem.Relatorios.EspelhoTicketPesagem.rpt";
			}
			set
			{
			}
		}
	}
}
