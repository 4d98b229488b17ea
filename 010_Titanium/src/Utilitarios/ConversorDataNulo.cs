using System;
using System.Globalization;
using System.Windows.Data;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// A date column's value, or nothing when the date is null or DateTime.MinValue (no date)
    /// </summary>
    public class ConversorDataNulo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || (value is DateTime && (DateTime)value == DateTime.MinValue) ? "" : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
