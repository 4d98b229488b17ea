using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;
using Titanium;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Drop-down source of tyres, keyed by codi_pneu and showing nume_pneu, loaded once when
    /// constructed.
    /// </summary>
    public class PneusItem
    {
        private List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens
        {
            get { return listaItens; }
            set { listaItens = value; }
        }

        public PneusItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                // Tyres are listed by nume_pneu; if it is text it sorts as a string, so "10" comes
                // before "9".
                var result = banco.frota_pneu.AsNoTracking().OrderBy(p => p.nume_pneu).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_pneu, texto = item.nume_pneu });
            }
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where runs in memory after every frota_pneu
        /// row has been loaded.
        /// </summary>
        public PneusItem(Func<frota_pneu, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // An optional first entry with no key stays at the top ahead of the sorted tyre
            // numbers.
            if(!string.IsNullOrEmpty(primeiroItem))
            ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });

            using (var banco = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var result = banco.frota_pneu.Where(filtro).OrderBy(p => p.nume_pneu).ToList();
                foreach (var item in result)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_pneu, texto = item.nume_pneu });
            }
        }
    }
}
