/*
 * Builds the customer name shown for a ralritor_romaneio_entrega_item by reloading its linked
 * ralritor_prevenda or ralritor_venda on a new context. The name is the linked
 * geral_relacionamento's nome_razao_social, optionally followed by nome_consumidor. The
 * ralritor_prevenda is tried first, then the ralritor_venda. "?" is the fallback. ConvertBack
 * passes the value through.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(ralritor_romaneio_entrega_item), typeof(string))]
    public class ConversorNomeClienteRomaneioEntrega : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ralritor_romaneio_entrega_item itemAtual = value as ralritor_romaneio_entrega_item;

            // Returned for values that are not items and when neither linked record resolves with
            // a geral_relacionamento.
            string semNome = "?";

            if (itemAtual == null) return semNome;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // If the ralritor_prevenda is found with a party, its name is returned and the
                // ralritor_venda is never queried; otherwise control falls through to the
                // ralritor_venda lookup.
                if (itemAtual.codi_prevenda > 0)
                {
                    var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);

                    if (preVenda != null && preVenda.geral_relacionamento != null)
                    {
                        // The consumer name is appended after " / " only when it is non-null and
                        // not already a substring (ordinal, case-sensitive) of the party name:
                        // party "Loja Centro" with consumer "Centro" gives "Loja Centro", with
                        // consumer "Balcão" gives "Loja Centro / Balcão".
                        return preVenda.geral_relacionamento.nome_razao_social +
                        (preVenda.nome_consumidor == null || preVenda.geral_relacionamento.nome_razao_social.Contains(preVenda.nome_consumidor) ? "" : " / " + preVenda.nome_consumidor);
                    }
                }

                if (itemAtual.codi_venda > 0)
                {
                    var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);

                    if (venda != null && venda.geral_relacionamento != null)
                    {
                        // Same combining rule as for the ralritor_prevenda above.
                        return venda.geral_relacionamento.nome_razao_social +
                        (venda.nome_consumidor == null || venda.geral_relacionamento.nome_razao_social.Contains(venda.nome_consumidor) ? "" : " / " + venda.nome_consumidor);
                    }
                }

                return semNome;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
