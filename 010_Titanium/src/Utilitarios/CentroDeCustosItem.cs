/*
 * Loads cost-centre rows into combo-box items keyed by codi_centro_custo. Each label is the
 * reduced code, a hyphen and the name, and the list is ordered by reduced code. A second
 * constructor applies a caller-supplied filter and can put a placeholder entry first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class CentroDeCustosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public CentroDeCustosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                dbc.cash_centro_custo.AsNoTracking().OrderBy(p => p.nume_codigo_reduzido).ToList().ForEach(k => ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = k.codi_centro_custo, texto = k.nume_codigo_reduzido + "-" + k.nome_centro_custo }));
            }
        }

        public CentroDeCustosItem(Func<cash_centro_custo, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Because filtro is a Func and not an Expression, Where binds to in-memory LINQ.
                // The whole table is fetched, then filtered and sorted client-side.
                List<cash_centro_custo> listaFiltrada = dbc.cash_centro_custo.Where(filtro).OrderBy(p => p.nume_codigo_reduzido).ToList();
                listaFiltrada.ForEach(k => ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = k.codi_centro_custo, texto = k.nume_codigo_reduzido + "-" + k.nome_centro_custo }));
                // A null or empty primeiroItem adds nothing. Otherwise a keyless entry goes to
                // index 0, ahead of the sorted centres.
                if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });
            }
        }
    }
}
