/*
 * Hands the base list class three pieces for building combo-box items from fiscal_cte rows: a
 * context on the Ralritor connection string, the rows ordered by ide_nCT, and a projection from
 * each row to an item.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using Titanium;

namespace Ralritor.Utilitarios
{
    public class CteEmissaoPropriaItem : Titanium.Utilitarios.ListaItemCaixaBase<fiscal_cte, RalritorEntidades>
    {
        /// <summary>
        /// Passes no filter and no first-item text to the base.
        /// </summary>
        public CteEmissaoPropriaItem() : base(null, null)
        {
        }

        public CteEmissaoPropriaItem(Expression<Func<fiscal_cte, bool>> filtro, string primeiroItem) : base(filtro, primeiroItem)
        {
        }

        protected override RalritorEntidades CriarContexto()
        {
            return new RalritorEntidades (Login.ConexaoStringRalritor);
        }

        protected override IQueryable<fiscal_cte> ObterDbSet(RalritorEntidades contexto)
        {
            return contexto.fiscal_cte.OrderBy(p => p.ide_nCT);
        }

        protected override Expression<Func<fiscal_cte, Titanium.Controles.ItemCaixaCombinacao>> ExpressaoProjecao()
        {
            // The key is codi_cte converted to an int; the text joins the number and the recipient
            // name, so 15 and "Transportes" give "15 Transportes".
            return x => new Titanium.Controles.ItemCaixaCombinacao
            {
                chaveInteira = Convert.ToInt32(x.codi_cte),
                texto = x.ide_nCT + " " + x.ide_dest_xNome
            };
        }
    }
}
