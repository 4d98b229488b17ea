/*
 * Builds combo-box items from geral_departamento_setor when constructed. Each item is keyed by
 * codi_departamento_setor, labelled with nome_departamento_setor, and sorted by that name.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class DepartamentoSetorItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public DepartamentoSetorItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The variable cargos holds department/sector rows here. Ordering runs in the
                // database query, and ToList loads the rows before the context closes.
                var cargos = dbc.geral_departamento_setor.OrderBy(p => p.nome_departamento_setor).AsNoTracking().ToList();
                foreach (var item in cargos) ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_departamento_setor, texto = item.nome_departamento_setor });
            }
        }
    }
}
