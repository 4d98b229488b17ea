using System;
using System.Windows.Controls;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// An e-mail address as Preenchimento.ValidaEmail accepts it; blank input is valid, as in the
    /// other Valida rules, so an optional field passes.
    /// </summary>
    public class ValidaEMail : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null || String.IsNullOrWhiteSpace(value.ToString()))
                return new ValidationResult(true, null);
            return Preenchimento.ValidaEmail(value.ToString().Trim())
                ? new ValidationResult(true, null)
                : new ValidationResult(false, "E-mail inválido.");
        }
    }
}
