/*
 * Builds the combo-box items for outgoing CFOP rows that carry an international code. The
 * constructor opens its own context with Titanium.Login.ConexaoStringRalritor, runs one query and
 * fills ListaItens before disposing it, so each new instance reads the database again.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class CfopSaidaExteriorItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public CfopSaidaExteriorItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // Keeps only rows with tipo_entrada_saida "S" and a non-empty cfop_internacional. Each
      // item's text is the international code, a dash, then desc_cfop. There is no OrderBy, so
      // items follow the database's return order.
      var cfops = ralritorEntidades.fiscal_cfop.Where(p => p.tipo_entrada_saida == "S" && p.cfop_internacional != "").Select(q => new { q.codi_cfop, q.desc_cfop, q.cfop_internacional }).AsNoTracking().ToList();
      foreach (var cfop in cfops)
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = cfop.codi_cfop,
          texto = string.Format("{0}-{1}", cfop.cfop_internacional, cfop.desc_cfop)
        });
    }
  }
}
}
