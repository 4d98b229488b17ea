/*
 * Loads farms_safra rows into combo-box items keyed by codi_safra, labelled and sorted by
 * nome_safra.
 */
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class SafraItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public SafraItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The query is enumerated inside the using block, so rows are read while the
                // context is still open.
                foreach (var item in dbc.farms_safra.OrderBy(p => p.nome_safra)) ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_safra, texto = item.nome_safra });
            }
        }
    }
}
