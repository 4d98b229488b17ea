/*
 * Fills a combo-box list with wood species from frota_especie_madeira, sorted by name, keyed by
 * codi_especie_madeira in chaveNumerica and shown by name alone. The second constructor filters
 * rows with a caller's predicate and may prepend a first item. Each constructor opens and disposes
 * its own context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class EspecieMadeiraItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public EspecieMadeiraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                foreach (frota_especie_madeira especieMadeira in contexto.frota_especie_madeira.AsNoTracking().OrderBy(p => p.nome_especie_madeira).ToList())
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveNumerica = especieMadeira.codi_especie_madeira, texto = especieMadeira.nome_especie_madeira});
            }
        }

        public EspecieMadeiraItem(Func<frota_especie_madeira, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // The Func predicate runs in memory over every row loaded from the table, before
                // the name sort.
                List<frota_especie_madeira> listaEspeciesMadeiras = contexto.frota_especie_madeira.Where(filtro).OrderBy(p => p.nome_especie_madeira).ToList();
                foreach (frota_especie_madeira especieMadeira in listaEspeciesMadeiras)
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveNumerica = especieMadeira.codi_especie_madeira, texto = especieMadeira.nome_especie_madeira});
            }

            // The leading item is added only when primeiroItem is non-empty and at least two
            // species matched; with zero or one match the list holds just the rows. This entry
            // sets chaveInteira = 0, while the species entries use chaveNumerica.
            if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1) ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveInteira = 0, texto = primeiroItem });
        }
    }
}
