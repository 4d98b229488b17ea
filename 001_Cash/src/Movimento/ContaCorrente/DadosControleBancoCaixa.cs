using System;

namespace Cash.Movimento.ContaCorrente
{
    /// <summary>
    /// One row of the CBC (Controle de Banco ou Caixa) slip: the entry and one of its allocations.
    /// </summary>
    public class DadosControleBancoCaixa
    {
        public string TituloCBC { get; set; }
        public string Relacionamento { get; set; }
        public string NumeroDocumento { get; set; }
        public string OrigemLancto { get; set; }
        public string DebitoCredito { get; set; }
        public string NomeBancoCaixa { get; set; }
        public DateTime DataLancamento { get; set; }
        public decimal ValorOriginal { get; set; }
        public string Historico { get; set; }
        public string CentroDeCustoss { get; set; }
        public string ContaOperacional { get; set; }
        public string ContaContabil { get; set; }
        public decimal ValorRateio { get; set; }
    }
}
