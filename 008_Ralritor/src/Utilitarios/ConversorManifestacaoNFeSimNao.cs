/*
 * Shows the recipient's manifestation status for an NF-e access key, read from
 * fiscal_manifestacao_destinatario. situ_manifestacao 1 shows "Ciência" and 2 shows "Confirmada".
 * Any other status, or a missing row, gives empty text. Converting back is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;

using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorManifestacaoNFeSimNao : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString())) return "";
            using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                // The bound value must be the key as a string, because it is cast, not converted,
                // before it is compared with chav_nfe.
                var manifestacaoDestinatario = entidades.fiscal_manifestacao_destinatario.FirstOrDefault(p => p.chav_nfe == (string)value);
                if (manifestacaoDestinatario != null)
                {
                    if (manifestacaoDestinatario.situ_manifestacao == 1)
                        return "Ciência";
                    else if (manifestacaoDestinatario.situ_manifestacao == 2)
                        return "Confirmada";
                    return "";
                }
            }
            return "";
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
