using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.VendedoresRepresentantes
{
    /// <summary>
    /// Nome do tipo ("V" vendedor, "R" representante, "A" ambos) pela TipoVendedorRepresentanteItem
    /// </summary>
    public class ConversorVendedorRepresentante : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var item = new TipoVendedorRepresentanteItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value as string);
            return item == null ? "" : item.texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
