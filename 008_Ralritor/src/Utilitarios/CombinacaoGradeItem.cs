/*
 * Builds combo-box items for grade combination records, keyed by codi_combinacao_grade and
 * labelled with nome_combinacao_grade in name order. Both constructors read untracked rows through
 * a context disposed at the end of the using block. The second narrows the query with the caller's
 * expression and may prepend a placeholder, and its primeiroItem defaults to null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Security.Permissions;
using System;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class CombinacaoGradeItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        
        public CombinacaoGradeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_combinacao_grade.AsNoTracking().OrderBy(p => p.nome_combinacao_grade).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_combinacao_grade, texto = grade.nome_combinacao_grade });
            }
        }
        /// <summary>
        /// Construtor básico que busca todas as predefinições de grade (com filtro)
        /// </summary>
        public CombinacaoGradeItem(System.Linq.Expressions.Expression<Func<ralritor_combinacao_grade, bool>> filtro, string primeiroItem = null)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_combinacao_grade.AsNoTracking().Where(filtro).OrderBy(p => p.nome_combinacao_grade).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_combinacao_grade, texto = grade.nome_combinacao_grade });
            }

            // The placeholder is added only when more than one row matched, unlike the other lists
            // in these files; a filter yielding zero or one combination leaves the list without
            // it, e.g. one match gives a single selectable item and no empty choice.
            if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
