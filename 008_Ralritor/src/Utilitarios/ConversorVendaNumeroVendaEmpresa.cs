/*
 * Translates between a sale's key codi_venda, the bound source value, and its per-company
 * nume_venda_empresa, the displayed value. Convert looks up by key. ConvertBack looks up the typed
 * number within Login.EmpresaRegistrada's company. Each direction opens its own new context.
 */
using Ralritor;
using Titanium;
using System;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    public class ConversorVendaNumeroVendaEmpresa : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return 0;

            int codigo;
            // A failed parse leaves codigo at 0, so non-numeric text is treated the same as an
            // empty value.
            int.TryParse(value.ToString(), out codigo);

            if (codigo == 0) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == codigo);
                // An unknown codi_venda displays as 0.
                return venda != null ? venda.nume_venda_empresa : 0;
            }            
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return 0;

            int codigo;
            int.TryParse(value.ToString(), out codigo);

            if (codigo == 0) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The number is matched together with the current company's codi_empresa, so
                // typing 15 returns the codi_venda of that company's sale 15, or 0 if none exists.
                var venda = contexto.ralritor_venda.FirstOrDefault(p => p.nume_venda_empresa == codigo && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                return venda != null ? venda.codi_venda : 0;
            }            
        }
    }
}
