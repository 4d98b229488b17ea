/*
 * Builds the combo-box items for the PIS/COFINS situation rows whose codi_st_pis_cofins is 10 or
 * lower. This is the counterpart of StPisCofinsEntradaItem, which takes the rows above 10. One
 * query runs in the constructor through a short-lived context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
public class StPisCofinsSaidaItem
{
  private List<ItemCaixaCombinacao> _listaItens;

  public List<ItemCaixaCombinacao> ListaItens
  {
    get => _listaItens;
    set => _listaItens = value;
  }

  public StPisCofinsSaidaItem()
  {
    ListaItens = new List<ItemCaixaCombinacao>();
    using (RalritorEntidades ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
    {
      // The cut is inclusive: codi_st_pis_cofins 10 is listed here and 11 is not. Each item shows
      // "code. description", while codi_st_pis_cofins serves as the key.
      List<fiscal_st_pis_cofins> situacoesPisCofins = ralritorEntidades.fiscal_st_pis_cofins.Where<fiscal_st_pis_cofins>((System.Linq.Expressions.Expression<System.Func<fiscal_st_pis_cofins, bool>>) (p => p.codi_st_pis_cofins <= 10)).AsNoTracking<fiscal_st_pis_cofins>().ToList<fiscal_st_pis_cofins>();
      foreach (fiscal_st_pis_cofins fiscalStPisCofins in situacoesPisCofins)
        ListaItens.Add(new ItemCaixaCombinacao()
        {
          chaveNumerica = fiscalStPisCofins.codi_st_pis_cofins,
          texto = string.Format("{0}. {1}", fiscalStPisCofins.codi_situacao_tributaria, fiscalStPisCofins.desc_situacao_tributaria)
        });
    }
  }
}
}
