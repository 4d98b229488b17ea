/*
 * Expands a one-letter origin code of a current-account entry into an upper-case description. Null
 * and any unlisted code both produce "LANÇAMENTO MANUAL", so an entry with no origin looks the
 * same on screen as one with an unknown code. Matching is exact and case-sensitive, so "p" or "P "
 * also fall to the default. ConvertBack throws, so only one-way bindings can use this converter.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorOrigemContaCorrente : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {

            if (value == null)
                return "LANÇAMENTO MANUAL";
            switch (value.ToString())
            {
                case "P":
                    return "PAGAMENTO DE CONTA";
                case "R":
                    return "RECEBIMENTO DE CONTA";
                case "T":
                    return "TRANSFERÊNCIA";
                case "D":
                    return "DIFERENÇA - CAIXA DIÁRIO";
                case "C":
                    return "BAIXA DE CHEQUE RECEBIDO";
                case "H":
                    return "BAIXA DE CHEQUE PRÓPRIO";
                case "V":
                    return "RECEBIMENTO DE VENDAS";
                case "F":
                    return "TARIFA S/RECEBTO.CARTÃO";
                case "O":
                    return "CONTA CRÉDITO DE CLIENTE";
                case "L":
                    return "VALE HAVER";
                default:
                    return "LANÇAMENTO MANUAL";
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
