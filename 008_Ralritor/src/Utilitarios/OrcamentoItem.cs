/*
 * Builds the list of budgets (orçamentos) that have no linked sale, for a combo box. Each budget
 * becomes an item with its code as the integer key and a text made of the customer name, date,
 * number and net value. The public constructor runs the query with the caller's filter inside one
 * data context and then adds an optional header item at the top.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de orçamentos para uso nas caixas de combinação onde o usuário pode selecionar o orçamento.
    /// </summary>
    public class OrcamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Leaves ListaItens empty and runs no query.
        /// </summary>
        public OrcamentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro.</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public OrcamentoItem(Expression<Func<ralritor_orcamento, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                //nunca exibe orçamentos que foram para o caixa
                try
                {
                    // Still only a query definition, so nothing runs yet; a budget is kept only if
                    // it has no related ralritor_venda rows.
                    var orc = from p in dc.ralritor_orcamento
                              where !p.ralritor_venda.Any()
                              select p;

                    try
                    {
                        // The caller's filter is added to the exclusion above, and ToList runs the
                        // whole query here, highest codi_orcamento first.
                        var orcamentos = (from p in orc.Where(filtro)
                                          orderby p.codi_orcamento descending
                                          select p).AsNoTracking().ToList();

                        foreach (var orcamento in orcamentos)
                        {
                            try
                            {
                                // If nome_consumidor is set, it is used as it is; otherwise a
                                // linked relationship gives " (Name) ", for example " (ACME) ",
                                // and without one the text is empty.
                                var consumidorOuCliente = orcamento.nome_consumidor ?? (orcamento.geral_relacionamento != null && orcamento.nome_consumidor != orcamento.geral_relacionamento.nome_razao_social ? " (" + orcamento.geral_relacionamento.nome_razao_social + ") " : "") ?? "";

                                // A null data_orcamento or valo_liquido throws here, the catch
                                // below handles it, and only that budget is skipped.
                                var descricaoOrc = consumidorOuCliente + " - " + orcamento.data_orcamento.Value.ToShortDateString() +
                                    " Nº " + orcamento.codi_orcamento + " : R$ " + string.Format("{0:n2}", orcamento.valo_liquido.Value);
                                ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = orcamento.codi_orcamento, texto = descricaoOrc });
                            }
                            catch (Exception ex)
                            {
                                // Reports the error without stopping, and the loop goes on to the
                                // next budget.
                                ExcecaoValrazo.mostrarMensagem("Erro na atribuição por DE ORÇAMENTO QUE NÃO VIROU VENDA", null, ex, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Query failures end up here, and ListaItens keeps whatever was added
                        // before the error.
                        ExcecaoValrazo.mostrarMensagem("Erro na carga LISTA DE ORÇAMENTO DO DIA", null, ex, false);
                    }
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Erro na carga LISTA DE ORÇAMENTO QUE NÃO VIROU VENDA", null, ex, false);
                }
            }

            // Runs after loading, so the header sits at index 0 with key 0 even when no budget was
            // found.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
