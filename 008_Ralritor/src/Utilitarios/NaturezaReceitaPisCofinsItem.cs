/*
 * Supplies the combo-box list of PIS/COFINS revenue natures by giving ListaItemCaixaBase the three
 * things it asks for: a new RalritorEntidades context on the Ralritor connection string, the
 * revenue-nature table as the query source, and a projection from each row into an
 * ItemCaixaCombinacao.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    public class NaturezaReceitaPisCofinsItem : ListaItemCaixaBase<fiscal_natureza_receita_pis_cofins, RalritorEntidades>
    {
        /// <summary>
        /// Passes a null filter and a null first item to the base constructor.
        /// </summary>
        public NaturezaReceitaPisCofinsItem() : base(null, null) { }

        public NaturezaReceitaPisCofinsItem(Expression<Func<fiscal_natureza_receita_pis_cofins, bool>> filtro, string primeiroItem) : base(filtro, primeiroItem) { }

        protected override RalritorEntidades CriarContexto() => new RalritorEntidades(Login.ConexaoStringRalritor);

        protected override IQueryable<fiscal_natureza_receita_pis_cofins> ObterDbSet(RalritorEntidades contexto) => contexto.fiscal_natureza_receita_pis_cofins;

        /// <summary>
        /// The key is the revenue-nature code converted to Int16, and the text is the number, then
        /// one space, then the description.
        /// </summary>
        protected override Expression<Func<fiscal_natureza_receita_pis_cofins, ItemCaixaCombinacao>> ExpressaoProjecao() =>
            x => new ItemCaixaCombinacao { chaveNumerica = Convert.ToInt16(x.codi_natureza_receita_pis_cofins), texto = x.nume_natureza_receita_pis_cofins + " " + x.desc_natureza_receita_pis_cofins };
    }
}
