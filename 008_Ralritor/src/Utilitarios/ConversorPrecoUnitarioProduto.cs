/*
 * Looks up a product's prec_unitario1 by product code and returns it as a decimal. A null value
 * returns the integer 0 rather than a decimal. Non-numeric, non-positive or unknown codes return
 * 0.0M. ConvertBack returns null whatever it receives.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorPrecoUnitarioProduto : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if(value == null)
                return 0;

            var codigoProduto = 0.0;
            // Text that is not numeric stays 0.0, so the product query is skipped.
            double.TryParse(value.ToString(), out codigoProduto);
            decimal precoUnitario = 0.0M;
            if (codigoProduto > 0)
            {
                using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                {
                    var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
                    precoUnitario = produto != null ? produto.prec_unitario1 : 0.0M;
                }
            }
            return precoUnitario;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
