using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;
using Titanium;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Drop-down source of pesticide and fertilizer stock sections, keyed by
    /// codi_secao_defensivo_fertilizante and showing its name, loaded once when constructed.
    /// </summary>
    public class SecaoEstoqueDefensivoFertilizanteItem
    {
        private List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens
        {
            get { return listaItens; }
            set { listaItens = value; }
        }

        public SecaoEstoqueDefensivoFertilizanteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Each construction opens its own context and queries the database; the list is a
            // snapshot and does not refresh.
            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_secao_defensivo_fertilizante.AsNoTracking().OrderBy(p => p.nome_secao_defensivo_fertilizante).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_secao_defensivo_fertilizante, texto = item.nome_secao_defensivo_fertilizante });
            }
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where runs in memory after every
        /// frota_secao_defensivo_fertilizante row has been loaded.
        /// </summary>
        public SecaoEstoqueDefensivoFertilizanteItem(Func<frota_secao_defensivo_fertilizante, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // An optional first entry with no key, such as an "all" choice, stays at the top ahead
            // of the sorted names.
            if(!string.IsNullOrEmpty(primeiroItem))
            ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });

            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_secao_defensivo_fertilizante.Where(filtro).OrderBy(p => p.nome_secao_defensivo_fertilizante).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_secao_defensivo_fertilizante, texto = item.nome_secao_defensivo_fertilizante });
            }
        }
    }
}
