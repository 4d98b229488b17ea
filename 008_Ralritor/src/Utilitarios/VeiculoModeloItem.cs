/*
 * Builds combo-box items for vehicle models, keyed by codi_veiculo_modelo and labelled with
 * mode_veiculo, in alphabetical order of model. The parameterless constructor always puts a fixed
 * entry with key 0 first. The filtered constructor adds a first entry only when the caller
 * supplies text for it.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class VeiculoModeloItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public VeiculoModeloItem()
        {
            // The placeholder is added before the query runs, so it stays at index 0 above every
            // model loaded afterwards.
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao()
                {
                    chaveNumerica = 0,
                    texto = "NÃO INFORMADO--"
                }
            };

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                List<ralritor_veiculo_modelo> lista = context.ralritor_veiculo_modelo.AsNoTracking().OrderBy(p => p.mode_veiculo).ToList();
                foreach (var entidade in lista)
                {
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_veiculo_modelo,
                        texto = entidade.mode_veiculo
                    });
                }
            }
        }

        public VeiculoModeloItem(Expression<System.Func<ralritor_veiculo_modelo, bool>> filtro, string primeiroItem)
        {
            // No placeholder is seeded here, so an empty primeiroItem leaves only the filtered
            // models.
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The filter runs in the query, and the sort by mode_veiculo is also done there.
                List<ralritor_veiculo_modelo> lista = context.ralritor_veiculo_modelo.Where(filtro).AsNoTracking().OrderBy(p => p.mode_veiculo).ToList();
                foreach (var entidade in lista)
                {
                    string mode_veiculo = entidade.mode_veiculo;

                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_veiculo_modelo,
                        texto = mode_veiculo
                    });
                }
            }

            // The entry built from primeiroItem goes to index 0, ahead of the sorted models.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
