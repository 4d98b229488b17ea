/*
 * Turns each fiscal_st_csosn row into a combo-box item for selecting a CSOSN tax situation. The
 * numeric key is codi_st_csosn. The constructor loads the whole table once through its own
 * context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StCsosnItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StCsosnItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      List<fiscal_st_csosn> situacoesCsosn = ralritorEntidades.fiscal_st_csosn.AsNoTracking<fiscal_st_csosn>().ToList<fiscal_st_csosn>();
      foreach (fiscal_st_csosn fiscalStCsosn in situacoesCsosn)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = fiscalStCsosn.codi_st_csosn;
        // Text is codi_situacao_tributaria, a period and a space, then the description. The row
        // number codi_st_csosn is kept only as the key, not shown.
        caixaCombinacao.texto = string.Format("{0}. {1}", fiscalStCsosn.codi_situacao_tributaria, fiscalStCsosn.desc_situacao_tributaria);
        ListaItens.Add(caixaCombinacao);
      }
    }
  }
}
}
