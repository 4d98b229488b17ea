using System;
using System.Globalization;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Cnae
{
    /// <summary>
    /// Shows a stored CNAE number (nume_cnae, digits only) in its printed form, e.g. "4711302" as
    /// "4711-3/02"; back, only the digits are kept.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorNumeroCnaeFormatado : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? "" : TrataString.FormataCnae(value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : value.ToString().RemoveNaoNumeros();
        }
    }
}
