/*
 * Turns an accounts-receivable code bound in the UI into that record's due date as short-date
 * text, looking the record up in the database on every conversion. Input that is null, unparsable
 * or zero gives an empty string without a query, and ConvertBack hands the value back unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Cash.Utilitarios
{
    [ValueConversion(typeof(Int32), typeof(String))]
    public class ConversorDataVencimentoContaReceber : IValueConverter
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
                // A failed parse leaves the code at 0, so text like "abc" ends in the empty-string
                // branch; negative codes still reach the query.
                Int32.TryParse(value.ToString(), out codigoContaReceber);

                if (codigoContaReceber==0)
                {
                    return "";
                }
                else
                {
                    string nomePrioridade = "";

                    // A fresh context is opened and disposed on each call, so every converted
                    // value costs one database round trip.
                    using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
                    {

                        cash_conta_receber contaReceber = (from p in ctx.cash_conta_receber where p.codi_conta_receber == codigoContaReceber select p).FirstOrDefault();
                        // A missing record or a null due date leaves the result as the empty
                        // string set above.
                        if(contaReceber != null && contaReceber.data_vencimento.HasValue)
                        {
                            nomePrioridade = contaReceber.data_vencimento.Value.ToShortDateString();
                        }
                        
                    }

                    return nomePrioridade;
                }
        }
        
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
