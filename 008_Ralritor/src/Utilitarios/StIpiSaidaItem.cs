/*
 * Builds the combo-box items for IPI situation rows whose codi_st_ipi is above 7. This is the
 * complement of StIpiEntradaItem, which takes 7 and below. The list is filled by one query in the
 * constructor.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StIpiSaidaItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StIpiSaidaItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // The cut is strict: codi_st_ipi 8 is listed here and 7 is not. The text is "code.
      // description" from codi_situacao_tributaria, while the key stays codi_st_ipi.
      List<fiscal_st_ipi> situacoesIpi = ralritorEntidades.fiscal_st_ipi.Where<fiscal_st_ipi>((System.Linq.Expressions.Expression<System.Func<fiscal_st_ipi, bool>>) (p => p.codi_st_ipi > 7)).AsNoTracking<fiscal_st_ipi>().ToList<fiscal_st_ipi>();
      foreach (fiscal_st_ipi fiscalStIpi in situacoesIpi)
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = fiscalStIpi.codi_st_ipi,
          texto = string.Format("{0}. {1}", fiscalStIpi.codi_situacao_tributaria, fiscalStIpi.desc_situacao_tributaria)
        });
    }
  }
}
}
