/*
 * Turns each fiscal_st_icms_nf row into a combo-box item, keyed by codi_st_icms_nf. The
 * constructor loads the table unfiltered through its own short-lived context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StIcmsNfItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StIcmsNfItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      List<fiscal_st_icms_nf> situacoesIcms = ralritorEntidades.fiscal_st_icms_nf.AsNoTracking<fiscal_st_icms_nf>().ToList<fiscal_st_icms_nf>();
      foreach (fiscal_st_icms_nf fiscalStIcmsNf in situacoesIcms)
      {
        ItemCaixaCombinacao caixaCombinacao = new ItemCaixaCombinacao();
        caixaCombinacao.chaveNumerica = fiscalStIcmsNf.codi_st_icms_nf;
        // Shows "code. description" built from codi_situacao_tributaria. The selected key,
        // however, is codi_st_icms_nf, not the displayed code.
        caixaCombinacao.texto = string.Format("{0}. {1}", fiscalStIcmsNf.codi_situacao_tributaria, fiscalStIcmsNf.desc_situacao_tributaria);
        ListaItens.Add(caixaCombinacao);
      }
    }
  }
}
}
