/*
 * WPF validation rule that fails with a message when the value is null or its text has no
 * characters; whitespace-only text counts as filled.
 */
using System.Linq;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    public class ValidaPreenchido : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value != null && value.ToString().Count() > 0)
                return new ValidationResult(true, null);

            return new ValidationResult(false, "O campo deve ser preeenchido.");
        }
    }
}
