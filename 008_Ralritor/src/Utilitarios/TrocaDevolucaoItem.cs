/*
 * Lists every sale-return code as a combo-box item, in ascending order, using a context that is
 * opened and disposed in the constructor.
 */
using Titanium.Controles;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using Titanium;

namespace Ralritor.Utilitarios
{
    public class TrocaDevolucaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TrocaDevolucaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query selects only codi_devolucao_venda, so whole rows are not loaded. Each
                // code serves as both key and text; for example, 57 gives key 57 and text '57'.
                List<int> lista =
                    context.ralritor_devolucao_venda.OrderBy(p => p.codi_devolucao_venda).AsNoTracking().Select(q => q.codi_devolucao_venda).ToList();
                foreach (int codigo in lista)
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = (short)codigo,
                        texto = codigo.ToString()
                    });
            }
        }
    }
}
