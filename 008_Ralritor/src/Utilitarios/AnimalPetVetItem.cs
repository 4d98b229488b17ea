/*
 * Loads every animal, or those matching a given filter, into a list of combo-box items. Each item
 * is keyed by codi_animal and labelled with the animal's name, sex, breed and the first word of
 * its client's name. Each constructor opens and disposes its own context, so ListaItens is
 * complete once construction returns.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class AnimalPetVetItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public AnimalPetVetItem()
        {
            ListaItens = new List<ItemCaixaCombinacao> ();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // AsNoTracking loads untracked rows, and the query sorts by nome_animal, so items
                // come out in alphabetical order of name; the breed and client navigation
                // properties are read below while the context is still open.
                List<ralritor_animal> lista = context.ralritor_animal.AsNoTracking().OrderBy(p => p.nome_animal).ToList();
                foreach (ralritor_animal entidade in lista)
                {
                    // Example: name Rex, sex F, breed Poodle and client 'Alfa Beta' give 'Rex
                    // Fêmea - Raça: Poodle - Cliente:Alfa'. Any sex value other than F reads
                    // Macho, and Split keeps only the text before the first space.
                    string nome_animal = entidade.nome_animal + "  " +
                                         (entidade.sexo_animal == "F" ? "Fêmea" : "Macho") + " - " +
                                         "Raça: " + entidade.ralritor_animal_raca.nome_raca + " - " +
                                         "Cliente:" + entidade.geral_relacionamento.nome_razao_social.Split(' ')[0];

                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_animal,
                        texto = nome_animal
                    });
                }
            }
        }

        public AnimalPetVetItem(Expression<System.Func<ralritor_animal, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The caller's filter becomes part of the query and runs before the sort.
                List<ralritor_animal> lista = context.ralritor_animal.Where(filtro).AsNoTracking().OrderBy(p => p.nome_animal).ToList();
                foreach (ralritor_animal entidade in lista)
                {
                    string nome_animal = entidade.nome_animal + "  " +
                                         (entidade.sexo_animal == "F" ? "Fêmea" : "Macho") + " - " +
                                         "Raça: " + entidade.ralritor_animal_raca.nome_raca + " - " +
                                         "Cliente:" + entidade.geral_relacionamento.nome_razao_social.Split(' ')[0];
                    
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_animal,
                        texto = nome_animal
                    });
                }
            }

            // The extra entry goes to index 0, above the sorted rows; null or empty text adds
            // nothing.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
