/*
 * Holds one row of payable-account report data as public get/set properties over private fields,
 * with no logic, validation or derived values. Every setter stores the value as given, so the
 * caller that fills an instance must keep related fields consistent with each other.
 */
using System;

namespace Cash.Movimento.ContasPagar.Relatorios
{
	public class ContasPagarRelatorio
	{
		#region Atributos

		private int _codigoContaPagar;
		private int _codigoFavorecido;
		private string _nomeFavorecido;
		private string _nomeCarteiraCobranca;
		private string _nomeCentroDeCustos;
		/// <summary>
		/// The DateTime fields are value types, so any date left unset reads as DateTime.MinValue,
		/// not null; consumers cannot tell an unset date from a real one by a null check.
		/// </summary>
		private DateTime _dataEmissao;
		private DateTime _dataVencimento;
		/// <summary>
		/// Kept as its own string, separate from _dataVencimento; nothing here derives one from the
		/// other, so both must be set.
		/// </summary>
		private string _anoMesVencimento;
		private DateTime _dataPagamento;
		private string _numeroDocumento;
		/// <summary>
		/// The amount fields are independent; nothing here computes the net, open or settled amount
		/// from the document amount, additions or deductions.
		/// </summary>
		private decimal _valorDocumento;
		private decimal _valorLiquido;
		private decimal _valorAberto;
		private decimal _valorLiquidado;
		private decimal _Acrescimo;
		private decimal _DeducaoDesconto;
		private string _historicoDocumento;
		/// <summary>
		/// Together with the three fields below, this field groups the data of one partial or total
		/// payment.
		/// </summary>
		private short _indicePagamentoParcialTotal;
		private DateTime _dataPagamentoParcialTotal;
		private decimal _valorPagamentoParcialTotal;
		private string _historicoPagamentoParcialTotal;

		#endregion Atributos

		#region Propriedades

		public int codigoContaPagar
		{
			get { return _codigoContaPagar; }
			set { _codigoContaPagar = value; }
		}
		public int codigoFavorecido
		{
			get { return _codigoFavorecido; }
			set { _codigoFavorecido = value; }
		}
		public string nomeFavorecido
		{
			get { return _nomeFavorecido; }
			set { _nomeFavorecido = value; }
		}
		public string nomeCarteiraCobranca
		{
			get { return _nomeCarteiraCobranca; }
			set { _nomeCarteiraCobranca = value; }
		}

		public string nomeCentroDeCustos
		{
			get { return _nomeCentroDeCustos; }
			set { _nomeCentroDeCustos = value; }
		}
		public DateTime dataEmissao
		{
			get { return _dataEmissao; }
			set { _dataEmissao = value; }
		}
		public DateTime dataVencimento
		{
			get { return _dataVencimento; }
			set { _dataVencimento = value; }
		}
		public string AnoMesVencimento
		{
			get { return _anoMesVencimento; }
			set { _anoMesVencimento = value; }
		}
		public DateTime dataPagamento
		{
			get { return _dataPagamento; }
			set { _dataPagamento = value; }
		}
		public string numeroDocumento
		{
			get { return _numeroDocumento; }
			set { _numeroDocumento = value; }
		}
		public decimal valorDocumento
		{
			get { return _valorDocumento; }
			set { _valorDocumento = value; }
		}
		public decimal valorLiquido
		{
			get { return _valorLiquido; }
			set { _valorLiquido = value; }
		}
		public decimal valorAberto
		{
			get { return _valorAberto; }
			set { _valorAberto = value; }
		}
		public decimal valorLiquidado
		{
			get { return _valorLiquidado; }
			set { _valorLiquidado = value; }
		}
		public decimal Acrescimo
		{
			get { return _Acrescimo; }
			set { _Acrescimo = value; }
		}
		public decimal DeducaoDesconto
		{
			get { return _DeducaoDesconto; }
			set { _DeducaoDesconto = value; }
		}
		public string historicoDocumento
		{
			get { return _historicoDocumento; }
			set { _historicoDocumento = value; }
		}
		public short indicePagamentoParcialTotal
		{
			get { return _indicePagamentoParcialTotal; }
			set { _indicePagamentoParcialTotal = value; }
		}
		public DateTime dataPagamentoParcialTotal
		{
			get { return _dataPagamentoParcialTotal; }
			set { _dataPagamentoParcialTotal = value; }
		}
		public decimal valorPagamentoParcialTotal
		{
			get { return _valorPagamentoParcialTotal; }
			set { _valorPagamentoParcialTotal = value; }
		}
		public string historicoPagamentoParcialTotal
		{
			get { return _historicoPagamentoParcialTotal; }
			set { _historicoPagamentoParcialTotal = value; }
		}
		#endregion Propriedades
	}
}
