using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class BombaCombustivelItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public BombaCombustivelItem() : this(null, null) { }

        public BombaCombustivelItem(Func<frota_bomba_combustivel, bool> filtro, string primeiroItem = "")
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // ToList runs before Where, so the whole table is fetched and the filter runs in
                // memory. A null filter is replaced by one that keeps every row.
                List<ItemCaixaCombinacao> _lista = bd.frota_bomba_combustivel.AsNoTracking()
                                                                             .ToList()
                                                                             .Where(filtro ?? (_ => true))
                                                                             .OrderBy(p => p.nome_bomba_combustivel)
                                                                             .Select(k => new ItemCaixaCombinacao()
                                                                             {
                                                                                 chaveNumerica = k.codi_bomba_combustivel,
                                                                                 texto = k.nome_bomba_combustivel,
                                                                             })
                                                                             .ToList();

                ListaItens = _lista;

                // The leading item is added only when at least one pump matched, so an empty
                // result stays empty. The default "" for primeiroItem also means no leading item
                // is added.
                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 0) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
}
