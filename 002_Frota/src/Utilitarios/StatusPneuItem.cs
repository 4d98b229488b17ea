/*
 * Offers tyre status choices keyed by a one-letter code: either a fixed four-entry list, or the
 * stat_pneu values of frota_pneu rows that pass a caller filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class StatusPneuItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public StatusPneuItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BAIXADO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "R", texto = "RODANDO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DISPONÍVEL" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "E", texto = "RECAPANDO" });
        }

        public StatusPneuItem(Func<frota_pneu, Boolean> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Added to the still-empty list before the query, so it ends up at index 0 with no
            // count check, even when no tyre matches.
            if (!String.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // Each matching tyre adds its own entry with stat_pneu as key and text, so a
                // status repeats once per tyre; the filter runs in memory.
                List<frota_pneu> lista = contexto.frota_pneu.Where(filtro).OrderBy(p => p.stat_pneu).ToList();
                foreach (frota_pneu item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = item.stat_pneu, texto = item.stat_pneu });
            }
        }
    }
}
