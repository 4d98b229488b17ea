using System;
using System.Globalization;
using System.Windows.Data;

namespace Cash.Movimento.ChequesEmitidos
{
    /// <summary>
    /// Um campo lógico na lista: "SIM" quando verdadeiro, vazio quando falso ou nulo.
    /// </summary>
    [ValueConversion(typeof(Boolean), typeof(String))]
    public class ConversorLogicoSimVazio : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? "SIM" : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
