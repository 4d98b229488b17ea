/*
 * Turns every animal species row into a combo-box item, with codi_animal_especie as the numeric
 * key and nome_especie as the text. The constructor loads the table once through its own context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class EspecieAnimalPetVetItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public EspecieAnimalPetVetItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // Has no filter and no ordering: every species row is loaded and appears in whatever order
      // the database returns.
      List<ralritor_animal_especie> especies = ralritorEntidades.ralritor_animal_especie.AsNoTracking<ralritor_animal_especie>().ToList<ralritor_animal_especie>();
      foreach (ralritor_animal_especie ralritorAnimalEspecie in especies)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = ralritorAnimalEspecie.codi_animal_especie;
        caixaCombinacao.texto = ralritorAnimalEspecie.nome_especie;
        ListaItens.Add(caixaCombinacao);
      }
    }
  }
}
}
