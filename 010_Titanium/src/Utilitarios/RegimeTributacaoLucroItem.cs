/*
 * Fixed list of three profit-taxation regimes keyed by the characters "0" to "2". No database is
 * read.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class RegimeTributacaoLucroItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public RegimeTributacaoLucroItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Keys here start at "0", unlike the tax-regime list, whose keys start at "1".
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "0", texto = "SIMPLES NACIONAL" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "1", texto = "LUCRO PRESUMIDO" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "2", texto = "LUCRO REAL" });
        }
    }
}
