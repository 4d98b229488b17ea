/*
 * Turns the numeric origin code of a daily cash entry into its description. The value's text is
 * parsed as a short, and a null value gives an empty string. Text that fails to parse, which
 * leaves 0, and numbers without a case both give "??". Codes 1 to 20 and 23 have descriptions, so
 * 21 and 22 also show "??". The conversion is one-way, because ConvertBack throws.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorOrigemCaixaDiario : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            short origemCaixaDiario = 0;
            // TryParse writes 0 on failure, for example with "abc" or with a value above 32767,
            // and 0 reaches the default branch.
            short.TryParse(value.ToString(), out origemCaixaDiario);

            switch (origemCaixaDiario)
            {
                case 1:
                        return "Troco/Abertura de Caixa";
                case 2:
                        return "Sangria de Caixa";
                case 3:
                    return "Pagamento SEM PROVISÃO";
                case 4:
                        return "Venda";
                case 5:
                        return "Troco de Venda";
                case 6:
                        return "Devolução de Venda";
                case 7:
                    return "Diferença de Troca";
                case 8:
                        return "Recebimento Parcial de Conta";
                case 9:
                        return "Recebimento Total de Conta";
                case 10:
                        return "Troco de Recebto.de Conta";
                case 11:
                        return "Pagamento Parcial de Conta";
                case 12:
                        return "Pagamento Total de Conta ";
                case 13:
                        return "Transf.Financeira";
                case 14:
                    return "Estorno de Lançto do Caixa";
                case 15:
                        return "Suprimento de Caixa";
                case 16:
                        return "Crédito de Cliente";
                case 17:
                        return "Redução/Baixa Créd.de Cliente";
                case 18:
                        return "Baixa de Cheque Recebido";
                case 19:
                    return "Baixa Vale Haver-Venda";
                case 20:
                    return "Emissão de Vale Haver";
                case 23:
                    return "Entrada/Lançto.Manual";
                default:
                    return "??";
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }


}
