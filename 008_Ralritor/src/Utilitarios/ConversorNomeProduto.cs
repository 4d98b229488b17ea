/*
 * Shows the product name for a bound product code, with nume_produto_anp added when it is set, by
 * looking up ralritor_produto in a new RalritorEntidades context. Null, empty, non-positive or
 * unknown codes give empty text, and converting back is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorNomeProduto : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            var codigoProduto = 0.0;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // Text that is not numeric leaves the code at 0.0, so the query is skipped and ""
                // is returned.
                double.TryParse(value.ToString(), out codigoProduto);
                string nomeDescricaoProduto = "";
                if (codigoProduto > 0)
                {
                    using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                    {
                        var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
                        if (produto != null)
                        {
                            nomeDescricaoProduto = produto.nome_produto;
                            if (!string.IsNullOrEmpty(produto.nume_produto_anp))
                                nomeDescricaoProduto += "- " + produto.nume_produto_anp;
                        }
                    }
                }
                return nomeDescricaoProduto;
            }
            else
            {
                return "";
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
