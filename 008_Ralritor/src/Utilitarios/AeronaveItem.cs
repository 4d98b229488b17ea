/*
 * Builds combo-box items for aircraft records, each keyed by codi_aeronave and labelled with
 * prefix, maker and, when present, model. Each constructor opens its own RalritorEntidades context
 * with Login.ConexaoStringRalritor, reads the rows untracked and sorted by prefix, formats one
 * label per row into ListaItens, and disposes the context when the using block ends. The filtered
 * constructor also narrows the query with a caller-supplied expression and can put a placeholder
 * entry first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class AeronaveItem
    {
        /// <summary>
        /// Set by each constructor; the public setter lets a caller replace the list afterwards.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos as aeronaves (sem filtro)
        /// </summary>
        public AeronaveItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_aeronave.AsNoTracking().OrderBy(p => p.pref_aeronave).ToList();
                string texto;

                foreach (var gradeAeronave in lista)
                {
                    // Two spaces separate prefix and maker, a null maker adds nothing, and the
                    // model part appears only when non-empty, e.g. prefix "A1", maker "B", empty
                    // model gives "A1  B".
                    texto = gradeAeronave.pref_aeronave + "  " + (gradeAeronave.fabr_aeronave ?? "")
                        + (string.IsNullOrEmpty(gradeAeronave.mode_aeronave) ? "" : (" Modelo " + gradeAeronave.mode_aeronave));

                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = gradeAeronave.codi_aeronave, texto = texto  });
                }
            }
        }
        /// <summary>
        /// Construtor básico que busca todos as aeronaves (com filtro)
        /// </summary>
        public AeronaveItem(System.Linq.Expressions.Expression<Func<ralritor_aeronave, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The filter is an expression tree, so Entity Framework translates it into the
                // database query; it may only use members that can be translated.
                var lista = conexao.ralritor_aeronave.AsNoTracking().Where(filtro).OrderBy(p => p.pref_aeronave).ToList();
                string texto;
                foreach (var gradeAeronave in lista)
                {
                    texto = gradeAeronave.pref_aeronave + "  " + (gradeAeronave.fabr_aeronave ?? "")
                        + (string.IsNullOrEmpty(gradeAeronave.mode_aeronave) ? "" : (" Modelo " + gradeAeronave.mode_aeronave));

                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = gradeAeronave.codi_aeronave, texto = texto });
                }
            }

            // Inserted at index 0 after sorting so the placeholder stays above the aircraft; a
            // null or empty primeiroItem adds nothing.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
