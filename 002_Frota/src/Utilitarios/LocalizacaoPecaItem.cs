using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;
using Titanium;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Drop-down source of part sections, keyed by codi_secao_peca and showing nome_secao_peca,
    /// loaded once when constructed.
    /// </summary>
    public class LocalizacaoPecaItem
    {
        private List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens
        {
            get { return listaItens; }
            set { listaItens = value; }
        }

        public LocalizacaoPecaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Each construction opens its own context and queries the database; the list is a
            // snapshot and does not refresh.
            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_secao_peca.AsNoTracking().OrderBy(p => p.nome_secao_peca).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_secao_peca, texto = item.nome_secao_peca });
            }
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where runs in memory after every
        /// frota_secao_peca row has been loaded.
        /// </summary>
        public LocalizacaoPecaItem(Func<frota_secao_peca, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // An optional first entry with no key, such as an "all" choice, stays at the top ahead
            // of the sorted names.
            if(!string.IsNullOrEmpty(primeiroItem))
            ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });

            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_secao_peca.Where(filtro).OrderBy(p => p.nome_secao_peca).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_secao_peca, texto = item.nome_secao_peca });
            }
        }
    }
}
