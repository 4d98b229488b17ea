/*
 * Loads farms_especie rows into combo-box items keyed by codi_especie, labelled and sorted by
 * nome_especie. A second constructor takes a filter and an optional placeholder entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class EspecieItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public EspecieItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The query is enumerated directly inside the using block, so the loop must stay
                // there while the context is open.
                foreach (var item in dbc.farms_especie.OrderBy(p => p.nome_especie)) ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_especie, texto = item.nome_especie });
            }
        }

        public EspecieItem(Func<farms_especie, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // filtro is a Func, so the full table is loaded and then filtered and sorted in
                // memory. The foreach below enumerates it before the context is disposed.
                var itens = dbc.farms_especie.Where(filtro).OrderBy(p => p.nome_especie);
                foreach (var item in itens) ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_especie, texto = item.nome_especie });
            }
            // The placeholder has no key and is inserted at index 0 only when primeiroItem is not
            // null or empty.
            if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });
        }
    }
}
