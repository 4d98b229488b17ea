using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;
using Titanium;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Drop-down source of warehouses, keyed by codi_almoxarifado and showing nome_almoxarifado,
    /// loaded once when constructed.
    /// </summary>
    public class AlmoxarifadoItem
    {
        private List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens
        {
            get { return listaItens; }
            set { listaItens = value; }
        }

        public AlmoxarifadoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Each construction opens its own context and queries the database; the list is a
            // snapshot and does not refresh.
            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_almoxarifado.AsNoTracking().OrderBy(p => p.nome_almoxarifado).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_almoxarifado, texto = item.nome_almoxarifado });
            }
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where runs in memory after every
        /// frota_almoxarifado row has been loaded.
        /// </summary>
        public AlmoxarifadoItem(Func<frota_almoxarifado, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // An optional first entry with no key, such as an "all" choice, stays at the top ahead
            // of the sorted names.
            if(!string.IsNullOrEmpty(primeiroItem))
            ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });

            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_almoxarifado.Where(filtro).OrderBy(p => p.nome_almoxarifado).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_almoxarifado, texto = item.nome_almoxarifado });
            }
        }
    }
}
