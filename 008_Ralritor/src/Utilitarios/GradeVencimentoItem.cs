/*
 * Loads product grade expiry records as combo-box items, keyed by codi_grade_produto_vencimento
 * and labelled with nome_grade_produto_vencimento, sorted by that name. The parameterless
 * constructor takes all rows and always adds a leading "Nenhum" entry. The filtered constructor
 * runs the caller's expression as part of the database query and adds a leading primeiroItem only
 * when it holds text. Each constructor creates a context, reads untracked rows, builds the list
 * and disposes the context.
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
    public class GradeVencimentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os vencimentos de grade de produto (sem filtro)
        /// </summary>
        public GradeVencimentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_vencimento.AsNoTracking().OrderBy(p => p.nome_grade_produto_vencimento).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_vencimento, texto = grade.nome_grade_produto_vencimento });
            }

            // Placed at index 0 only after all rows are added, keeping the name order of the rest
            // intact below it, and present even with an empty table.
            ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
        }
        /// <summary>
        /// Construtor básico que busca todos os vencimentos de grade de produto (com filtro)
        /// </summary>
        public GradeVencimentoItem(System.Linq.Expressions.Expression<Func<ralritor_grade_produto_vencimento, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Where runs before OrderBy, so only matching rows are sorted and returned.
                var lista = conexao.ralritor_grade_produto_vencimento.AsNoTracking().Where(filtro).OrderBy(p => p.nome_grade_produto_vencimento).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_vencimento, texto = grade.nome_grade_produto_vencimento });
            }

            // Null or empty primeiroItem means no leading entry, so callers get the filtered rows
            // alone.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
