/*
 * Builds combo-box items from the geral_cargo table as soon as it is constructed. Each item is
 * keyed by codi_cargo, labelled with desc_cargo, and sorted by that description.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class CargosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public CargosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The rows are only read, so AsNoTracking is used, and ToList materialises them
                // before the context is disposed.
                var cargos = dbc.geral_cargo.OrderBy(p => p.desc_cargo).AsNoTracking().ToList();
                foreach (var item in cargos) ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_cargo, texto = item.desc_cargo });
            }
        }
    }
}
