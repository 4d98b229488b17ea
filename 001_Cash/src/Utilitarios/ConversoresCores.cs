using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Cash.Utilitarios
{
    /// <summary>
    /// Cor do valor de um lançamento pela natureza do seu evento: desconto em vermelho, provento em azul.
    /// </summary>
    [ValueConversion(typeof(String), typeof(Brush))]
    public class MovimentosFuncionariosBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == "D" ? Brushes.Red : Brushes.Blue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Cor do valor de um movimento pelo seu tipo: débito em vermelho, crédito em azul.
    /// </summary>
    [ValueConversion(typeof(String), typeof(Brush))]
    public class ConversorTipoDebitoCreditoCor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == "D" ? Brushes.Red : Brushes.Blue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Cor de um saldo: negativo em vermelho, zero ou positivo em azul.
    /// </summary>
    [ValueConversion(typeof(Decimal), typeof(Brush))]
    public class ConversorTipoPositivoNegativoCor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && System.Convert.ToDecimal(value) < 0 ? Brushes.Red : Brushes.Blue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Cor do vencimento de uma conta (data de vencimento, valor em aberto): quitada em verde,
    /// vencida e em aberto em vermelho, a vencer em azul.
    /// </summary>
    public class ContasStatusForegroundConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var vencimento = values[0] as DateTime?;
            var aberto = values[1] is decimal ? (decimal)values[1] : 0;
            if (aberto <= 0)
                return Brushes.ForestGreen;
            return vencimento.HasValue && vencimento.Value.Date < DateTime.Today ? Brushes.Red : Brushes.Blue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Fundo do vencimento de um cheque (data de vencimento, data de baixa): vencido e não baixado
    /// em vermelho claro, os demais sem cor.
    /// </summary>
    public class ChequesStatusBackgroundConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var vencimento = values[0] as DateTime?;
            var baixa = values[1] as DateTime?;
            return !baixa.HasValue && vencimento.HasValue && vencimento.Value.Date < DateTime.Today
                ? Brushes.LightCoral
                : Brushes.Transparent;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Nome de uma conta bancária ou de caixa.
    /// </summary>
    [ValueConversion(typeof(cash_banco_caixa), typeof(String))]
    public class ConversorBancoCaixaNome : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bancoCaixa = value as cash_banco_caixa;
            return bancoCaixa == null ? "" : bancoCaixa.nome_banco_caixa;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Destino de uma transferência: a conta bancária ou de caixa (destinos "C" e "D"), ou a conta
    /// contábil debitada (destino "H").
    /// </summary>
    [ValueConversion(typeof(cash_conta_corrente_transferencia), typeof(String))]
    public class ConversorDestinoTransferencia : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var transferencia = value as cash_conta_corrente_transferencia;
            if (transferencia == null)
                return "";
            if (transferencia.tipo_destino == "H")
                return "Conta contábil " + transferencia.nume_conta_debito_destino;
            return transferencia.cash_banco_caixa_destino == null ? "" : transferencia.cash_banco_caixa_destino.nome_banco_caixa;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
