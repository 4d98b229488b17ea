/*
 * Turns an internal sale code (codi_venda) into that sale's nume_venda_empresa as text, by looking
 * up ralritor_venda in a new RalritorEntidades context. Null, empty, non-numeric, non-positive or
 * unknown codes give "", and converting back is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    public class ConversorNumeroVendaEmpresa : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            var codigoVenda = 0;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                int.TryParse(value.ToString(), out codigoVenda);
                if (codigoVenda > 0)
                {
                    using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                    {
                        var venda = entidades.ralritor_venda.FirstOrDefault(p => p.codi_venda == codigoVenda);
                        // The value is read and turned into text before the using block disposes
                        // the context on return.
                        return venda != null ? venda.nume_venda_empresa.ToString() : "";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
