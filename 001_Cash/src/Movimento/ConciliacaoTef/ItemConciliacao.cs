/*
 * Plain data row for one reconciliation entry: a sale's installment code, number, date and value,
 * fee amount and percentage, amount received and difference.
 */
using System;

namespace Cash.Movimento.ConciliacaoTef
{
    public class ItemConciliacao
    {
        public int codigoParcela { get; set; }
        public int numeroVenda { get; set; }
        public DateTime dataVenda { get; set; }
        public decimal valorVenda { get; set; }
        public decimal valorTaxa { get; set; }
        public decimal percentualTaxa { get; set; }
        public decimal valorRecebido { get; set; }
        public decimal valorDiferença { get; set; }
    }
}
