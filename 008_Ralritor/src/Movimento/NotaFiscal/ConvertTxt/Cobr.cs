using System.Collections.Generic;

namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    /// <summary>
    /// Fat starts null while Dup starts as an empty list, so check Fat before reading it.
    /// </summary>
    public class Cobr
    {
        public Fat Fat;
        public List<Dup> Dup;

        /// <summary>
        /// Construtor
        /// </summary>
        public Cobr()
        {
            Dup = new List<Dup>();
        }
    }

    /// <summary>
    /// One installment of the billing.
    /// </summary>
    public class Dup
    {
        /// <summary>
        /// Número da Parcela
        /// </summary>
        public string nDup;
        /// <summary>
        /// Data de Vencimento do Parcela
        /// </summary>
        public System.DateTime dVenc;
        /// <summary>
        /// Valor da Parcela
        /// </summary>
        public double vDup;
    }
}
