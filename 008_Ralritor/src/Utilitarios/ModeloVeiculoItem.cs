/*
 * Turns every vehicle model row into a combo-box item, keyed by codi_veiculo_modelo and labelled
 * with mode_veiculo, using a context that is opened and disposed in the constructor.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class ModeloVeiculoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ModeloVeiculoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query sorts by mode_veiculo, so items are alphabetical, and no placeholder
                // entry is added.
                List<ralritor_veiculo_modelo> lista = context.ralritor_veiculo_modelo.AsNoTracking().OrderBy(p=> p.mode_veiculo).ToList();
                foreach (ralritor_veiculo_modelo entidade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_veiculo_modelo,
                        texto = entidade.mode_veiculo
                    });
            }
        }
    }
}
