/*
 * A WPF validation rule that accepts null input, empty text or text of exactly 44 characters, and
 * rejects any other length with a message.
 */
using System.Windows.Controls;

namespace Ralritor.Utilitarios
{
    public class ValidaChaveNFe : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Only length is checked, so 44 characters of any kind pass, while 43 or 45 fail.
            if (value == null) return new ValidationResult(true, null);
            else if (value.ToString() == "") return new ValidationResult(true, null);
            else if (value.ToString().Length != 44) return new ValidationResult(false, "O tamanho da chave é inválido.");

            else return new ValidationResult(true, null);
                
        }
    }
}
