// Stand-in for Boleto2Net's banks (Banco.Instancia and the banks behind it): each bank that Cash's slips name
// formats its "nosso número" and builds the 25-digit free field of the barcode by the bank's published layout.
using System;

namespace Boleto2Net
{
    public interface IBanco
    {
        int Codigo { get; }
        string Nome { get; }
        Cedente Cedente { get; set; }
        void FormataCedente();
        void FormataNossoNumero(Boleto boleto);
        string CampoLivre(Boleto boleto);
    }

    public abstract class Banco : IBanco
    {
        public abstract int Codigo { get; }
        public abstract string Nome { get; }
        public Cedente Cedente { get; set; }

        /// <summary>The bank of the given clearing code; a code with no layout here is refused.</summary>
        public static IBanco Instancia(int codigoBanco)
        {
            switch (codigoBanco)
            {
                case 1: return new BancoDoBrasil();
                case 237: return new BancoBradesco();
                case 422: return new BancoSafra();
                case 748: return new BancoSicredi();
                default: throw new Exception("Banco não implementado: " + codigoBanco);
            }
        }

        public virtual void FormataCedente()
        {
            if (Cedente == null || Cedente.ContaBancaria == null)
                throw new Exception("Cedente sem conta bancária.");
            var conta = Cedente.ContaBancaria;
            if (!Calculo.SoDigitos(conta.Agencia) || conta.Agencia.Length != 4)
                throw new Exception("Agência inválida: " + conta.Agencia);
            if (!Calculo.SoDigitos(conta.Conta))
                throw new Exception("Conta inválida: " + conta.Conta);
            if (!Calculo.SoDigitos(conta.CarteiraPadrao))
                throw new Exception("Carteira inválida: " + conta.CarteiraPadrao);
        }

        public abstract void FormataNossoNumero(Boleto boleto);
        public abstract string CampoLivre(Boleto boleto);

        protected static string Numero(string valor, int tamanho, string nome)
        {
            valor = (valor ?? "").Trim();
            if (!Calculo.SoDigitos(valor) || valor.Length > tamanho)
                throw new Exception(nome + " deve ter até " + tamanho + " dígitos: " + valor);
            return valor.PadLeft(tamanho, '0');
        }
    }

    /// <summary>Banco do Brasil, agreement of 7 digits: nosso número = agreement + 10-digit sequence, no check digit.</summary>
    public class BancoDoBrasil : Banco
    {
        public override int Codigo => 1;
        public override string Nome => "Banco do Brasil";

        public override void FormataNossoNumero(Boleto boleto)
        {
            var convenio = Numero(Cedente.Codigo, 7, "Convênio");
            var nn = (boleto.NossoNumero ?? "").Trim();
            if (nn.Length == 17 && nn.StartsWith(convenio)) nn = nn.Substring(7);
            boleto.NossoNumero = convenio + Numero(nn, 10, "Nosso Número");
            boleto.NossoNumeroDV = "";
        }

        public override string CampoLivre(Boleto boleto)
        {
            return "000000" + boleto.NossoNumero + Numero(Cedente.ContaBancaria.CarteiraPadrao, 2, "Carteira");
        }
    }

    /// <summary>Bradesco: nosso número of 11 digits, check digit modulo 11 (weights 2 to 7) over wallet and number, remainder 1 gives P.</summary>
    public class BancoBradesco : Banco
    {
        public override int Codigo => 237;
        public override string Nome => "Bradesco";

        public override void FormataNossoNumero(Boleto boleto)
        {
            boleto.NossoNumero = Numero(boleto.NossoNumero, 11, "Nosso Número");
            var resto = Calculo.SomaModulo11(Numero(Cedente.ContaBancaria.CarteiraPadrao, 2, "Carteira") + boleto.NossoNumero, 7) % 11;
            boleto.NossoNumeroDV = resto == 0 ? "0" : resto == 1 ? "P" : (11 - resto).ToString();
        }

        public override string CampoLivre(Boleto boleto)
        {
            var conta = Cedente.ContaBancaria;
            return conta.Agencia + Numero(conta.CarteiraPadrao, 2, "Carteira") + boleto.NossoNumero + Numero(conta.Conta, 7, "Conta") + "0";
        }
    }

    /// <summary>Safra: nosso número of 8 digits and a check digit modulo 11 (weights 2 to 9; remainder 0 gives 1, remainder 1 gives 0).</summary>
    public class BancoSafra : Banco
    {
        public override int Codigo => 422;
        public override string Nome => "Safra";

        public override void FormataNossoNumero(Boleto boleto)
        {
            boleto.NossoNumero = Numero(boleto.NossoNumero, 8, "Nosso Número");
            var resto = Calculo.SomaModulo11(boleto.NossoNumero, 9) % 11;
            boleto.NossoNumeroDV = resto == 0 ? "1" : resto == 1 ? "0" : (11 - resto).ToString();
        }

        public override string CampoLivre(Boleto boleto)
        {
            var conta = Cedente.ContaBancaria;
            return "7" + conta.Agencia + Numero(conta.DigitoAgencia, 1, "Dígito da Agência") +
                   Numero(conta.Conta, 8, "Conta") + Numero(conta.DigitoConta, 1, "Dígito da Conta") +
                   boleto.NossoNumero + boleto.NossoNumeroDV + "2";
        }
    }

    /// <summary>
    /// Sicredi: nosso número = year (2) + generator byte 2 + sequence (5), its check digit modulo 11 over
    /// cooperative, post (the account's OperacaoConta), beneficiary code and number; the free field ends in its
    /// own modulo 11 digit.
    /// </summary>
    public class BancoSicredi : Banco
    {
        public override int Codigo => 748;
        public override string Nome => "Sicredi";

        private string Posto => Numero(string.IsNullOrEmpty(Cedente.ContaBancaria.OperacaoConta) ? "0" : Cedente.ContaBancaria.OperacaoConta, 2, "Posto");
        private string Beneficiario => Numero(Cedente.Codigo, 5, "Código do Beneficiário");

        public override void FormataNossoNumero(Boleto boleto)
        {
            var nn = (boleto.NossoNumero ?? "").Trim();
            if (nn.Length != 8)
                nn = (boleto.DataEmissao == DateTime.MinValue ? DateTime.Today : boleto.DataEmissao).ToString("yy") + "2" + Numero(nn, 5, "Nosso Número");
            else
                nn = Numero(nn, 8, "Nosso Número");
            boleto.NossoNumero = nn;
            var resto = Calculo.SomaModulo11(Cedente.ContaBancaria.Agencia + Posto + Beneficiario + nn, 9) % 11;
            boleto.NossoNumeroDV = resto < 2 ? "0" : (11 - resto).ToString();
        }

        public override string CampoLivre(Boleto boleto)
        {
            var campo = "11" + boleto.NossoNumero + boleto.NossoNumeroDV + Cedente.ContaBancaria.Agencia + Posto + Beneficiario +
                        (boleto.ValorTitulo > 0 ? "1" : "0") + "0";
            var resto = Calculo.SomaModulo11(campo, 9) % 11;
            return campo + (resto < 2 ? "0" : (11 - resto).ToString());
        }
    }
}
