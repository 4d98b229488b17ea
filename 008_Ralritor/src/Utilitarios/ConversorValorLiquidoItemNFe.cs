/*
 * Computes an NF-e item's net value as valo_total minus valo_desconto, counting a null discount as
 * 0. A value that is not a fiscal_nfe_item gives 0. ConvertBack passes the value through
 * unchanged.
 */
using System;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(fiscal_nfe_item), typeof(decimal))]
    public class ConversorValorLiquidoItemNFe : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            fiscal_nfe_item item = value as fiscal_nfe_item;

            decimal valorLiquidoItem = 0;

            if (item != null)
                valorLiquidoItem = (item.valo_total - (item.valo_desconto == null ? 0 : (decimal)item.valo_desconto)).Value;

            return valorLiquidoItem;
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
