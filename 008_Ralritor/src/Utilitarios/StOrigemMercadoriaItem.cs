/*
 * Turns every fiscal_st_origem_mercadoria row into a combo-box item, keyed by
 * codi_st_origem_mercadoria. The constructor loads the table once, with no filter, through a
 * context disposed right after.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StOrigemMercadoriaItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StOrigemMercadoriaItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      List<fiscal_st_origem_mercadoria> origensMercadoria = ralritorEntidades.fiscal_st_origem_mercadoria.AsNoTracking<fiscal_st_origem_mercadoria>().ToList<fiscal_st_origem_mercadoria>();
      foreach (fiscal_st_origem_mercadoria origemMercadoria in origensMercadoria)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = origemMercadoria.codi_st_origem_mercadoria;
        // Unlike the other situation lists, this format has no space after the period, giving text
        // such as "0.description". Any code that parses these texts must allow for that
        // difference.
        caixaCombinacao.texto = string.Format("{0}.{1}", origemMercadoria.codi_origem_mercadoria, origemMercadoria.desc_origem_mercadoria);
        ListaItens.Add(caixaCombinacao);
      }
    }
  }
}
}
