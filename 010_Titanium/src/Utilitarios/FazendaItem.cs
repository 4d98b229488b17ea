using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class FazendaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public FazendaItem() : this(null, null) { }

        public FazendaItem(Func<farms_fazenda, bool> filtro, string primeiroItem)
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The whole table is fetched with ToList before Where, so the predicate runs in
                // memory. A null predicate keeps all rows.
                List<ItemCaixaCombinacao> _lista = bd.farms_fazenda.AsNoTracking()
                                                                   .ToList()
                                                                   .Where(filtro ?? (_ => true))
                                                                   .OrderBy(p => p.nome_fazenda)
                                                                   .Select(k => new ItemCaixaCombinacao()
                                                                   {
                                                                       chaveNumerica = k.codi_fazenda,
                                                                       texto = k.nome_fazenda,
                                                                   })
                                                                   .ToList();

                ListaItens = _lista;

                // The leading item is skipped when primeiroItem is null or empty, or when no farm
                // matched.
                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 0) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
}
