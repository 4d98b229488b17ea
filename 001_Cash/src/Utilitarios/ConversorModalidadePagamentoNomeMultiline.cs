/*
 * Gives a display label, split over two lines with \n, for a payment modality that arrives either
 * as a one-letter string or as a boxed int from 1 to 7. The runtime type of the value decides
 * which switch runs. A string with no matching letter, an int outside 1 to 7, null, or any other
 * type such as short or long returns an empty string.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(object), typeof(string))]
    public class ConversorModalidadePagamentoNomeMultiline : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value is string)
            {
                switch (value.ToString())
                {
                    case "D":
                        return "Caixa\nDiário";
                    case "H":
                        return "Cheque\nPróprio";
                    case "C":
                        return "Conta\nBanco/Caixa";
                    case "O":
                        return "Crédito na Conta\nde Cliente";
                }
            }

            if (value is int)
            {
                // The value is known to be an int here, so parsing its text recovers the same
                // number, for example 5 becomes "Cheque\na Vista".
                int modalidadePagamento = int.Parse(value.ToString());
                switch (modalidadePagamento)
                {
                    case 1:
                        return "Dinheiro";
                    case 2:
                        return "Cartão\nde Débito";
                    case 3:
                        return "Vale-Troco\nCrédito";
                    case 4:
                        return "Cartão\nde Crédito";
                    case 5:
                        return "Cheque\na Vista";
                    case 6:
                        return "Cheque\na Prazo";
                    case 7:
                        return "Requisição\nConvênio";
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }
}
