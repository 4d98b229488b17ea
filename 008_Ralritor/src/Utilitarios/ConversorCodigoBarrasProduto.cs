/*
 * Shows a product's barcode for a bound product code and, in reverse, turns a typed barcode into
 * the product code. Both directions look up ralritor_produto in a new RalritorEntidades context.
 * Convert returns text, which is empty for null, empty, non-numeric, non-positive or unknown
 * codes. ConvertBack returns the int product code, or null when no product matches.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorCodigoBarrasProduto : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            var codigoProduto = 0;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // Text that is not numeric leaves codigoProduto at 0 and falls to the else branch,
                // which returns nomeDescricaoProduto, still "".
                int.TryParse(value.ToString(), out codigoProduto);
                string nomeDescricaoProduto = "";
                if (codigoProduto > 0)
                {
                    using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                    {
                        var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
                        if (produto != null)
                        {
                            return produto.codi_barras.ToString();
                        }
                    }
                }
                else
                {
                    return nomeDescricaoProduto;
                }
            }
            else
            {
                return "";
            }
            // Reached only when a positive code matches no product.
            return "";
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            var codigoBarras = 0L;
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                // Text that does not parse as a long leaves codigoBarras at 0, so the search only
                // succeeds if a product is stored with barcode 0.
                long.TryParse(value.ToString(), out codigoBarras);
                int codigoProduto = 0;
                using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                {
                    var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);
                    if (produto == null)
                        return null;
                    // The code is copied out while the context is still open, then returned boxed
                    // as an int.
                    codigoProduto = produto.codi_produto;
                }
                return codigoProduto;
            }
            return null;
        }
    }
}
