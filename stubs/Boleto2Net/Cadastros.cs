// Stand-in for Boleto2Net's registration classes (beneficiary, payer, address, bank account and their kinds),
// holding the members that Cash's GerenciadorBoletos sets.
namespace Boleto2Net
{
    public enum TipoCarteira { CarteiraCobrancaSimples }
    public enum TipoFormaCadastramento { ComRegistro, SemRegistro }
    public enum TipoImpressaoBoleto { Banco, Empresa }
    public enum TipoDocumento { Tradicional, Escritural }
    public enum TipoEspecieDocumento { DM }

    public class Endereco
    {
        public string LogradouroEndereco { get; set; }
        public string LogradouroNumero { get; set; }
        public string LogradouroComplemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }

        public override string ToString()
        {
            return (LogradouroEndereco + ", " + LogradouroNumero + " " + LogradouroComplemento).Trim() + " - " + Bairro +
                   " - " + Cidade + "/" + UF + " - CEP " + CEP;
        }
    }

    public class ContaBancaria
    {
        public string Agencia { get; set; }
        public string DigitoAgencia { get; set; }
        public string OperacaoConta { get; set; }
        public string Conta { get; set; }
        public string DigitoConta { get; set; }
        public string CarteiraPadrao { get; set; }
        public string VariacaoCarteiraPadrao { get; set; }
        public TipoCarteira TipoCarteiraPadrao { get; set; }
        public TipoFormaCadastramento TipoFormaCadastramento { get; set; }
        public TipoImpressaoBoleto TipoImpressaoBoleto { get; set; }
        public TipoDocumento TipoDocumento { get; set; }
    }

    public class Cedente
    {
        public string CPFCNPJ { get; set; }
        public string Nome { get; set; }
        public string Observacoes { get; set; }
        public string Codigo { get; set; }
        public string CodigoDV { get; set; }
        public string CodigoTransmissao { get; set; }
        public ContaBancaria ContaBancaria { get; set; }
        public Endereco Endereco { get; set; }
    }

    public class Sacado
    {
        public string CPFCNPJ { get; set; }
        public string Nome { get; set; }
        public string Observacoes { get; set; }
        public Endereco Endereco { get; set; }
    }
}
