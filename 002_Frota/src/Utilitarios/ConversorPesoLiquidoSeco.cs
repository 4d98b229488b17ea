using System;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    /// <summary>
    /// One-way WPF converter that turns a whole frota_pesagem row into its net dry weight text; it
    /// binds to the row itself, not to a single weight field.
    /// </summary>
    public class ConversorPesoLiquidoSeco : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null and non-pesagem values both give an empty cell rather than throwing.
            if (value == null )
                return "";      
            var pesagem = value as frota_pesagem;
            if (pesagem == null)
                return "";          
            // Net = gross load minus vehicle tare minus the damaged, impurity and moisture
            // discounts, shown with group separators and no decimals; e.g. 30000 - 12000 - 100 -
            // 200 - 300 gives "17,400" in an en-US culture.
            return string.Format("{0:n0}", pesagem.peso_bruto_carga - pesagem.peso_tara_veiculo - pesagem.peso_desconto_avariado - pesagem.peso_desconto_impureza - pesagem.peso_desconto_umidade);
        }

        /// <summary>
        /// Passes the edited value straight back; the weight cannot be rebuilt from the display
        /// text.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
