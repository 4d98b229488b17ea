/*
 * Turns a CFOP code from the bound value into its description text for display, by looking it up
 * in fiscal_cfop through a new RalritorEntidades context on each call. A null value or an unknown
 * code gives empty text, and converting back is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorCfopDescricao : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            // short.Parse throws if the text is not numeric or does not fit in a short (for
            // example "40000"), so the bound value must already be a valid code.
            var codigoCfop = short.Parse(value.ToString());
            using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                var cfop = entidades.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfop);
                if (cfop!=null)
                    return cfop.desc_cfop;
            }
            return "";
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
