using System;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Cash.Utilitarios
{
    /// <summary>
    /// Descrição do meio de pagamento (TipoMeioDePagamento) a partir do número gravado.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorMeioDePagamentoDescricao : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            short codigo;
            if (value == null || !short.TryParse(value.ToString(), out codigo) || !Enum.IsDefined(typeof(TipoMeioDePagamento), (int)codigo))
                return "";
            return ((TipoMeioDePagamento)codigo).ObterDescricaoEnun();
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
