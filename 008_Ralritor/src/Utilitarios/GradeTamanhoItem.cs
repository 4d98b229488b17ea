/*
 * Produces combo-box items for product grade sizes, keyed by codi_grade_produto_tamanho and
 * labelled with nome_grade_produto_tamanho in name order. The parameterless constructor loads
 * every size and always inserts "Nenhum" at the top. The filtered constructor lets the caller
 * restrict rows through an expression evaluated in the query and adds primeiroItem at the top only
 * when it is non-empty. Every constructor works within its own context, disposed before it
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class GradeTamanhoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os tamanhos de grade de produto (sem filtro)
        /// </summary>
        public GradeTamanhoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_tamanho.AsNoTracking().OrderBy(p => p.nome_grade_produto_tamanho).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_tamanho, texto = grade.nome_grade_produto_tamanho });
            }

            // Insert at index 0 runs after the loop, so "Nenhum" precedes every size; three sizes
            // give a list of four items.
            ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
        }
        /// <summary>
        /// Construtor básico que busca todos os tamanhos de grade de produto (com filtro)
        /// </summary>
        public GradeTamanhoItem(System.Linq.Expressions.Expression<Func<ralritor_grade_produto_tamanho, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_tamanho.AsNoTracking().Where(filtro).OrderBy(p => p.nome_grade_produto_tamanho).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_tamanho, texto = grade.nome_grade_produto_tamanho });
            }

            // With primeiroItem empty or null, the result is exactly the filtered sizes in name
            // order.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
