/*
 * Shows whether an accounts-receivable record is marked, reading its stat_marcada flag from the
 * database by code. Null, non-numeric, zero or negative codes, and codes with no record, all give
 * false, and ConvertBack passes the value through.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Cash.Utilitarios
{
    [ValueConversion(typeof(Int32), typeof(Decimal))]
    public class ConversorStatusMarcadaContaReceber : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Int32 codigoContaReceber = 0;

            // The check short-circuits, so TryParse runs only on non-null values and a failed
            // parse never reaches the query.
            if (value == null || !Int32.TryParse(value.ToString(), out codigoContaReceber) || codigoContaReceber <= 0)
            {
                return false;
            }

            using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {

                cash_conta_receber contaReceber = (from p in ctx.cash_conta_receber where p.codi_conta_receber == codigoContaReceber select p).FirstOrDefault();
                if(contaReceber != null)
                {
                    return contaReceber.stat_marcada;
                }
                
            }

            return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
