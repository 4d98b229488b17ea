/*
 * Supplies ralritor_secao_estoque rows to the combo-box list base ListaItemCaixaBase. It provides
 * the context, the source set and a projection to ItemCaixaCombinacao. The optional filter and
 * first-item text are forwarded unchanged to the base.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Linq.Expressions;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    public class SecaoProdutoItem : ListaItemCaixaBase<ralritor_secao_estoque, RalritorEntidades>
    {
        /// <summary>
        /// Passes null for both the filter and the first-item text.
        /// </summary>
        public SecaoProdutoItem()
            : base(null, null)
        { } 

        public SecaoProdutoItem(Expression<Func<ralritor_secao_estoque, bool>> filtro, string primeiroItem) 
            : base(filtro, primeiroItem) { }

        /// <summary>
        /// Every load opens a new context on the Ralritor connection of the current login.
        /// </summary>
        protected override RalritorEntidades CriarContexto()
        {
            return new RalritorEntidades(Login.ConexaoStringRalritor);
        }

        protected override IQueryable<ralritor_secao_estoque> ObterDbSet(RalritorEntidades contexto)
        {
            // The whole table is returned; any filtering is left to the expression passed to the
            // constructor.
            return contexto.ralritor_secao_estoque;
        }

        protected override Expression<Func<ralritor_secao_estoque, ItemCaixaCombinacao>> ExpressaoProjecao()
        {
            // Each section becomes an entry keyed by codi_secao_estoque and labelled with
            // nome_secao_estoque.
            return x => new ItemCaixaCombinacao
            {
                chaveNumerica = x.codi_secao_estoque,
                texto = x.nome_secao_estoque
            };
        }
    }
}
