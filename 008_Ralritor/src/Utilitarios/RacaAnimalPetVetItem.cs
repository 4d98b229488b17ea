/*
 * Turns animal breed rows into combo-box items, using codi_animal_raca as the numeric key and
 * nome_raca as the text. The parameterless constructor loads every breed unsorted. The second
 * constructor applies a filter passed in by the caller, sorts by name and can place a leading item
 * first. Each constructor queries through its own short-lived context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class RacaAnimalPetVetItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public RacaAnimalPetVetItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // Loads all breeds with no ordering, so the list follows the database's return order.
      List<ralritor_animal_raca> racas = ralritorEntidades.ralritor_animal_raca.AsNoTracking<ralritor_animal_raca>().ToList<ralritor_animal_raca>();
      foreach (ralritor_animal_raca ralritorAnimalRaca in racas)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = ralritorAnimalRaca.codi_animal_raca;
        caixaCombinacao.texto = ralritorAnimalRaca.nome_raca;
        ListaItens.Add(caixaCombinacao);
      }
    }
  }

  public RacaAnimalPetVetItem(
    System.Linq.Expressions.Expression<Func<ralritor_animal_raca, bool>> filtro,
    string primeiroItem)
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // The filter expression is translated to SQL by Entity Framework, so it can only use members
      // and calls the provider can translate. The filtering and the sort by nome_raca both run in
      // the database before the list is built.
      List<ralritor_animal_raca> racas = ralritorEntidades.ralritor_animal_raca.Where<ralritor_animal_raca>(filtro).OrderBy<ralritor_animal_raca, string>((System.Linq.Expressions.Expression<Func<ralritor_animal_raca, string>>) (p => p.nome_raca)).AsNoTracking<ralritor_animal_raca>().ToList<ralritor_animal_raca>();
      foreach (ralritor_animal_raca ralritorAnimalRaca in racas)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = ralritorAnimalRaca.codi_animal_raca;
        caixaCombinacao.texto = ralritorAnimalRaca.nome_raca;
        ListaItens.Add(caixaCombinacao);
      }
    }
    // A null or empty primeiroItem leaves the list exactly as it was queried.
    if (string.IsNullOrEmpty(primeiroItem))
      return;
    // This item is inserted after the sorted breeds, so it sits at index 0 above the alphabetical
    // names. It is built from null, 0 and the given text, not from any breed row.
    ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
  }
}
}
