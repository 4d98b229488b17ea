/*
 * Fills ListaItens with defensive/fertilizer groups ordered by name, keyed numerically by
 * codi_grupo_defensivo_fertilizante with the name as text. The parameterless constructor loads
 * every row without change tracking; the other applies a caller filter and can prepend a
 * placeholder entry. Each constructor opens and disposes its own FrotaEntidades context, and
 * ToList reads the rows before the context closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class GrupoDefensivoFertilizanteItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public GrupoDefensivoFertilizanteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_grupo_defensivo_fertilizante> lista = contexto.frota_grupo_defensivo_fertilizante.OrderBy(p => p.nome_grupo_defensivo_fertilizante).AsNoTracking().ToList();
                foreach (frota_grupo_defensivo_fertilizante item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_grupo_defensivo_fertilizante, texto = item.nome_grupo_defensivo_fertilizante });
            }
        }

        public GrupoDefensivoFertilizanteItem(Func<frota_grupo_defensivo_fertilizante, Boolean> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // Because filtro is a Func rather than an expression, the whole table is read and
                // then filtered and sorted in memory.
                List<frota_grupo_defensivo_fertilizante> lista = contexto.frota_grupo_defensivo_fertilizante.Where(filtro).OrderBy(p => p.nome_grupo_defensivo_fertilizante).ToList();
                foreach (frota_grupo_defensivo_fertilizante item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_grupo_defensivo_fertilizante, texto = item.nome_grupo_defensivo_fertilizante });
            }
            if (!String.IsNullOrEmpty(primeiroItem))
            {
                // The placeholder (key 0) is added only with two or more results, so a single
                // matching group yields a one-entry list with no placeholder.
                if (ListaItens.Count > 1)
                    ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });
            }
        }
    }
}
