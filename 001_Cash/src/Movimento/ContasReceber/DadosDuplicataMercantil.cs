using System;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// The one record of the duplicata mercantil report: the issuing company, the duplicate and the drawee.
    /// </summary>
    public class DadosDuplicataMercantil
    {
        public string RazaoSocialEmitente { get; set; }
        public string CnpjEmitente { get; set; }
        public string InscEstadualEmitente { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorDuplicata { get; set; }
        public string ValorPorExtenso { get; set; }
        public string NumeroFatura { get; set; }
        public decimal ValorFatura { get; set; }
        public string NumeroOrdemDuplicata { get; set; }
        public string PracaPagamento { get; set; }
        public string NomeSacado { get; set; }
        public string EnderecoSacado { get; set; }
        public string CepSacado { get; set; }
        public string MunicipioSacado { get; set; }
        public string UfSacado { get; set; }
        public string FoneSacado { get; set; }
        public string CnpjCpfSacado { get; set; }
        public string InscEstadualSacado { get; set; }
    }

    /// <summary>
    /// One row of the CCR (Controle de Conta a Receber) slip: the receivable and one of its allocations.
    /// </summary>
    public class DadosControleContaReceber
    {
        public string TituloCCR { get; set; }
        public string Cliente { get; set; }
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
        public decimal ValorRateio { get; set; }
    }
}
