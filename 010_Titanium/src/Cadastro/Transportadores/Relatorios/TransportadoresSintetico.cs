using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.Transportadores.Relatorios
{
	/// <summary>
	/// Relação sintética dos transportadores, carregado do recurso embutido nomeado abaixo.
	/// </summary>
	public class TransportadoresSintetico : ReportClass
	{
		public TransportadoresSintetico()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "TransportadoresSintetico.rpt";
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
				return "Titanium.Cadastro.Transportadores.Relatorios.TransportadoresSintetico.rpt";
			}
			set
			{
			}
		}
	}
}
