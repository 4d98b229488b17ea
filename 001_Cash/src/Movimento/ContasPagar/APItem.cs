/*
 * Holds one accounts-payable title as settable properties with no logic of its own. Nothing here
 * derives ValorLiquido from ValorOriginal, ValorJurosAcrescimos and ValorDeducoes, so any relation
 * between them is up to the code that fills the object.
 */
using System;

namespace Cash.Movimento.ContasPagar
{
    public class APItem
    {   
        public string TituloAP { get; set; }

        public string Fornecedor { get; set; }

        public string NumeroDocumento { get; set; }

        public string ParcelaDocumento { get; set; }
        
        public string CarteiraCobranca { get; set; }

        public DateTime DataEmissao { get; set; }

        public DateTime DataVencimento { get; set; }

        public decimal ValorOriginal { get; set; }

        public decimal ValorJurosAcrescimos { get; set; }

        public decimal ValorDeducoes { get; set; }

        public decimal ValorLiquido { get; set; }

        public string Historico { get; set; }

        public string CentroDeCustoss { get; set; }

        public string ContaOperacional { get; set; }

        public string ContaContabil { get; set; }

        /// <summary>
        /// Stored separately from ValorLiquido; nothing in this class ties the two together.
        /// </summary>
        public decimal ValorRateio { get; set; }
    }
}
