/*
 * Formats an operational-account key as "key. name" from its cash_conta_operacional row. For
 * example, key 12 with name "Loja" displays "12. Loja". A null, non-numeric, zero or negative
 * value, or a key with no row, shows as an empty string.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorContaOperacionalCodigob : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {

            int codigo = 0;
            // TryParse leaves codigo at 0 on failure, and a null value is passed to it as null.
            // Both cases skip the database query below.
            int.TryParse(value != null ? value.ToString() : null, out codigo);

            string nomeDoCliente = "";

            if (codigo > 0)
            {
                // The context is disposed as soon as the single lookup finishes.
                using (CashEntidades entidades = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    cash_conta_operacional ContaEncontrada = entidades.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == codigo);
                    if (ContaEncontrada != null)
                    {
                        nomeDoCliente = ContaEncontrada.codi_conta_operacional + ". " + ContaEncontrada.nome_conta_operacional;
                    }
                }
            }

            return nomeDoCliente;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }
}
