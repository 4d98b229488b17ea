/*
 * Turns every coat-type row into a combo-box item, keyed by codi_animal_pelagem and labelled with
 * nome_pelagem, using a context that exists only during construction.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class PelagemAnimalPetVetItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PelagemAnimalPetVetItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query has no OrderBy, so items keep the row order the database returns.
                List<ralritor_animal_pelagem> lista = context.ralritor_animal_pelagem.AsNoTracking().ToList();
                foreach (ralritor_animal_pelagem entidade in lista)
                {
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_animal_pelagem,
                        texto = entidade.nome_pelagem
                    });
                }
            }
        }
    }
}
