/*
 * Builds combo-box items for promotion draws, keyed by codi_promocao_sorteio and labelled with
 * titu_promocao. One constructor loads every draw; the other narrows the rows with a
 * caller-supplied expression and can place an extra entry first. Each constructor opens and
 * disposes its own context, so the list is filled before construction returns.
 */
using Titanium.Controles;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using Titanium;

namespace Ralritor.Utilitarios
{
    public class PromocaoSorteioItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PromocaoSorteioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query sorts by title, so items come out in alphabetical order of
                // titu_promocao.
                List<ralritor_promocao_sorteio> lista =
                    context.ralritor_promocao_sorteio.OrderBy(p => p.titu_promocao).AsNoTracking().ToList();
                foreach (ralritor_promocao_sorteio entidade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_promocao_sorteio,
                        texto = entidade.titu_promocao
                    });
            }
        }

        public PromocaoSorteioItem(Expression<System.Func<ralritor_promocao_sorteio, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The filter is applied in the query before the sort, so only matching draws are
                // loaded, still in title order.
                List<ralritor_promocao_sorteio> lista =
                    context.ralritor_promocao_sorteio.Where(filtro).OrderBy(p => p.titu_promocao).AsNoTracking().ToList();
                foreach (ralritor_promocao_sorteio entidade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_promocao_sorteio,
                        texto = entidade.titu_promocao
                    });
            }

            // The extra entry is inserted at index 0, ahead of the sorted draws; null or empty
            // text skips it.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
