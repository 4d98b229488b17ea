/*
 * Builds a display label for a fuel pump code. The label is the pump's nume_bico from
 * ralritor_bomba_combustivel, followed by " - " and the name of the pump's product when that
 * product exists. Both lookups share one RalritorEntidades context. The conversion is one-way.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorCodigoBicoCombProduto : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                double codigoBombaComb = 0;
                // The code is parsed as a double and compared with the key in the query. Text that
                // is not numeric stays 0, skips the query and returns "".
                double.TryParse(value.ToString(), out codigoBombaComb);

                string nomeDescricaoProduto = "";

                if (codigoBombaComb > 0)
                {
                    using (RalritorEntidades entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                    {
                        var bomba = entidades.ralritor_bomba_combustivel.FirstOrDefault(p => p.codi_bomba_combustivel == codigoBombaComb);
                        // "???" marks a pump code that was not found, as opposed to empty input. A
                        // pump found with nozzle 3 and product "X" gives "3 - X"; if its product
                        // is missing, it gives "3".
                        nomeDescricaoProduto = bomba != null ? bomba.nume_bico.ToString() : "???";

                        if(bomba != null)
                        {
                            var codigoProduto = bomba.codi_produto;
                            var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
                            if(produto != null)
                                nomeDescricaoProduto += " - " + produto.nome_produto;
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
