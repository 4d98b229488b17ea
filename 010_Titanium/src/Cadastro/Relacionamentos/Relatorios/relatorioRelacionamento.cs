using System;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// One row of the relationship reports (lists, envelope and the version monitor), handed to
    /// the Crystal reports as their data source.
    /// </summary>
    public class relatorioRelacionamento
    {
        public int codigoRelacionamento { get; set; }
        public string nomeRazaoSocial { get; set; }
        public string nomeFantasia { get; set; }
        public string tipoContrato { get; set; }
        public string tipoRelacionamento { get; set; }
        public string tipoPessoa { get; set; }
        public string numeroCpfCnpj { get; set; }
        public string numeroRgIe { get; set; }
        public decimal limiteTotal { get; set; }
        public decimal limiteUsado { get; set; }
        public DateTime dataNascimento { get; set; }
        public DateTime dataCadastro { get; set; }
        public string nomeContato { get; set; }
        public string emailContato { get; set; }
        public string numeroTelefone { get; set; }
        public string numeroTelefone2 { get; set; }
        public string numeroCelular { get; set; }
        public string endeLogradouro { get; set; }
        public string endeNumero { get; set; }
        public string endeBairro { get; set; }
        public string endeCep { get; set; }
        public string nomeMunicipio { get; set; }
        public string numeAgencia1 { get; set; }
        public string numeConta1 { get; set; }
        public string numeOperacao1 { get; set; }
        public string numeAgencia2 { get; set; }
        public string numeConta2 { get; set; }
        public string numeOperacao2 { get; set; }
        public string statAtivo { get; set; }
        public string observacao { get; set; }
    }
}
