/*
 * Fixed two-entry list for choosing the first or second thirteenth-salary instalment, keyed by the
 * characters "1" and "2".
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class ParcelaDecimoTerceiroItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ParcelaDecimoTerceiroItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "1", texto = "1ª Parcela" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "2", texto = "2ª Parcela" });
        }
    }
}
