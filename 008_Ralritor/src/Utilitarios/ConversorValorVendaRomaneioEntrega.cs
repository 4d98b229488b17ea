/*
 * Returns the valo_liquido of the single record linked to a ralritor_romaneio_entrega_item. The
 * ralritor_prevenda takes precedence over the ralritor_venda, and values that are not items give
 * int 0.
 */
using Ralritor;
using Titanium;
using System;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    public class ConversorValorVendaRomaneioEntrega : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ralritor_romaneio_entrega_item itemAtual = value as ralritor_romaneio_entrega_item;

            if (itemAtual == null) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                if (itemAtual.codi_prevenda > 0)
                {
                    var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);

                    // Once codi_prevenda is positive, the ralritor_venda is never consulted, even
                    // when the ralritor_prevenda is missing and 0m comes back; a stored null
                    // valo_liquido comes back as null.
                    return (preVenda == null) ? 0m : preVenda.valo_liquido;
                }

                if (itemAtual.codi_venda > 0)
                {
                    var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);

                    return (venda == null) ? 0m : venda.valo_liquido;
                }

                // Reached only when neither code is positive.
                return 0;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
