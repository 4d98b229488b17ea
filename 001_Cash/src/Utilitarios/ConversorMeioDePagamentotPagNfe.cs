/*
 * Maps an internal payment-method code to the two-digit code given in each case comment, returned
 * as a string that keeps its leading zero; for example, internal 4 becomes "02". The grouping of
 * internal codes matches ConversorMeioDePagamentoDescricaotPagNfe, so for the same input the two
 * converters give a code and its label. A null value gives an empty string, and unparseable or
 * unmapped values give "??".
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(Int16))]
    public class ConversorMeioDePagamentotPagNfe : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            // ?? – Outros *
            string descriMeioPagamentotPag = "??";

            short codMeioPagtoNfe = 0;
            // If parsing fails, the code stays 0, which no case matches, so the result is "??".
            short.TryParse(value.ToString(), out codMeioPagtoNfe);

            // Output codes do not follow input order: internal 21 maps to "17", 24 to "18", 25 to
            // "19" and 15 to "20". Code 1, 7 or 12 gives "01", and 14 or 9 gives "21". A new
            // internal code needs a case here and in the description converter.
            switch (codMeioPagtoNfe)
            {
                case 1:
                case 7:
                case 12:
                    // 01 – Dinheiro *
                    descriMeioPagamentotPag = "01";
                    break;
                case 4:
                case 5:
                    // 02 – Cheque *
                    descriMeioPagamentotPag = "02";
                    break;
                case 3:
                case 20:
                    // 03 – Cartão de Crédito *
                    descriMeioPagamentotPag = "03";
                    break;
                case 2:
                case 19:
                    // 04 – Cartão de Débito *
                    descriMeioPagamentotPag = "04";
                    break;
                case 6:
                    // 05 – Crédito Loja *
                    descriMeioPagamentotPag = "05";
                    break;
                case 17:
                    // 15 – Boleto Bancário
                    descriMeioPagamentotPag = "15";
                    break;
                case 13:
                    // 16 – Depósito Bancário
                    descriMeioPagamentotPag = "16";
                    break;
                case 21:
                    // 17 – Pagamento Instantâneo (PIX) – Dinâmico
                    descriMeioPagamentotPag = "17";
                    break;
                case 15:
                    // 20 – Pagamento Instantâneo (PIX) – Estático
                    descriMeioPagamentotPag = "20";
                    break;
                case 24:
                    // 18 – Transferência bancária, Carteira Digital
                    descriMeioPagamentotPag = "18";
                    break;
                case 25:
                    // 19 – Programa de fidelidade, Cashback, Crédito Virtual *
                    descriMeioPagamentotPag = "19";
                    break;
                case 14:
                case 9:
                    // 21 – Crédito Loja ***
                    descriMeioPagamentotPag = "21";
                    break;
                case 22:
                    // 22 – Pagamento Eletrônico não Informado - Falha de Hardware do Sistema de Automação da Empresa
                    descriMeioPagamentotPag = "22";
                    break;
                case 90:
                    // 90 – Sem pagamento
                    descriMeioPagamentotPag = "90";
                    break;
                case 99:
                    // 99 – Outros
                    descriMeioPagamentotPag = "99";
                    break;
            }

            return descriMeioPagamentotPag;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Convert can be used; ConvertBack always throws, so bindings must be one-way.
            throw new NotImplementedException();
        }

    }
}
