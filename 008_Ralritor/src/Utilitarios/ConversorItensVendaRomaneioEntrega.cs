/*
 * WPF value converter that turns a ralritor_romaneio_entrega_item into the total product quantity
 * of the records it references. Each call opens a new RalritorEntidades on
 * Login.ConexaoStringRalritor, disposed when the call ends. The ralritor_prevenda and the
 * ralritor_venda are each looked up when their code is positive. ConvertBack passes the value
 * through unchanged.
 */
using Ralritor;
using Titanium;
using System;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    public class ConversorItensVendaRomaneioEntrega : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ralritor_romaneio_entrega_item itemAtual = value as ralritor_romaneio_entrega_item;

            // Any value that is not a ralritor_romaneio_entrega_item yields a boxed int 0 and no
            // context is opened; the normal path returns a decimal.
            if (itemAtual == null) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                decimal totalItens = 0m;

                if (itemAtual.codi_prevenda > 0)
                {
                    
                    var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);

                    if (preVenda != null)
                    {
                        // Null quantities count as zero, so lines of 2, null and 3.5 add 5.5.
                        totalItens += preVenda.ralritor_prevenda_item.Sum(p => p.qtde_produto ?? 0m);
                    }
                }

                // This is not an else branch: an item carrying both codes gets both totals added
                // together.
                if (itemAtual.codi_venda > 0)
                {
                    
                    var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);

                    if (venda != null)
                    {
                        totalItens += venda.ralritor_venda_item.Sum(p => p.qtde_produto ?? 0m);
                    }
                }

                return totalItens;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
