using CrystalDecisions.CrystalReports.Engine;

namespace Titanium.Cadastro.DepartamentoSetor.Relatorios
{
	/// <summary>
	/// Listagem dos departamentos e setores, carregado do recurso embutido nomeado abaixo.
	/// </summary>
	public class ListagemDepartamentoSetor : ReportClass
	{
		public ListagemDepartamentoSetor()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "ListagemDepartamentoSetor.rpt";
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
				return "Titanium.Cadastro.DepartamentoSetor.Relatorios.ListagemDepartamentoSetor.rpt";
			}
			set
			{
			}
		}
	}
}
