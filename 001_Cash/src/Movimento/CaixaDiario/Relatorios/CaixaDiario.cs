/*
 * Holds one report row as settable properties with no logic or validation; unassigned strings stay
 * null, amounts stay zero and the date stays DateTime.MinValue.
 */
using System;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public class caixaDiario
    {
        public int codiLancamento { get; set; }
        public short codiCaixaDiario { get; set; }
        public string nomeCaixaDiario { get; set; }
        public DateTime dataMovimento { get; set; }
        public string historicoMovimento { get; set; }
        public string numeDocumento { get; set; }
        public decimal valorMovimentoEntrada { get; set; }
        public decimal valorMovimentoSaida { get; set; }
        public string tipoMovimento { get; set; }
        public string utilizaCreditoCliente { get; set; }
        /// <summary>
        /// Stored as assigned; nothing here computes it from the entry and exit amounts.
        /// </summary>
        public decimal valorSaldo { get; set; }
        /// <summary>
        /// Typed as object, so it takes any value or null and readers must cast it.
        /// </summary>
        public object origemMovimento { get; set; }        
        public string nomeContaOperacional { get; set; }
        public string nomeFormaDePagamento { get; set; }
        public string nomeDepartamento { get; set; }
        public string nomeProduto { get; set; }
        public string codigoProduto { get; set; }
    }
}
