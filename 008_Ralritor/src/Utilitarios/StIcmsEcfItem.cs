/*
 * Turns each fiscal_st_icms_ecf row into a combo-box item, keyed by codi_st_icms_ecf. The
 * constructor reads the whole table once, unfiltered, through a context it disposes before
 * returning.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StIcmsEcfItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StIcmsEcfItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      List<fiscal_st_icms_ecf> situacoesIcms = ralritorEntidades.fiscal_st_icms_ecf.AsNoTracking<fiscal_st_icms_ecf>().ToList<fiscal_st_icms_ecf>();
      foreach (fiscal_st_icms_ecf fiscalStIcmsEcf in situacoesIcms)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = fiscalStIcmsEcf.codi_st_icms_ecf;
        // The visible text pairs the situation code with its description, as "code. description".
        // The key instead uses codi_st_icms_ecf, which may differ from the displayed code.
        caixaCombinacao.texto = string.Format("{0}. {1}", fiscalStIcmsEcf.codi_situacao_tributaria, fiscalStIcmsEcf.desc_situacao_tributaria);
        ListaItens.Add(caixaCombinacao);
      }
    }
  }
}
}
