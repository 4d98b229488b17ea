/*
 * Builds combo box items for geral_relacionamento records without using the shared base class. The
 * query skips change tracking, applies the optional filter, sorts by nome_razao_social and selects
 * six columns in the database. After ToList, each row's display text is composed in memory from
 * the legal name plus markers for inactive status, trade name, state registration and restriction.
 * Any exception from the query passes on to the caller.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class RelacionamentosItem
    {
        #region propriedades ( Guia item relacionamentos )

        private System.Collections.Generic.List<ItemCaixaCombinacao> _listaItens;

        public System.Collections.Generic.List<ItemCaixaCombinacao> ListaItens
        {
            get =>_listaItens;
            private set => _listaItens = value;
        }

        #endregion

        #region construtor

        /// <summary>
        /// No filter and a null first item: all records are listed with no leading entry.
        /// </summary>
        public RelacionamentosItem() : this(null, null)
        {
        }

        public RelacionamentosItem(Expression<Func<geral_relacionamento, bool>> filtro, string primeiroItem = "")
        {
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var query = contexto.geral_relacionamento.AsNoTracking();

                if (filtro != null) query = query.Where(filtro);

                // Sorting happens in the database before the text gets its suffixes, so the order
                // follows the bare legal name.
                var ordenado = query.OrderBy(p => p.nome_razao_social);
                var selecionado = ordenado.Select(q => new
                {
                    codi_relacionamento = q.codi_relacionamento,
                    nome_razao_social = q.nome_razao_social,
                    nome_fantasia = q.nome_fantasia,
                    nume_ie = q.nume_ie,
                    stat_restricao = q.stat_restricao,
                    stat_ativo = q.stat_ativo
                });

                // ToList executes the query; the lambda that follows builds each item's text in
                // memory.
                var lista = selecionado.ToList().Select(k =>
                {
                    string descrItem = k.nome_razao_social;
                    if (!k.stat_ativo) descrItem += " *INATIVO*";
                    // The trade name is appended only when it is not blank and not contained in
                    // the legal name after both pass through TrataString.RemoveAcentos; Contains
                    // is case-sensitive, so "Loja X" is appended to "LOJA X LTDA".
                    if (!string.IsNullOrWhiteSpace(k.nome_fantasia) && !TrataString.RemoveAcentos(k.nome_razao_social).Contains(TrataString.RemoveAcentos(k.nome_fantasia)))
                        descrItem = descrItem + " / " + k.nome_fantasia;
                    // Example: inactive "ACME LTDA", trade name "Loja", IE "123", restricted gives
                    // "ACME LTDA *INATIVO* / Loja 123 (C.R.)".
                    if (!string.IsNullOrWhiteSpace(k.nume_ie)) descrItem = descrItem + " " + k.nume_ie;
                    if (k.stat_restricao) descrItem += " (C.R.)";
                    return new ItemCaixaCombinacao()
                    {
                        chaveNumerica = k.codi_relacionamento,
                        texto = descrItem
                    };
                });

                ListaItens = lista.ToList();

                // The leading item is inserted at index 0 after sorting, so it always stays first.
                if (!string.IsNullOrEmpty(primeiroItem )) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }

        #endregion
    }
}
