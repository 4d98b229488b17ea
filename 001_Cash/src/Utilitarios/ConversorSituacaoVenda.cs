/*
 * Converts between one- or two-letter sale-status codes and their upper-case labels, in both
 * directions. Convert also handles the filter values "T" and "AF", but ConvertBack turns those
 * labels into an empty string. ConvertBack accepts "CONCLUÍDA" with an accent as well as
 * "CONCLUIDA". Null or unknown input gives an empty string in either direction, so a round trip of
 * "T" ends as "".
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorSituacaoVenda : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            
            // Matching is on exact text, so lower-case input such as "af" or "a" gives an empty
            // label.
            switch (value.ToString())
            {
                    case "T":
                        return "TODAS";
                    case "N":
                        return "NOVA";
                    case "A":
                        return "EM ANDAMENTO";
                    case "F":
                        return "FINALIZADA";
                    case "AF":
                        return "ANDAMENTO ou FINALIZADA";
                    case "C":
                        return "CANCELADA";
                    case "D":
                        return "DISTRATO";
                    case "O":
                        return "CONCLUIDA";
                    case "L":
                        return "LIQUIDADA";
                    case "U":
                        return "FATURADA";
                    default:
                        return "";
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack covers only real states: "TODAS" and "ANDAMENTO ou FINALIZADA"
            // both map back to an empty string.
            if (value == null)
                return "";

            // Labels must match exactly what Convert writes. A trailing space or a change of case
            // returns an empty string instead of a code.
            switch (value.ToString())
            {
                case "NOVA":
                    return "N";
                case "EM ANDAMENTO":
                    return "A";
                case "FINALIZADA":
                    return "F";
                case "CANCELADA":
                    return "C";
                case "DISTRATO":
                    return "D";
                case "CONCLUIDA":
                case "CONCLUÍDA":
                    return "O";
                case "FATURADA":
                    return "U";
                case "LIQUIDADA":
                    return "L";
                default:
                    return "";
            }
        }

    }
}
