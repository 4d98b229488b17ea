/*
 * Plain property bag for one installment row of the recurrence query; it has no logic, so every
 * value is whatever the code that fills it assigns.
 */
using System;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    /// <summary>
    /// Objeto simples para armazenar os dados das parcelas da consulta de recorrências.
    /// </summary>
    public class ItemRecorrencia
    {
        public int CodigoRecorrencia { get; set; }
        public short CodigoRelacionamento { get; set; }
        public string RazaoSocialRelacionamento { get; set; }
        public string NomeFantasiaRelacionamento { get; set; }
        public string CnpjCpfDestinatario { get; set; }
        public short CodigoFuncionarioVendedor { get; set; }
        public string NomeVendedor { get; set; }
        public string TipoRecorrencia { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorRecorrencia { get; set; }
        public int CodigoContaReceber { get; set; }
        public int CodigoBoletoCobranca { get; set; }
        public short NumeroNfse { get; set; }
        public string NumeroBoleto { get; set; }

        /// <summary>
        /// These four times are strings rather than DateTime, so no parsing or formatting happens
        /// here, and EstaVencida is set apart from DataVencimento by whoever fills the object.
        /// </summary>
        public string HoraAreaDoCliente { get; set; }
        public string HoraEnviadoWhats { get; set; }
        public string HoraEnviadoApiMeta { get; set; }
        public string HoraEnviadoEmail { get; set; }
        public bool EstaVencida { get; set; }

        /// <summary>
        /// Product-level fields, where ValorComissaoPagar is a stored value of its own and is not
        /// computed here from ValorProduto and PercComissaoProduto.
        /// </summary>
        public decimal ValorProduto { get; set; }
        public decimal PercComissaoProduto { get; set; }
        public decimal ValorComissaoPagar { get; set; }
        public string NomeProduto { get; set; }
        public DateTime InicioRecorrenciaProduto { get; set; }
    }
}
