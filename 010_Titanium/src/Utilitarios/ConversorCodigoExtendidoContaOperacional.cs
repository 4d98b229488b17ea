/*
 * WPF binding converter that shows a cash_conta_operacional as its extended code by calling
 * GerenciadorContaOperacional.CodigoExtendido. A null value shows as an empty string, and
 * converting back returns the input unchanged.
 */
using System;
using System.Windows.Data;
using Titanium.Cadastro.ContaOperacional;

namespace Titanium.Utilitarios
{
    [ValueConversion(typeof(cash_conta_operacional), typeof(String))]
    public class ConversorCodigoExtendidoContaOperacional : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            else
                return GerenciadorContaOperacional.CodigoExtendido(value as cash_conta_operacional);

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }
}
