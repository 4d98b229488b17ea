// Stand-in for Boleto2Net's Boleto and Boletos: the slip's data as Cash's GerenciadorBoletos fills it;
// ValidarDados checks it, lets the bank format the nosso número, and builds the 44-digit barcode and the
// 47-digit digitable line.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Boleto2Net
{
    public class Boletos : List<Boleto>
    {
        public IBanco Banco { get; set; }
    }

    public class Boleto
    {
        public Boleto(IBanco banco)
        {
            Banco = banco;
        }

        public IBanco Banco { get; private set; }
        public Sacado Sacado { get; set; }
        public string NumeroDocumento { get; set; }
        public string NumeroControleParticipante { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string CodigoOcorrencia { get; set; }
        public string DescricaoOcorrencia { get; set; }
        public string NossoNumero { get; set; }
        public string NossoNumeroDV { get; set; }
        public decimal ValorTitulo { get; set; }
        public string Aceite { get; set; }
        public TipoEspecieDocumento EspecieDocumento { get; set; }
        public DateTime DataDesconto { get; set; }
        public decimal ValorDesconto { get; set; }
        public DateTime DataMulta { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal ValorMulta { get; set; }
        public DateTime DataJuros { get; set; }
        public decimal PercentualJurosDia { get; set; }
        public decimal ValorJurosDia { get; set; }
        public string MensagemInstrucoesCaixa { get; set; }

        /// <summary>The 44 digits: bank, currency 9, check digit, due-date factor, value in cents, free field.</summary>
        public string CodigoDeBarras { get; private set; }
        /// <summary>The 47 digits in five fields, the first three closed by a modulo 10 digit.</summary>
        public string LinhaDigitavel { get; private set; }

        public void ValidarDados()
        {
            if (Banco == null || Banco.Cedente == null)
                throw new Exception("Boleto sem banco ou cedente.");
            if (Sacado == null || string.IsNullOrEmpty(Sacado.Nome))
                throw new Exception("Boleto sem sacado.");
            if (string.IsNullOrEmpty(NossoNumero))
                throw new Exception("Nosso Número não informado.");
            if (ValorTitulo <= 0)
                throw new Exception("Valor do título deve ser maior que zero.");
            if (DataVencimento == DateTime.MinValue)
                throw new Exception("Data de vencimento não informada.");

            Banco.FormataNossoNumero(this);
            var campoLivre = Banco.CampoLivre(this);
            if (campoLivre.Length != 25 || !Calculo.SoDigitos(campoLivre))
                throw new Exception("Campo livre inválido: " + campoLivre);

            var centavos = decimal.Round(ValorTitulo * 100, 0);
            if (centavos > 9999999999M)
                throw new Exception("Valor do título acima do limite do código de barras.");
            var inicio = Banco.Codigo.ToString("000") + "9";
            var fatorValor = Calculo.FatorVencimento(DataVencimento) + centavos.ToString("0000000000", CultureInfo.InvariantCulture);
            var semDigito = inicio + fatorValor + campoLivre;
            var digito = Calculo.DigitoCodigoBarras(semDigito);
            CodigoDeBarras = inicio + digito + fatorValor + campoLivre;

            var campo1 = inicio + campoLivre.Substring(0, 5);
            var campo2 = campoLivre.Substring(5, 10);
            var campo3 = campoLivre.Substring(15, 10);
            campo1 += Calculo.Modulo10(campo1);
            campo2 += Calculo.Modulo10(campo2);
            campo3 += Calculo.Modulo10(campo3);
            LinhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5) + " " +
                             campo2.Substring(0, 5) + "." + campo2.Substring(5) + " " +
                             campo3.Substring(0, 5) + "." + campo3.Substring(5) + " " +
                             digito + " " + fatorValor;
        }
    }
}
