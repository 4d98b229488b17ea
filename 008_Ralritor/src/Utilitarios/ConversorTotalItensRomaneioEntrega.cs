/*
 * Totals product quantities over every ralritor_romaneio_entrega_item of a
 * ralritor_romaneio_entrega. It applies the same per-item rule as
 * ConversorItensVendaRomaneioEntrega: for each item, the linked ralritor_prevenda and
 * ralritor_venda are looked up on one shared new context. The summed qtde_produto of their item
 * lines is added to the total. The result is a decimal, but a value that is not a
 * ralritor_romaneio_entrega yields int 0.
 */
using Ralritor;
using Titanium;
using System;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    public class ConversorTotalItensRomaneioEntrega : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ralritor_romaneio_entrega romaneio = value as ralritor_romaneio_entrega;

            if (romaneio == null) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                decimal retorno = 0;

                // The items come from the passed object's own collection, materialized with ToList
                // before any lookup on the new context.
                var itensRomaneio = romaneio.ralritor_romaneio_entrega_item.ToList();

                foreach (var itemRomaneio in itensRomaneio)
                {
                    // Each item is looked up on its own, so up to two queries run per item, and a
                    // record referenced by two items is counted twice.
                    if (itemRomaneio.codi_prevenda > 0)
                    {
                        
                        var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemRomaneio.codi_prevenda);

                        if (preVenda != null)
                        {
                            retorno += preVenda.ralritor_prevenda_item.Sum(p => p.qtde_produto ?? 0m);
                        }
                    }

                    if (itemRomaneio.codi_venda > 0)
                    {
                        
                        var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemRomaneio.codi_venda);

                        if (venda != null)
                        {
                            retorno += venda.ralritor_venda_item.Sum(p => p.qtde_produto ?? 0m);
                        }
                    }
                }

                return retorno;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
