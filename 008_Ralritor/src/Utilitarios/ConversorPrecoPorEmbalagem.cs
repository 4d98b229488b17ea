using System;
using System.Globalization;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Shows a product's package price (prec_embalagem1) in the product lists' "Pr.EMBALAGEM"
    /// column, in the price format of the other price columns; a product with no package price
    /// (zero or empty) shows blank. One way only.
    /// </summary>
    [ValueConversion(typeof(decimal), typeof(string))]
    public class ConversorPrecoPorEmbalagem : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal preco;
            if (value == null || !decimal.TryParse(value.ToString(), out preco) || preco == 0) return "";
            return string.Format("{0:###,##0.00}", preco);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
