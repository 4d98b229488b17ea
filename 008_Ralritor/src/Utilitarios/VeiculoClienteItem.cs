/*
 * Builds combo-box items for client vehicles, keyed by codi_veiculo_cliente and labelled with the
 * formatted plate, model name and manufacture/model years, sorted by plate. Each constructor opens
 * its own context and formats labels inside the using block, where the related
 * ralritor_veiculo_modelo row is read for each vehicle. The filtered constructor narrows rows with
 * the caller's expression in the query and may prepend a placeholder.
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
    public class VeiculoClienteItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os veiculos dos clientes (sem filtro)
        /// </summary>
        public VeiculoClienteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Sorting uses the raw plac_veiculo value, before TrataString.FormataPlacaVeiculo
                // formats it for the label.
                var lista = conexao.ralritor_veiculo_cliente.AsNoTracking().OrderBy(p => p.plac_veiculo).ToList();
                string texto;

                foreach (var gradeVeiculo in lista)
                {
                    // Label is formatted plate, two spaces, model name or nothing when it is null,
                    // then " Ano:" with manufacture and model years, e.g. years 2010 and 2011 give
                    // " Ano:2010/2011".
                    texto = Titanium.Utilitarios.TrataString.FormataPlacaVeiculo(gradeVeiculo.plac_veiculo) + "  " + (gradeVeiculo.ralritor_veiculo_modelo.mode_veiculo ?? "")
                        + " Ano:" + gradeVeiculo.afab_veiculo + "/" + gradeVeiculo.amod_veiculo;

                    // These items set chaveInteira instead of the chaveNumerica used by the other
                    // lists in these files, so callers must read the integer key.
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveInteira = gradeVeiculo.codi_veiculo_cliente, texto = texto  });
                }
            }
        }
        /// <summary>
        /// Construtor básico que busca todos os veiculos dos clientes (com filtro)
        /// </summary>
        public VeiculoClienteItem(System.Linq.Expressions.Expression<Func<ralritor_veiculo_cliente, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista = conexao.ralritor_veiculo_cliente.AsNoTracking().Where(filtro).OrderBy(p => p.plac_veiculo).ToList();
                string texto;

                foreach (var gradeVeiculo in lista)
                {
                    // Same label rule as the parameterless constructor; both must be changed
                    // together to keep the text consistent.
                    texto = Titanium.Utilitarios.TrataString.FormataPlacaVeiculo(gradeVeiculo.plac_veiculo) + "  " + (gradeVeiculo.ralritor_veiculo_modelo.mode_veiculo ?? "")
                        + " Ano:" + gradeVeiculo.afab_veiculo + "/" + gradeVeiculo.amod_veiculo;

                    ListaItens.Add(new ItemCaixaCombinacao() { chaveInteira = gradeVeiculo.codi_veiculo_cliente, texto = texto });
                }
            }

            // The placeholder is inserted after the vehicles are loaded so it stays first; null or
            // empty text adds nothing.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
