using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Código do modelo da nota fiscal para o nome que a lista de notas mostra ("55" dá "NF-e",
    /// "65" dá "NFC-e"), pela lista de modelos de ModeloNfItem; um código fora dela aparece como está.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorModeloNotaFiscal : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            var modelo = new ModeloNfItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
            return modelo == null ? value.ToString() : modelo.texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
