/*
 * Lists CFOP rows by their state code for a combo box: codes in the 535x group plus 5360, 5931 and
 * 5932, minus 5350 and 5358. Each item is keyed both numerically by codi_cfop and as text by
 * cfop_estadual. All of the work is one query in the constructor, through a context that is
 * disposed at the end.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class CfopTransporteEstadualItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public CfopTransporteEstadualItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // Contains is a substring test, so any code with "535" anywhere in it matches. That means
      // 5350 and 5358 are also loaded, and the loop below drops them.
      List<fiscal_cfop> cfops = ralritorEntidades.fiscal_cfop.Where<fiscal_cfop>((System.Linq.Expressions.Expression<System.Func<fiscal_cfop, bool>>) (q => q.cfop_estadual.Contains("535") || q.cfop_estadual == "5360" || q.cfop_estadual == "5931" || q.cfop_estadual == "5932")).AsNoTracking<fiscal_cfop>().ToList<fiscal_cfop>();
      foreach (fiscal_cfop fiscalCfop in cfops)
      {
        // Excluded in memory after the query: "5358" passes the filter but is skipped here, while
        // "5353" is kept. The text reads like "5353. description".
        if (fiscalCfop.cfop_estadual == "5350" || fiscalCfop.cfop_estadual == "5358")
          continue;
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = fiscalCfop.codi_cfop,
          chaveCaractere = fiscalCfop.cfop_estadual,
          texto = string.Format("{0}. {1}", fiscalCfop.cfop_estadual, fiscalCfop.desc_cfop)
        });
      }
    }
  }
}
}
