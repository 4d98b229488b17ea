/*
 * Translates a cost-centre key into its short reduced code for display, and back again. Each call
 * queries cash_centro_custo through a new CashEntidades context built from
 * Titanium.Login.ConexaoStringCash. The two directions are inverses only when a matching row
 * exists: Convert falls back to showing the raw key, while ConvertBack yields null for unknown
 * text.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorCentroDeCustosCodigo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            // short.Parse throws on text that is not a whole number within the short range, such
            // as "abc" or "40000". Only null is screened above.
            short codigo = short.Parse(value.ToString());

            cash_centro_custo entidadeEncontrada = (from p in new CashEntidades(Titanium.Login.ConexaoStringCash).cash_centro_custo
                                                        where p.codi_centro_custo == codigo
                                                        select p).FirstOrDefault();

            if(entidadeEncontrada!=null)
                return (entidadeEncontrada.nume_codigo_reduzido);
            else
                return (codigo);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            string textoDigitado = value.ToString();

            cash_centro_custo entidadeEncontrada = (from p in new CashEntidades(Titanium.Login.ConexaoStringCash).cash_centro_custo
                                                        where p.nume_codigo_reduzido == textoDigitado
                                                        select p).FirstOrDefault();

            if (entidadeEncontrada != null)
                return (entidadeEncontrada.codi_centro_custo);
            else
                return null;
        }

    }
}
