/*
 * Turns the one-letter movement type into display text for a binding: "P" becomes PROVENTO, "D"
 * becomes DESCONTO, anything else ERRO.
 */
using System;
using System.Windows.Data;

namespace Cash.Cadastro.EventosFolhaPagamento
{
    [ValueConversion(typeof(String), typeof(String))]
    class ConversorTipoMovimentoEvento : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value makes ToString throw, and the catch turns that into ERRO as well.
            try
            {
                if (value.ToString().Equals("P")) return "PROVENTO";
                if (value.ToString().Equals("D")) return "DESCONTO";
                return "ERRO";
            }
            catch (Exception) { return "ERRO"; }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
