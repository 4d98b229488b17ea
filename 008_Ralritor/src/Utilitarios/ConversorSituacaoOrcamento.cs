/*
 * Maps one-letter budget status codes to uppercase labels and back, without touching the database.
 * "A" means "EM ANDAMENTO" and "F" means "FINALIZADA". "T" shows "TODAS", but "TODAS" has no
 * reverse entry and converts back to "". Unknown codes and labels give "".
 */
using System;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorSituacaoOrcamento : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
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
                case "C":
                    return "CANCELADA";
                default: return "";
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Null converts back to "", the same as an unmatched label.
            if (value == null) return "";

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
                default: return "";
            }
        }
    }
}
