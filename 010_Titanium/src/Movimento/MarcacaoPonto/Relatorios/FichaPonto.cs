using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Movimento.MarcacaoPonto.Relatorios
{
	/// <summary>
	/// Ficha de ponto do funcionário no período, carregado do recurso embutido nomeado abaixo.
	/// </summary>
	public class FichaPonto : ReportClass
	{
		public FichaPonto()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "FichaPonto.rpt";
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
				return "Titanium.Movimento.MarcacaoPonto.Relatorios.FichaPonto.rpt";
			}
			set
			{
			}
		}
	}
}
