/*
 * One printable row of the tora extraction reports; RelatorioWindow builds one per extraction
 * entry and passes the list to the chosen report as its data source.
 */
using System;

namespace Dalvatec.Movimento.ExtracaoToras.Relatorios
{
	public class ItemExtracaoToras
	{
		public int codigoLancamento { get; set; }

		public DateTime dataLancamento { get; set; }

		public string nomeMatoExtracao { get; set; }

		public string nomeLoteExtracao { get; set; }

		public string nomeCortadorExtracao { get; set; }

		public string nomeEspecieTora { get; set; }

		public string numeroArvore { get; set; }

		/// <summary>
		/// Text label mapped from the status code; codes other than B, N, M and P leave it null.
		/// </summary>
		public string statusTora { get; set; }

		public int numeroTora { get; set; }

		public decimal comprimentoTora { get; set; }

		public decimal alturaTora { get; set; }

		public decimal larguraTora { get; set; }

		public decimal alturaBaseTora { get; set; }

		public decimal larguraBaseTora { get; set; }

		public decimal raioTora { get; set; }

		public decimal mCubicoAritmetico { get; set; }

		public decimal mCubicoGeometrico { get; set; }

		public decimal mCubicoGeometricoAmb { get; set; }
	}
}
