using System;
using System.Windows.Data;
namespace Titanium.Utilitarios
{
    /// <summary>
    /// Printer port code of the access point (PortaImpressoraItem: 0 none, 1 USB, 2 LPT1, 3 REDE)
    /// to the port name that the printing code opens.
    /// </summary>
    [ValueConversion(typeof(short), typeof(String))]
    public class ConversorPortaImpressora : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
            short codigo = 0;
            short.TryParse(value.ToString(), out codigo);
            var porta = new PortaImpressoraItem().ListaItens.Find(p => p.chaveNumerica == codigo);
            return porta == null || codigo == 0 ? "" : porta.texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
