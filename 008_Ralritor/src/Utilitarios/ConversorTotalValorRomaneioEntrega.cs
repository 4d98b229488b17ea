/*
 * Totals the valo_liquido of the records linked by every ralritor_romaneio_entrega_item of a
 * ralritor_romaneio_entrega. Each item's ralritor_prevenda and ralritor_venda are looked up on one
 * new context when their codes are positive. The result is a decimal, but a value that is not a
 * ralritor_romaneio_entrega yields int 0.
 */
using Ralritor;
using Titanium;
using System;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    public class ConversorTotalValorRomaneioEntrega : System.Windows.Data.IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ralritor_romaneio_entrega romaneio = value as ralritor_romaneio_entrega;

            if (romaneio == null) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                decimal retorno = 0;

                // Materialized before the loop so that the per-item queries on the new context run
                // over a fixed list.
                var itensRomaneio = romaneio.ralritor_romaneio_entrega_item.ToList();

                foreach (var itemRomaneio in itensRomaneio)
                {
                    if (itemRomaneio.codi_prevenda > 0)
                    {
                        
                        var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemRomaneio.codi_prevenda);

                        if (preVenda != null)
                        {
                            // A null valo_liquido counts as zero, so items worth 100.00, null and
                            // 50.50 total 150.50.
                            retorno += preVenda.valo_liquido ?? 0m;
                        }
                    }

                    // Both codes are checked independently, and a record referenced by two items
                    // contributes its value twice.
                    if (itemRomaneio.codi_venda > 0)
                    {
                        
                        var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemRomaneio.codi_venda);

                        if (venda != null)
                        {
                            retorno += venda.valo_liquido ?? 0m;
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
