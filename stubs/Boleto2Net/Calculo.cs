// Stand-in for Boleto2Net's check-digit arithmetic: the modulo 10 and modulo 11 rules and the due-date factor
// of the Brazilian bank-slip standard.
using System;
using System.Linq;

namespace Boleto2Net
{
    public static class Calculo
    {
        public static bool SoDigitos(string valor)
        {
            return !string.IsNullOrEmpty(valor) && valor.All(char.IsDigit);
        }

        /// <summary>Sum of the digits times the weights 2, 3, ... pesoMaximo, from the right, restarting at 2.</summary>
        public static int SomaModulo11(string numero, int pesoMaximo)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                soma += (numero[i] - '0') * peso;
                peso = peso == pesoMaximo ? 2 : peso + 1;
            }
            return soma;
        }

        /// <summary>Check digit of the digitable line's fields: weights 2 and 1 from the right, digits of each product summed.</summary>
        public static int Modulo10(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                var produto = (numero[i] - '0') * peso;
                soma += produto / 10 + produto % 10;
                peso = peso == 2 ? 1 : 2;
            }
            return (10 - soma % 10) % 10;
        }

        /// <summary>General check digit of the barcode: modulo 11 with weights 2 to 9; 0, 10 and 11 become 1.</summary>
        public static int DigitoCodigoBarras(string codigo43)
        {
            var digito = 11 - SomaModulo11(codigo43, 9) % 11;
            return digito == 0 || digito > 9 ? 1 : digito;
        }

        /// <summary>
        /// Days from 1997-10-07 to the due date; after 9999 (2025-02-21) the factor starts again at 1000.
        /// </summary>
        public static string FatorVencimento(DateTime vencimento)
        {
            var dias = (vencimento.Date - new DateTime(1997, 10, 7)).Days;
            if (dias < 1000)
                throw new Exception("Data de vencimento inválida: " + vencimento.ToShortDateString());
            if (dias > 9999)
                dias = (dias - 10000) % 9000 + 1000;
            return dias.ToString("0000");
        }
    }
}
