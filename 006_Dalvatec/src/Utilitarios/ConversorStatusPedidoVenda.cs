using System;
using System.Linq;
using System.Windows.Data;

namespace Dalvatec.Utilitarios
{
    /// <summary>
    /// Maps the one-letter order status (stat_pedido_venda) to its caption from StatusPedidoVendaItem.
    /// A null value reads as empty; a value that is no code of the list is shown as it is.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorStatusPedidoVenda : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            var item = new StatusPedidoVendaItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
            return item == null ? value.ToString() : item.texto;
        }

        /// <summary>
        /// One-way converter: binding back from the caption throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
