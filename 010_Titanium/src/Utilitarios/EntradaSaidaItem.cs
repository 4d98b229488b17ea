/*
 * Fixed two-entry list for an entry or exit choice, keyed by the characters "E" and "S". No
 * database is read.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class EntradaSaidaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public EntradaSaidaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "E", texto = "ENTRADA" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "S", texto = "SAÍDA" });
        }
    }
}
