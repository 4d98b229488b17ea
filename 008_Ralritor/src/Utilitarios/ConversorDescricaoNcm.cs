using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Titanium;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Shows the description of an NCM number (nume_codigo_ncm, as the ICMS benefit stores it in
    /// nume_ncm); a number with no NCM shows blank. One way only.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorDescricaoNcm : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var numero = value == null ? "" : value.ToString().Trim();
            if (numero == "") return "";

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                fiscal_ncm item = contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == numero);
                return item == null ? "" : item.desc_ncm;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
