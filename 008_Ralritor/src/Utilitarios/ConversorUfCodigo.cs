using System;
using System.Windows.Data;
using Ralritor.Movimento.NotaFiscal.Transmissor.Settings;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// The IBGE code of a state from its abbreviation ("MT" gives 51), as the fiscal documents write
    /// cUF; an unknown abbreviation, or "EX", gives an empty text.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorUfCodigo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var uf = (value ?? "").ToString().Trim().ToUpper();
            for (int codigo = 11; codigo <= 53; codigo++)
                if (uf != "" && Empresa.GetUF(codigo) == uf) return codigo.ToString();
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int codigo;
            return int.TryParse((value ?? "").ToString(), out codigo) ? Empresa.GetUF(codigo) : "";
        }
    }
}
