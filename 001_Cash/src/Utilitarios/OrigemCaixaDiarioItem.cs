using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Cash.Utilitarios
{
    /// <summary>
    /// The origins of a daily cash entry (tipo_origem_movimento), named as ConversorOrigemCaixaDiario names them.
    /// </summary>
    public class OrigemCaixaDiarioItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public OrigemCaixaDiarioItem()
        {
            var conversor = new ConversorOrigemCaixaDiario();
            ListaItens = new short[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 23 }
                .Select(p => new ItemCaixaCombinacao { chaveNumerica = p, texto = (string)conversor.Convert(p, null, null, null) })
                .ToList();
        }
    }
}
