/*
 * Shows the company sale number for a sale-instalment key, in two lookups inside one CashEntidades
 * context. It finds the ralritor_venda_parcela row by codi_venda_parcela, then the ralritor_venda
 * row by that instalment's codi_venda, and returns nume_venda_empresa as text. Null, empty,
 * non-numeric or non-positive input, a missing instalment and a missing sale all give an empty
 * string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    public class ConversorParcelaNumeroVendaEmpresa : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString())) return "";
            
            int codigoVendaParcela = 0;
            int.TryParse(value.ToString(), out codigoVendaParcela);
            if (codigoVendaParcela > 0)
            {
                using (CashEntidades entidades = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    ralritor_venda_parcela parcelaExistente = entidades.ralritor_venda_parcela.FirstOrDefault(p => p.codi_venda_parcela == codigoVendaParcela);
                    if (parcelaExistente!=null)
                    {
                        ralritor_venda vendaExistente = entidades.ralritor_venda.FirstOrDefault(p => p.codi_venda == parcelaExistente.codi_venda);
                        // Returning from inside the using block still disposes the context before
                        // the text reaches the binding.
                        return vendaExistente != null ? vendaExistente.nume_venda_empresa.ToString() : "";
                    }
                }
            }
            
            return "";
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }


}
