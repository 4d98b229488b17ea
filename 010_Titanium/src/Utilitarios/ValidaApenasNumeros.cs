/*
 * WPF validation rule that accepts a value only when every character of its text is a digit; null
 * or empty text passes.
 */
using System;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    public class ValidaApenasNumeros : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null) return new ValidationResult(true, null);
            if (value.ToString() == "") return new ValidationResult(true, null);

            foreach (Char c in value.ToString().ToCharArray())
                if (!Char.IsDigit(c))
                    return new ValidationResult(false, "Apenas números podem ser inseridos nesse campo.");

            return new ValidationResult(true, null);
        }
    }
}
