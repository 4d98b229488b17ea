/*
 * Maps a numeric manifestation code to its display label for bindings, and ConvertBack passes the
 * value through unchanged.
 */
using System;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorManifestacaoNFe : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";

            short manifestacao = 0;

            // Parsing the text form accepts a short, an int or a string such as "3"; text that is
            // not a short, such as "abc" or 40000, yields an empty string.
            if (!short.TryParse(value.ToString(), out manifestacao)) return "";

            switch (manifestacao)
            {

                case 9:
                        return "Todos";
                case 8:
                        return "Sem Manif. ou Ciência";
                case 0:
                        return "Sem Manifestação";
                case 1:
                        return "Ciência da Operação";
                case 2:
                        return "Confirmação da Operação";
                case 3:
                        return "Desconhecimento da Operação";
                case 4:
                        return "Operação não Realizada";
                // Codes without a case, such as 5 or 7, fall through to the empty string below.
                default:
                        break;
            }

            return "";

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
