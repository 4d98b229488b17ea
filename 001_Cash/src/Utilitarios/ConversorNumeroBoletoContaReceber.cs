/*
 * Maps an accounts-receivable code from a binding to that record's boleto number, read from the
 * database each time Convert runs. Null, unparsable or zero codes give an empty string without
 * touching the database, as does a code with no matching record, and ConvertBack returns its input
 * as is.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Cash.Utilitarios
{
    [ValueConversion(typeof(Int32), typeof(Decimal))]
    public class ConversorNumeroBoletoContaReceber : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Int32 codigoContaReceber;

            if (value==null)
            {
                return "";
            }
            else
            {
                codigoContaReceber = 0;
                // A failed parse leaves 0, so non-numeric input falls into the empty-string branch
                // below.
                Int32.TryParse(value.ToString(), out codigoContaReceber);

                if (codigoContaReceber==0)
                {
                    return "";
                }
                else
                {
                    using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
                    {

                        cash_conta_receber contaReceber = (from p in ctx.cash_conta_receber where p.codi_conta_receber == codigoContaReceber select p).FirstOrDefault();
                        if(contaReceber != null)
                        {
                            // Returning from inside the using block still disposes the context
                            // before the value reaches the binding.
                            return contaReceber.nume_boleto;
                        }
                        
                    }

                    return "";
                }
        }
        
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
