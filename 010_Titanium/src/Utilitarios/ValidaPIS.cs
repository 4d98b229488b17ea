/*
 * WPF validation rule for an 11-digit PIS. Dots, hyphens and underscores are removed, and the
 * first ten digits are weighted, summed and reduced mod 11 to a check digit that the last digit
 * must equal. Values that are null or empty after that removal pass.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    public class ValidaPIS : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Whitespace is not removed here, so whitespace-only input goes on, is trimmed to
            // nothing and fails the length check.
            if (value == null || String.IsNullOrEmpty(value.ToString().Replace(".", "").Replace("-", "").Replace("_", "")))
                return new ValidationResult(true, null);

            String pis = value.ToString();
            int[] numeros = new int[] { 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            pis = pis.Trim().Replace(".", "").Replace("-", "").Replace("_", "");

            if (pis.Length != 11 || pis.Any(c => c < '0' || c > '9'))
                return new ValidationResult(false, "O PIS informado é inválido.");

            String numIdent = pis.Substring(0, 10);

            int resultado = 0;
            for (int i = 0; i < 10; i++)
                resultado += int.Parse(numIdent[i].ToString()) * numeros[i];

            int resto = resultado % 11;

            // Remainders 0 and 1 give check digit 0; e.g. remainder 4 gives 7.
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            String digito = resto.ToString();

            if (pis.EndsWith(digito))
                return new ValidationResult(true, null);
            else
                return new ValidationResult(false, "O PIS informado é inválido.");
        }
    }
}
