/*
 * Turns every coat-colour row into a combo-box item, keyed by codi_animal_cor and labelled with
 * nome_cor, using a context that is opened and disposed within the constructor.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class CorPelagemAnimalPetVetItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public CorPelagemAnimalPetVetItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query has no OrderBy, so items keep the order in which the database returns
                // the rows.
                List<ralritor_animal_cor> lista = context.ralritor_animal_cor.AsNoTracking().ToList();
                foreach (ralritor_animal_cor entidade in lista)
                {
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_animal_cor,
                        texto = entidade.nome_cor
                    });
                }
            }
        }
    }
}
