/*
 * Turns product grade lot records into combo-box items keyed by codi_grade_produto_lote and
 * labelled with nome_grade_produto_lote, sorted by name. The parameterless constructor reads all
 * lots and always puts a "Nenhum" entry first. The filtered constructor passes the caller's
 * expression to the database query and places primeiroItem first only when it has text. Each
 * constructor opens and disposes its own context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class GradeLoteItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os lotes de grade de produto (sem filtro)
        /// </summary>
        public GradeLoteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_lote.AsNoTracking().OrderBy(p => p.nome_grade_produto_lote).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_lote, texto = grade.nome_grade_produto_lote });
            }

            // Added after the sorted rows are loaded, so this entry stays first whatever the lot
            // names are and is present even when no lot exists.
            ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
        }
        /// <summary>
        /// Construtor básico que busca todos os lotes de grade de produto (com filtro)
        /// </summary>
        public GradeLoteItem(System.Linq.Expressions.Expression<Func<ralritor_grade_produto_lote, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_grade_produto_lote.AsNoTracking().Where(filtro).OrderBy(p => p.nome_grade_produto_lote).ToList();
                foreach (var grade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = grade.codi_grade_produto_lote, texto = grade.nome_grade_produto_lote });
            }

            // Skipped for null or empty text, so the first item is then simply the first lot by
            // name.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
