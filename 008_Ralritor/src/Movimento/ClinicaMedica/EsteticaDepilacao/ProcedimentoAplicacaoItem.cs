/*
 * Plain data holder with no logic: a product's index, codes, name, observation, unit, balance
 * quantity and an application flag.
 */
namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao
{
	public class ProcedimentoAplicacaoItem
	{
		public short IndiceProduto { get; set; }

		public int CodigoProduto { get; set; }

		public long CodigoBarras { get; set; }

		public string NomeProduto { get; set; }

		public string ObsAtendimento { get; set; }

		public string UnidadeMedida { get; set; }

		public decimal QuantidadeSaldo { get; set; }

		public bool Aplicacao { get; set; }
	}
}
