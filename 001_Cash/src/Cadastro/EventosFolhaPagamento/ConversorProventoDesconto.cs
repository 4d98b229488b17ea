using System;
using System.Globalization;
using System.Windows.Data;

namespace Cash.Cadastro.EventosFolhaPagamento
{
    /// <summary>
    /// Natureza de um evento da folha: "P" provento, "D" desconto.
    /// </summary>
    [ValueConversion(typeof(String), typeof(String))]
    public class ConversorProventoDesconto : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";
            switch (value.ToString())
            {
                case "P":
                    return "Provento";
                case "D":
                    return "Desconto";
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
