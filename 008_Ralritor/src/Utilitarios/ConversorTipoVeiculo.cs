using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Shows the category of a client vehicle (tipo_veiculo: C, O, H, M, I of TipoVeiculoItem) by
    /// its name in the vehicle list; an unknown code is shown as it is.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorTipoVeiculo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            var codigo = value.ToString().Trim();
            var item = new TipoVeiculoItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == codigo);
            return item != null ? item.texto : codigo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
