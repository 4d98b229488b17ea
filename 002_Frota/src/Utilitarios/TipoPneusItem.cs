/*
 * Builds tyre-type choices from frota_tipo_pneu, ordered by description, with codi_tipo_pneu as
 * numeric key and desc_tipo_pneu as text. The parameterless constructor loads all types without
 * change tracking; the overload applies a filter and an optional leading entry. Each constructor
 * opens and disposes its own FrotaEntidades context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class TipoPneusItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoPneusItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_tipo_pneu> lista = contexto.frota_tipo_pneu.OrderBy(p => p.desc_tipo_pneu).AsNoTracking().ToList();
                foreach (frota_tipo_pneu item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_tipo_pneu, texto = item.desc_tipo_pneu });
            }
        }

        public TipoPneusItem(Func<frota_tipo_pneu, Boolean> filtro, string primeiroItem = null)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // filtro is a Func, so rows are filtered and sorted in memory after the full table
                // is read.
                List<frota_tipo_pneu> lista = contexto.frota_tipo_pneu.Where(filtro).OrderBy(p => p.desc_tipo_pneu).ToList();
                foreach (frota_tipo_pneu item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_tipo_pneu, texto = item.desc_tipo_pneu });
            }
            // When primeiroItem is omitted nothing is added; otherwise the key-0 entry needs at
            // least two types, so a single match gives a one-entry list.
            if (!String.IsNullOrEmpty(primeiroItem))
            {
                if (ListaItens.Count > 1)
                    ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });
            }
        }
    }
}
