/*
 * Translates between a payroll event's internal code and its visible event number. Convert looks
 * the event up by code and shows its number, and ConvertBack looks it up by the typed number and
 * returns its code, each opening its own database context. Empty input gives an empty string going
 * one way and null going the other.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;


namespace Cash.Utilitarios
{
    [ValueConversion(typeof(String), typeof(Int16))]
    public class ConversorNumeroEvento : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Int16 numeroEvento;
            Int16 codigoEvento;

            if (value==null || String.IsNullOrEmpty(value.ToString()))
            {
                return "";
            }
            else
            {

                codigoEvento = 0;
                // Parsing into Int16 means non-numeric text or values above 32767 leave the code
                // at 0, which skips the lookup and returns 0.
                Int16.TryParse(value.ToString(), out codigoEvento);

                numeroEvento = 0;
                if (codigoEvento > 0)
                {
                    using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
                    {
                        var eventoFolhaPagamento = (from p in ctx.cash_evento_folha_pagamento where p.codi_evento == codigoEvento select p).FirstOrDefault();

                        numeroEvento = (Int16)(eventoFolhaPagamento == null ? 0 : eventoFolhaPagamento.nume_evento);
                    }
                }

                return numeroEvento;
            }

            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Int16 numeroEventos;

            if (String.IsNullOrEmpty(value.ToString())) return null;

            // Unlike Convert, Parse throws on non-numeric or out-of-range text.
            numeroEventos = Int16.Parse(value.ToString());

            using (CashEntidades ctx = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                cash_evento_folha_pagamento eventoFolhaPagamento = (from p in ctx.cash_evento_folha_pagamento where p.nume_evento == numeroEventos select p).FirstOrDefault();

                // If several events share a number, the first one the query yields is used, and no
                // match gives null.
                if (eventoFolhaPagamento == null) return null;

                return eventoFolhaPagamento.codi_evento;
            }
        }
    }
}
