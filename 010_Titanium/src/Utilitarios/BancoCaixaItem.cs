/*
 * Builds a list of combo-box items from the cash_banco_caixa rows. Every public constructor passes
 * its arguments to the private one, which opens a database context and builds a single query from
 * the optional filter and the optional excluded account code. It then sorts and projects the rows
 * into ItemCaixaCombinacao entries in ListaItens and, when asked, puts a leading item in front.
 */
using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class BancoCaixaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public BancoCaixaItem() : this(null, null, null) { }

        public BancoCaixaItem(Expression<Func<cash_banco_caixa, bool>> filtro, string primeiroItem) : this(filtro, primeiroItem, null) { }

        public BancoCaixaItem(short? excetoConta) : this(null, null, excetoConta) { }

        /// <summary>
        /// The filter is an expression tree, so it becomes part of the database query. The
        /// exclusion and the ordering by nume_codigo_reduzido are also applied by the database, not
        /// in memory.
        /// </summary>
        private BancoCaixaItem(Expression<Func<cash_banco_caixa, bool>> filtro, string primeiroItem, short? excetoConta)
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var query = bd.cash_banco_caixa.AsNoTracking();
                if (filtro != null) query = query.Where(filtro);
                if (excetoConta != null) query = query.Where(p => p.codi_banco_caixa != excetoConta.Value);

                // When nume_codigo_reduzido is present, the text is that code, then " - ", then
                // the name. Otherwise the text is the name alone.
                ListaItens = query.OrderBy(p => p.nume_codigo_reduzido)
                                  .Select(k => new ItemCaixaCombinacao()
                                  {
                                      chaveNumerica = k.codi_banco_caixa,
                                      texto = (k.nume_codigo_reduzido == null ? "" : k.nume_codigo_reduzido + " - ") + k.nome_banco_caixa,
                                  })
                                  .ToList();

                // The leading item is inserted at index 0 even when the query returned no rows.
                if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
}
