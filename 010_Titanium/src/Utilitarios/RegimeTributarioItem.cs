/*
 * Fixed list of four tax-regime options keyed by the characters "1" to "4". No database is read.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class RegimeTributarioItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public RegimeTributarioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // The keys are strings, not numbers, so callers match the selection through
            // chaveCaractere rather than chaveNumerica.
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "1", texto = "SIMPLES NACIONAL" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "2", texto = "SIMPLES NACIONAL - Excesso de Sublimite de Receita Bruta" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "3", texto = "REGIME NORMAL" });
            ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = "4", texto = "MEI - Micro Empreendedor Individual" });
        }
    }
}
