using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.VendedoresRepresentantes.Relatorios
{
	/// <summary>
	/// Relação sintética dos vendedores e representantes, carregado do recurso embutido nomeado abaixo.
	/// </summary>
	public class VendedoresRepresentantesSintetico : ReportClass
	{
		public VendedoresRepresentantesSintetico()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "VendedoresRepresentantesSintetico.rpt";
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
				return "Titanium.Cadastro.VendedoresRepresentantes.Relatorios.VendedoresRepresentantesSintetico.rpt";
			}
			set
			{
			}
		}
	}
}
