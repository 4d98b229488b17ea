/*
 * Builds the combo-box items for the IPI situation rows whose codi_st_ipi is 7 or lower. These are
 * the counterpart of StIpiSaidaItem, which takes the rows above 7. The constructor queries once
 * through its own context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StIpiEntradaItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StIpiEntradaItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // The cut is inclusive: codi_st_ipi 7 is listed here and 8 is not. Together with the "> 7"
      // filter in StIpiSaidaItem, each row falls into exactly one of the two lists.
      List<fiscal_st_ipi> situacoesIpi = ralritorEntidades.fiscal_st_ipi.Where<fiscal_st_ipi>((System.Linq.Expressions.Expression<System.Func<fiscal_st_ipi, bool>>) (p => p.codi_st_ipi <= 7)).AsNoTracking<fiscal_st_ipi>().ToList<fiscal_st_ipi>();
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
