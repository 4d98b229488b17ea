/*
 * Fills ListaItens with product grade colour entries, keyed by codi_grade_produto_cor and labelled
 * with the colour name, ordered by name. The parameterless constructor loads every row and always
 * prepends a "Nenhuma" entry; the filtered one applies the caller's expression inside the database
 * query and prepends primeiroItem only when it is non-empty. Each constructor uses its own
 * context, released when its using block ends.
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
    public class GradeCorItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todas as cores de grade de produto (sem filtro)
        /// </summary>
        public GradeCorItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_cor.AsNoTracking().OrderBy(p => p.nome_grade_produto_cor).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_cor, texto = grade.nome_grade_produto_cor });
            }

            // Inserted after loading so the fixed entry sits above the sorted names; with an empty
            // table the list holds just this one item.
            ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhuma"));
        }
        /// <summary>
        /// Construtor básico que busca todas as cores de grade de produto (com filtro)
        /// </summary>
        public GradeCorItem(System.Linq.Expressions.Expression<Func<ralritor_grade_produto_cor, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_cor.AsNoTracking().Where(filtro).OrderBy(p => p.nome_grade_produto_cor).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_cor, texto = grade.nome_grade_produto_cor });
            }

            // A null or empty primeiroItem leaves only the filtered rows, which may be none at
            // all.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
