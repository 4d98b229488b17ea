/*
 * Lists CFOP rows by their interstate code for a combo box: codes in the 635x group plus 6360,
 * 6931 and 6932, without 6350 and 6358. Each item carries codi_cfop as its numeric key and
 * cfop_interestadual as its text key. One query runs in the constructor, through a short-lived
 * context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class CfopTransporteInterestadualItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public CfopTransporteInterestadualItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // Contains matches "635" anywhere in the string, so 6350 and 6358 come back from the
      // database too and are filtered out by the loop.
      List<fiscal_cfop> cfops = ralritorEntidades.fiscal_cfop.Where<fiscal_cfop>((System.Linq.Expressions.Expression<System.Func<fiscal_cfop, bool>>) (q => q.cfop_interestadual.Contains("635") || q.cfop_interestadual == "6360" || q.cfop_interestadual == "6931" || q.cfop_interestadual == "6932")).AsNoTracking<fiscal_cfop>().ToList<fiscal_cfop>();
      foreach (fiscal_cfop fiscalCfop in cfops)
      {
        // "6358" is loaded but skipped here, while "6351" becomes an item with text "6351.
        // description".
        if (fiscalCfop.cfop_interestadual == "6350" || fiscalCfop.cfop_interestadual == "6358")
          continue;
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = fiscalCfop.codi_cfop,
          chaveCaractere = fiscalCfop.cfop_interestadual,
          texto = string.Format("{0}. {1}", fiscalCfop.cfop_interestadual, fiscalCfop.desc_cfop)
        });
      }
    }
  }
}
}
