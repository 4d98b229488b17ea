using System;
using System.Linq;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    public class ValidaCPF : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Blank or mask-only input is valid so an optional field passes, as in ValidaCNPJ.
            if (value == null || String.IsNullOrEmpty(TrataString.RemoveNaoNumeros(value.ToString())))
                return new ValidationResult(true, null);

            var digitos = TrataString.RemoveNaoNumeros(value.ToString()).Select(c => c - '0').ToArray();

            // Eleven digits, not all the same (111.111.111-11 passes the arithmetic but is no CPF).
            if (digitos.Length != 11 || digitos.All(d => d == digitos[0]))
                return new ValidationResult(false, "O CPF " + value + " não está correto.");

            // Each check digit is 11 minus the remainder of the weighted sum (weights 10..2 for
            // the first, 11..2 for the second), or 0 when the remainder is below 2.
            for (var posicao = 9; posicao <= 10; posicao++)
            {
                var soma = 0;
                for (var i = 0; i < posicao; i++)
                    soma += digitos[i] * (posicao + 1 - i);
                var resto = soma % 11;
                if (digitos[posicao] != (resto < 2 ? 0 : 11 - resto))
                    return new ValidationResult(false, "O CPF " + value + " não está correto.");
            }

            return new ValidationResult(true, null);
        }
    }
}
