/*
 * WPF validation rule that checks a CNPJ's two check digits after passing its text through
 * TrataString.RemoveNaoNumeros. A null value, or text that is empty after that call, passes. Any
 * other value must yield exactly 14 digits, and its last two digits must match weighted mod-11
 * sums of the digits before them.
 */
using System;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    public class ValidaCNPJ : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null || String.IsNullOrEmpty(TrataString.RemoveNaoNumeros(value.ToString())))
                return new ValidationResult(true, null);

            string valor = TrataString.RemoveNaoNumeros(value.ToString());

            // Position weights: the first check digit pairs digits 0-11 with characters 1-12 of
            // this string, and the second pairs digits 0-12 with characters 0-12.
            const string aFatorCNPJ = "6543298765432";
            int[] digitosCNPJ;
            int[] soma;
            int[] resultado;
            bool[] CNPJOk;

            digitosCNPJ = new int[14];
            soma = new int[2];

            soma[0] = 0;
            soma[1] = 0;
            resultado = new int[2];
            CNPJOk = new bool[2];


            try
            {

                // Fewer than 14 digits is not checked here; Substring then reads past the end and
                // throws, and the catch reports the CNPJ as incorrect.
                if (valor.Length > 14)
                    return new ValidationResult(false, "O CNPJ " + value + " não está correto.");

                for (int nCount = 0; nCount < 14; nCount++)
                {
                    //Atribui as variáveis somente os números do CNPJ, desconsiderando pontuação

                    digitosCNPJ[nCount] = int.Parse(
                    valor.Substring(nCount, 1));

                    if (nCount <= 11)
                        soma[0] = soma[0] + (digitosCNPJ[nCount] *
                        int.Parse(aFatorCNPJ.Substring(
                            nCount + 1, 1)));

                    if (nCount <= 12)
                        soma[1] = soma[1] + (digitosCNPJ[nCount] *
                        int.Parse(aFatorCNPJ.Substring(
                            nCount, 1)));
                }

                for (int nCount = 0; nCount < 2; nCount++)
                {
                    resultado[nCount] = (soma[nCount] % 11);

                    // A remainder of 0 or 1 requires check digit 0; otherwise the digit must be 11
                    // minus the remainder, e.g. remainder 3 requires 8.
                    if ((resultado[nCount] == 0) || (resultado[nCount] == 1))
                        CNPJOk[nCount] = (digitosCNPJ[12 + nCount] == 0);
                    else
                        CNPJOk[nCount] = (digitosCNPJ[12 + nCount] == (11 - resultado[nCount]));

                }

                return ((CNPJOk[0] && CNPJOk[1]) ? new ValidationResult(true, null) : new ValidationResult(false, "O CNPJ " + value + " não está correto."));

            }
            catch
            {
                return new ValidationResult(false, "O CNPJ " + value + " não está correto.");
            }
        }
    }
}
