/*
 * Moves products with no stock and no recorded activity since a cutoff date from ralritor_produto
 * into ralritor_produto_inativo, and moves single products back. ExecutaInativarProduto loads the
 * candidates, collects the product codes found in every movement table dated on or after the
 * cutoff, and then transfers each candidate that is not in that set. It saves in batches and
 * reports progress through TarefaAtual and its event. ProcessoEmAndamento and QtdeAfetados are
 * static, so they are shared by every instance. ReativarProduto reverses one move through the
 * entity context and then calls AjustarCodigoOriginal, which opens its own MySQL connection to put
 * the original code back in place of the generated key.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public class GerenciadorProdutoInativo
    {

        /// <summary>
        /// Checked at the start of each loop pass; once it is true the loop stops, but products
        /// already queued are still written by the final SaveChanges.
        /// </summary>
        public bool OperacaoAsyncCancelada = false;
        /// <summary>
        /// Static and shared by all instances; the methods here only set it back to false on their
        /// return paths.
        /// </summary>
        public static bool ProcessoEmAndamento = false;
        /// <summary>
        /// Static count of products queued for inactivation in the latest run; it is reset to zero
        /// right before the loop and used in the final status text.
        /// </summary>
        public static int QtdeAfetados = 0;
        /// <summary>
        /// Holds the exception from a failed per-product step; nothing here clears it at the start
        /// of a run, so an earlier error stays until another replaces it.
        /// </summary>
        public Exception ErroOcorrido;

        private String tarefaAtual;
        /// <summary>
        /// Each set raises TarefaAtualModificada synchronously on the calling thread, so handlers
        /// finish before the work goes on.
        /// </summary>
        public String TarefaAtual
        {
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                {
                    TarefaAtualModificada(this, EventArgs.Empty);
                }

            }
            get
            {
                return tarefaAtual;
            }
        }

        /// <summary>
        /// Raised with empty arguments; subscribers read TarefaAtual to get the new text.
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Moves products into ralritor_produto_inativo when they have no stock and nothing dated on
        /// or after dataMovimento. A product qualifies when its type is not "S", both stock
        /// quantities are zero or below, and data_estoque_atual is null or earlier than the date.
        /// Returns "Sucesso" or a message starting with "Erro".
        /// </summary>
        public String ExecutaInativarProduto(DateTime dataMovimento, RalritorEntidades contexto)
        {
            // The context passed in is disposed in the finally block, so the caller must not use
            // it after this method returns or throws.
            RalritorEntidades RalritorEntidades = contexto;
            try
            {
                // Entity context timeout in seconds, raised to 1440 per command for the large
                // reads and batch saves that follow.
                RalritorEntidades.CommandTimeout = 1440;

                DateTime TimeIni = DateTime.Now;
                string tempoDecorrido = "";

                TarefaAtual = "Carregando a Lista de Produtos Ativos...";
                // Materialized with ToList, so the loop walks a fixed in-memory list while
                // DeleteObject marks rows for removal.
                var ListaProdutosSemMovimento = RalritorEntidades.ralritor_produto.Where(p => (p.tipo_produto != "S" && p.qtde_estoque_balcao <= 0 && p.qtde_estoque_deposito <= 0) &&
                ((p.data_estoque_atual == null) || (p.data_estoque_atual.Value < dataMovimento))).ToList();

                // With no candidates the method returns before reading any movement table; the
                // finally block still disposes the context.
                if (ListaProdutosSemMovimento.Count == 0)
                {
                    ProcessoEmAndamento = false;
                    return "Erro: NÃO existem produtos sem movimento p/ Inativar...";
                }
                // Codes of every product with any activity on or after dataMovimento; a null
                // codi_produto is stored as 0.
                List<Int32> ListaProdutosMovimentados = new List<Int32>();


                // Service-order items are read first into an empty list, and Distinct already
                // removes repeats, so no Exists check is needed here.
                foreach (var item in RalritorEntidades.ralritor_o_s_oficina_item.Where(p => p.ralritor_o_s_oficina.data_ordem_servico_oficina >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    ListaProdutosMovimentados.Add(item == null ? 0 : (Int32)item);
                }
                TarefaAtual = "Carregando a Lista de Notas Fiscais emitidas  a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.fiscal_nfe_item.Where(p => p.fiscal_nfe != null && p.fiscal_nfe.ide_dSaiEnt >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    // Exists keeps the list free of duplicates across sources; each check is a
                    // linear scan of the list.
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando a Lista de Notas Fiscais emitidas  a partir de " + dataMovimento.ToShortDateString() + " Arquivo Morto...";
                foreach (var itemMovimentado in RalritorEntidades.fiscal_nfe_item_arquivo.Where(p => p.fiscal_nfe_arquivo != null && p.fiscal_nfe_arquivo.ide_dSaiEnt >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando a Lista de Vendas a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.ralritor_venda_item
                     .Where(p => p.ralritor_venda != null && p.ralritor_venda.data_venda >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando a Lista de Vendas a partir de " + dataMovimento.ToShortDateString() + " Arquivo Morto...";
                foreach (var itemMovimentado in RalritorEntidades.ralritor_venda_item_arquivo
                     .Where(p => p.ralritor_venda_arquivo != null && p.ralritor_venda_arquivo.data_venda >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando a Lista de Entradas a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.ralritor_entrada_produto_item
                     .Where(p => p.ralritor_entrada_produto != null && p.ralritor_entrada_produto.data_entrada >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando a Lista de Saídas a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.ralritor_saida_produto_item
                     .Where(p => p.ralritor_saida_produto.data_saida >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                TarefaAtual = "Carregando Orçamentos, Pré-vendas e Transferências a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.ralritor_prevenda_item
                     .Where(p => p.ralritor_prevenda.data_prevenda >= dataMovimento)
                     .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }

                // Sales-return items count as activity by the return date of their linked
                // ralritor_devolucao_venda.
                foreach (var itemMovimentado in RalritorEntidades.ralritor_devolucao_venda_item
                    .Where(p => p.ralritor_devolucao_venda.data_devolucao >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }

                // Exchange items are also filtered by the return date of the linked
                // ralritor_devolucao_venda, not by a date of their own.
                foreach (var itemMovimentado in RalritorEntidades.ralritor_devolucao_troca_item
                    .Where(p => p.ralritor_devolucao_venda.data_devolucao >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                foreach (var itemMovimentado in RalritorEntidades.ralritor_transferencia_estoque_item.Where(p => p.ralritor_transferencia_estoque.data_transferencia >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }
                foreach (var itemMovimentado in RalritorEntidades.ralritor_orcamento_item.Where(p => p.ralritor_orcamento.data_orcamento >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }

                // A fiscal inventory entry dated on or after the cutoff also keeps the product
                // active.
                TarefaAtual = "Carregando o Inventário Fiscal (EFD)s a partir de " + dataMovimento.ToShortDateString() + "...";
                foreach (var itemMovimentado in RalritorEntidades.fiscal_inventario.Where(p => p.data_inventario >= dataMovimento)
                    .Select(p => p.codi_produto).Distinct().ToList())
                {
                    if (!ListaProdutosMovimentados.Exists(p => p == itemMovimentado))
                    {
                        ListaProdutosMovimentados.Add(itemMovimentado == null ? 0 : (Int32)itemMovimentado);
                    }
                }

                QtdeAfetados = 0;

                Int32 TotalProdutos = ListaProdutosSemMovimento.Count;
                // 1-based position in the candidate list, used in the progress text and for the
                // batch points; it advances for every candidate, including those skipped as moved.
                Int32 ConionProdutos = 1;
                foreach (var itemProduto in ListaProdutosSemMovimento)
                {
                    if (OperacaoAsyncCancelada == true)
                    {
                        break;
                    }
                    // Elapsed time since TimeIni, formatted as hours, minutes and seconds for the
                    // progress text.
                    tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(TimeIni, DateTime.Now);
                    TarefaAtual = "Inativando Produtos sem movimento desde " + dataMovimento.ToShortDateString() + " " + ConionProdutos + " / " + TotalProdutos + " em " + tempoDecorrido;
                    ConionProdutos++;


                    try
                    {
                        //Se ele não esta no vetor está sem movimento
                        if (ListaProdutosMovimentados.Any(p => p == itemProduto.codi_produto))
                        {
                            continue;
                        }

                        ralritor_produto_inativo produtoInativo = new ralritor_produto_inativo();
                        GerenciadorObjetos.CopiarObjeto(itemProduto, produtoInativo);
                        // The code is set after the copy so the inactive row keeps the same
                        // codi_produto as the product it replaces.
                        produtoInativo.codi_produto = itemProduto.codi_produto;
                        // Both the insert and the delete stay pending in the context until
                        // SaveChanges, so a batch save writes them together.
                        RalritorEntidades.ralritor_produto_inativo.AddObject(produtoInativo);
                        RalritorEntidades.ralritor_produto.DeleteObject(itemProduto);
                        Int32 i;
                        // The counter was already advanced, so the remainder is zero while
                        // handling the 999th, 1999th and later candidates: candidate 999 gives
                        // counter 1000, 1000 mod 1000 = 0, and the batch is saved. If that
                        // candidate is skipped by continue, no save happens at that point, and
                        // pending changes wait for the next hit or the final save.
                        Math.DivRem(ConionProdutos, 1000, out i);
                        if (i == 0)
                        {
                            RalritorEntidades.SaveChanges();
                        }
                        // Same timing with a period of 3000: candidates 2999, 5999 and so on, and
                        // again only when that candidate is being inactivated.
                        Math.DivRem(ConionProdutos, 3000, out i);
                        if (i == 0)
                        {
                            GerenciadorMemoria.LimpaLixo();
                        }

                        QtdeAfetados++;

                    }
                    catch (Exception ex)
                    {
                        // Returning here skips the final SaveChanges, and the finally block
                        // disposes the context, so changes queued since the last batch save are
                        // dropped while earlier batches stay written.
                        ErroOcorrido = ex;
                        ProcessoEmAndamento = false;
                        return "Erro:" + ex.Message;
                    }
                }
                TarefaAtual = "Gravando " + QtdeAfetados + " INATIVADOS...";
                // Writes whatever was queued after the last batch point, also when the loop ended
                // early through a cancel.
                RalritorEntidades.SaveChanges();
            }
            finally
            {
                if (RalritorEntidades != null) RalritorEntidades.Dispose();
            }

            // Reached only after the final save; exceptions thrown outside the per-product try
            // leave the method after the finally block and never get here.
            ProcessoEmAndamento = false;
            return "Sucesso";
        }


        /// <summary>
        /// Copies the inactive product back into ralritor_produto and saves. The new row then receives
        /// an auto-increment code, so AjustarCodigoOriginal is called afterwards to restore the
        /// original code.
        /// </summary>
        static public void ReativarProduto(RalritorEntidades contexto, ralritor_produto_inativo produtoOrigem)
        {
            ralritor_produto produtoDestino = new ralritor_produto();
            GerenciadorObjetos.CopiarObjeto(produtoOrigem, produtoDestino);
            contexto.ralritor_produto.AddObject(produtoDestino);
            // The removal of the inactive row and the insert of the new product go out in the same
            // SaveChanges call.
            contexto.ralritor_produto_inativo.DeleteObject(produtoOrigem);
            contexto.SaveChanges();
            // This must run after SaveChanges, because produtoDestino.codi_produto only holds the
            // generated key once the insert is done.
            AjustarCodigoOriginal(produtoOrigem.codi_produto, produtoDestino.codi_produto);
        }

        static public void AjustarCodigoOriginal(Int32 codigoOriginal, Int32 codigoAutoInc)
        {
            // If the configured address equals this machine's name, compared without case and
            // accents, the connection uses LOCALHOST instead; for example, "SERVIDOR" on a
            // computer named "Servidor" becomes LOCALHOST.
            String host = Settings.Default.enderecoBanco;
            if (Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName).ToUpper()) host = "LOCALHOST";
            // Builds a separate connection outside the entity context, from the database name in
            // settings and the user, password and port in Titanium.Login; a context that already
            // tracks the reactivated row still holds it with the generated code.
            MySqlConnection Con = new MySqlConnection("server=" + host + ";database=" + Settings.Default.nomeBanco + "; uid=" + Titanium.Login.UserBanco + "; password=" + Titanium.Login.PasswordBanco + "; port=" + Titanium.Login.PortaMySqlServer);
            try
            {
                Con.Open();
                // Parameterized update; if no row has codigoAutoInc, no row changes and no error
                // is raised.
                var Cmd = new MySqlCommand("UPDATE ralritor_produto SET codi_produto = @codigoOriginal" +
                  " WHERE codi_produto = @codigoAutoInc;", Con);
                Cmd.Parameters.AddWithValue("@codigoOriginal", codigoOriginal);
                Cmd.Parameters.AddWithValue("@codigoAutoInc", codigoAutoInc);
                Cmd.CommandType = CommandType.Text;
                // The transaction is opened just before the single update and committed right
                // after it.
                MySqlTransaction txn = Con.BeginTransaction();
                Cmd.ExecuteNonQuery();
                txn.Commit();
                Con.Close();

            }
            catch (Exception)
            {
                // Any exception from opening or updating is caught here: the connection is closed
                // and the method returns normally, so the caller gets no sign that the original
                // code was not restored.
                Con.Close();
            }
            finally
            {
                // Runs on both the success path and the failure path, after the explicit Close
                // calls above.
                if (Con != null) Con.Dispose();
            }
        }

    }
}
