using System;
using System.Linq;
using System.Windows.Data;

namespace Dalvatec.Utilitarios
{
    /// <summary>
    /// Maps the one-letter transport status (stat_transporte_tora) to its caption from StatusTransporteToraItem.
    /// A null value reads as empty; a value that is no code of the list is shown as it is.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorStatusTransporteTora : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            var item = new StatusTransporteToraItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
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
