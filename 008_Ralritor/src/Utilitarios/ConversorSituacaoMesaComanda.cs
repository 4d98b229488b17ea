/*
 * Maps one-letter status codes to uppercase Portuguese labels and back, without touching the
 * database. "T" shows "TODAS" but has no reverse entry, so "TODAS" converts back to "", like any
 * unknown label. Unknown codes also show as "".
 */
using System;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorSituacaoMesaComanda : IValueConverter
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
                    return "ABERTA";
                case "F":
                    return "FECHADA";
                case "C":
                    return "CANCELADA";
                case "I":
                    // "I", not "F", is FINALIZADA here; "F" is FECHADA.
                    return "FINALIZADA";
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
                case "ABERTA":
                    return "A";
                case "FECHADA":
                    return "F";
                case "CANCELADA":
                    return "C";
                case "FINALIZADA":
                    return "I";
                default: return "";
            }
        }
    }
}
