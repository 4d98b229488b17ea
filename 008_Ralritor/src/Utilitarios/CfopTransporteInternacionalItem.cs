/*
 * Builds the combo-box items for CFOP rows selected by their international code, keyed by
 * codi_cfop and by cfop_internacional. The constructor queries once through a context it disposes
 * immediately.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class CfopTransporteInternacionalItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public CfopTransporteInternacionalItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // This is an exact match on "7358", so only rows with that code appear. If no row has it,
      // ListaItens is left empty rather than null. The text has the form "7358. description".
      List<fiscal_cfop> cfops = ralritorEntidades.fiscal_cfop.Where<fiscal_cfop>((System.Linq.Expressions.Expression<System.Func<fiscal_cfop, bool>>) (q => q.cfop_internacional == "7358")).AsNoTracking<fiscal_cfop>().ToList<fiscal_cfop>();
      foreach (fiscal_cfop fiscalCfop in cfops)
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = fiscalCfop.codi_cfop,
          chaveCaractere = fiscalCfop.cfop_internacional,
          texto = string.Format("{0}. {1}", fiscalCfop.cfop_internacional, fiscalCfop.desc_cfop)
        });
    }
  }
}
}
