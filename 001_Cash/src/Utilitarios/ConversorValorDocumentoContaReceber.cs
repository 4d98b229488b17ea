/*
 * Converts an accounts-receivable code into that record's document amount, fetched from the
 * database on each call. Null, unparsable or zero codes yield an empty string, while any other
 * code returns a Decimal, and ConvertBack returns the value untouched.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Cash.Utilitarios
{
    [ValueConversion(typeof(Int32), typeof(Decimal))]
    public class ConversorValorDocumentoContaReceber : IValueConverter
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
                // A failed parse leaves 0; negative codes pass the zero check below and are still
                // queried.
                Int32.TryParse(value.ToString(), out codigoContaReceber);

                if (codigoContaReceber==0)
                {
                    return "";
                }
                else
                {
                    // Starting at 0 means a code with no matching record displays 0 rather than an
                    // empty string.
                    Decimal valorDocumento = 0;

                    using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
                    {

                        cash_conta_receber contaReceber = (from p in ctx.cash_conta_receber where p.codi_conta_receber == codigoContaReceber select p).FirstOrDefault();
                        if(contaReceber != null)
                        {
                            // A null amount on the record is shown as 0 as well, for example a
                            // record with no value stored yields 0.
                            valorDocumento = contaReceber.valo_documento ?? 0;
                        }
                        
                    }

                    return valorDocumento;
                }
        }
        
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
