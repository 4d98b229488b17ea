using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.TabelasBase.Cargos.Relatorios
{
	/// <summary>
	/// Relação dos cargos, carregada do recurso embutido nomeado abaixo.
	/// </summary>
	public class CargosRelacao : ReportClass
	{
		public CargosRelacao()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CargosRelacao.rpt";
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
				return "Titanium.Cadastro.TabelasBase.Cargos.Relatorios.CargosRelacao.rpt";
			}
			set
			{
			}
		}
	}
}
