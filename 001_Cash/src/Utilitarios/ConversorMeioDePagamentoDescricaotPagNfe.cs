/*
 * Maps an internal payment-method code to a readable label, using the same grouping of internal
 * codes as ConversorMeioDePagamentotPagNfe, whose output codes appear in the case comments here. A
 * null value shows as empty. Text that does not parse as a short, or a number with no case, keeps
 * the "??" label. Only the forward direction is available.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(Int16))]
    public class ConversorMeioDePagamentoDescricaotPagNfe : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            // ?? – Outros *
            string descriMeioPagamentotPag = "??";

            // TryParse sets the code to 0 when parsing fails, and 0 has no case. So inputs such as
            // "x" or "70000" fall through and return "??".
            short codMeioPagtoNfe = 0;
            short.TryParse(value.ToString(), out codMeioPagtoNfe);

            // Several internal codes share one label: 1, 7 and 12 all read "Dinheiro", 4 and 5
            // read "Cheque", and 14 and 9 both read "Credito Anterior, Devolução". Any change to a
            // group here must also be made in ConversorMeioDePagamentotPagNfe to keep label and
            // code in step.
            switch (codMeioPagtoNfe)
            {
                case 1:
                case 7:
                case 12:
                    // 01 – Dinheiro *
                    descriMeioPagamentotPag = "Dinheiro";
                    break;
                case 4:
                case 5:
                    // 02 – Cheque *
                    descriMeioPagamentotPag = "Cheque";
                    break;
                case 3:
                case 20:
                    // 03 – Cartão de Crédito *
                    descriMeioPagamentotPag = "Cartão de Crédito";
                    break;
                case 2:
                case 19:
                    // 04 – Cartão de Débito *
                    descriMeioPagamentotPag = "Cartão de Débito";
                    break;
                case 6:
                    // 05 – Crédito Loja *
                    descriMeioPagamentotPag = "Crediário Loja";
                    break;
                case 17:
                    // 15 – Boleto Bancário
                    descriMeioPagamentotPag = "Boleto Bancario";
                    break;
                case 13:
                    // 16 – Depósito Bancário
                    descriMeioPagamentotPag = "Depósito Bancário";
                    break;
                case 21:
                    // 17 – Pagamento Instantâneo (PIX) – Dinâmico
                    descriMeioPagamentotPag = "Pix QrCode, Dinâmico";
                    break;
                case 15:
                    // 20 – Pagamento Instantâneo (PIX) – Estático
                    descriMeioPagamentotPag = "Pix Manual, Estático";
                    break;
                case 24:
                    // 18 – Transferência bancária, Carteira Digital
                    descriMeioPagamentotPag = "Carteira digital";
                    break;
                case 25:
                    // 19 – Programa de fidelidade, Cashback, Crédito Virtual *
                    descriMeioPagamentotPag = "CashBack, Programa de Fidelidade";
                    break;
                case 14:
                case 9:
                    // 21 – Crédito Loja ***
                    descriMeioPagamentotPag = "Credito Anterior, Devolução";
                    break;
                case 22:
                    // 22 – Pagamento Eletrônico não Informado - Falha de Hardware do Sistema de Automação da Empresa
                    descriMeioPagamentotPag = "Pgto.Eletrônico não integrado(Falha de Hardware)";
                    break;
                case 90:
                    // 90 – Sem pagamento
                    descriMeioPagamentotPag = "Sem Pagamento";
                    break;
                case 99:
                    // 99 – Outros
                    descriMeioPagamentotPag = "Outros";
                    break;
            }

            return descriMeioPagamentotPag;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Calling ConvertBack always throws NotImplementedException, so any binding that uses
            // this converter has to be one-way.
            throw new NotImplementedException();
        }

    }
}
