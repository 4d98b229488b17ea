/*
 * Runs one maintenance pass over the Ralritor database and then may start a month closing. It
 * first calls GerenciadorVendasPdv.ApagarVendasInconsistentes. It then opens one context to delete
 * dateless sales, receivables of sales marked "C" and unnumbered invoices, release expired
 * property reservations, and inactivate or reactivate customers. Those edits are held in that
 * context and saved once, and only when the atualizaBanco flag was set. If the archive parameter
 * is positive, a month closing is started on a BackgroundWorker, and "Sucesso" is returned without
 * waiting for it.
 */
using System;
using System.Linq;
using System.Windows;
using Titanium;
using Ralritor.Utilitarios;
using System.ComponentModel;
using System.Data.Entity;
using Titanium.Utilitarios;
using Ralritor.Ambiente.FechaMes;

namespace Ralritor
{
    public class MovimentoAutomatico : Titanium.IMovimentoAutomatico
    {
        /// <summary>
        /// The returned "Sucesso" never reflects the month closing, whose outcome is reported later
        /// through message boxes from the worker's completion handler.
        /// </summary>
        public string ExecutaMovimento()
        {
            #region Deletar vendas inconsistentes
            // This runs before the context below is opened, so its changes are not part of that
            // context's single SaveChanges.
            GerenciadorVendasPdv.ApagarVendasInconsistentes();
            #endregion

            #region Antigas Vendas
            using (var Contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The timeout, in seconds, applies to every query issued through this context
                // during the pass.
                Contexto.CommandTimeout = 780;
                // Each step that changes a tracked entity sets this flag, so SaveChanges runs once
                // at the end and is skipped when nothing changed.
                bool atualizaBanco = false;
                if (Contexto.ralritor_venda.Any(p => p.data_venda == DateTime.MinValue))
                {
                    Contexto.ralritor_venda.Where(p => p.data_venda == DateTime.MinValue).ToList().ForEach(q =>
                    {
                        // Items are copied with ToList before deletion so the loop does not
                        // enumerate the collection that the deletions alter; the sale itself is
                        // deleted after its items.
                        q.ralritor_venda_item.ToList().ForEach(Contexto.ralritor_venda_item.DeleteObject);
                        Contexto.ralritor_venda.DeleteObject(q);
                    });
                    atualizaBanco = true;
                }
                // Loads the installments of sales whose situ_venda is "C", and each linked
                // receivable found is marked for deletion.
                var parcelasAbertas = Contexto.ralritor_venda_parcela.Where(p => p.ralritor_venda.situ_venda == "C").AsNoTracking().ToList();
                foreach (var itemParcela in parcelasAbertas)
                {
                    if(itemParcela.cash_conta_receber != null)
                    {
                        var receber = itemParcela.cash_conta_receber;
                        Contexto.cash_conta_receber.DeleteObject(receber);
                        atualizaBanco = true;
                    }
                }
                #endregion

                #region Antigas Notas
                // Invoices with no ide_nNF are deleted together with the flag, and then so are
                // invoice items whose codi_nfe is null or zero.
                if (Contexto.fiscal_nfe.Any(p => p.ide_nNF == null))
                {
                    Contexto.fiscal_nfe.Where(p => p.ide_nNF == null).ToList().ForEach(Contexto.fiscal_nfe.DeleteObject);
                    atualizaBanco = true;
                }
                if (Contexto.fiscal_nfe_item.Any(p => p.codi_nfe == null || p.codi_nfe == 0))
                {
                    Contexto.fiscal_nfe_item.Where(p => p.codi_nfe == null || p.codi_nfe == 0).ToList().ForEach(Contexto.fiscal_nfe_item.DeleteObject);
                    atualizaBanco = true;
                }
                #endregion

                #region Liberar Produtos Locação ou Venda

                if (Login.AtividadeImobiliariaCompraVenda)
                {
                    // With today on the 10th, the cut-off is the 6th, so products in status "R"
                    // whose data_alteracao is on or before the 6th become "D".
                    var dataLiberar = DateTime.Today.AddDays(-4);
                    Contexto.ralritor_produto.Where(p => p.stat_atual_imovel == "R" &&
                        p.data_alteracao <= dataLiberar).ToList().ForEach(p =>
                        {
                            p.data_alteracao = null;
                            p.info_adicionais = "RESERVA ENCERRADA " + DateTime.Today.ToShortDateString();
                            p.stat_atual_imovel = "D";
                            // Chained assignment sets both codi_ncm and codi_fornecedor_exclusivo
                            // to 0.
                            p.codi_ncm = p.codi_fornecedor_exclusivo = 0;
                            atualizaBanco = true;
                        });
                }
                #endregion

                #region Situação dos Clientes rotina automática

                short parametroClienteInativacaoAutomatica = 0;
                // A missing or non-numeric parameter leaves the value at 0, which selects the
                // reactivation branch instead of inactivation.
                short.TryParse(GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.C_DIAS_TEMPO_MAXIMO_SEM_MOVIMENTO_PARA_INATIVAR_RELACIONAMENTO), out parametroClienteInativacaoAutomatica);

                if (parametroClienteInativacaoAutomatica > 0)
                {
                    // With a value of 30, only movement strictly after the date 30 days ago counts
                    // as recent.
                    var dataInativar = DateTime.Today.AddDays(parametroClienteInativacaoAutomatica * -1);
                    // These sets are queries, not lists, so every Any in the loop below sends its
                    // own database query for each candidate customer.
                    var vendasRecentes = Contexto.ralritor_venda.Where(p => p.data_venda > dataInativar).Select(q => q.codi_relacionamento_cliente).Distinct();
                    var notasRecentesEntrada = Contexto.fiscal_nfe.Where(p => p.data_sped > dataInativar).Select(q => q.codi_relacionamento_destinatario).Distinct();
                    var xmlNfeRecentesEntrada = Contexto.fiscal_nfe_arquivo.Where(p => p.data_sped > dataInativar).Select(q => q.codi_relacionamento_destinatario).Distinct();
                    var vendasArquivoMortoRecente = Contexto.ralritor_venda_arquivo.Where(p => p.data_venda > dataInativar).Select(q => q.codi_relacionamento_cliente).Distinct();
                    var contaRecebRecentes = Contexto.cash_conta_receber.Where(p => p.data_emissao > dataInativar).Select(q => q.codi_relacionamento).Distinct();
                    var movimentoCashRecentes = Contexto.cash_conta_corrente.Where(p => p.data_movimento > dataInativar).Select(q => q.codi_relacionamento).Distinct();
                    var compraPedidoRecentes = Contexto.ralritor_entrada_produto.Where(p => p.data_entrada > dataInativar).Select(q => q.codi_relacionamento).Distinct();
                    var devolucaoRecentes = Contexto.ralritor_saida_produto.Where(p => p.data_saida > dataInativar).Select(q => q.codi_relacionamento).Distinct();
                    // Contracts have no date filter, so any customer with a recurrence contract is
                    // never inactivated here.
                    var contratoRecorrencia = Contexto.ralritor_contrato_recorrencia.Select(q => q.codi_relacionamento).Distinct();

                    // Candidates are active records whose tipo_relacionamento lacks "F", that were
                    // registered before the cut-off and have nume_codigo_reduzido above 10.
                    var saoClientes = Contexto.geral_relacionamento.Where(p => !p.tipo_relacionamento.Contains("F")
                        && p.stat_ativo && p.data_cadastro < dataInativar
                        && (p.nume_codigo_reduzido > 10)).ToList();

                    foreach (var itemCliente in saoClientes)
                    {
                        //VERIFICACOES DE MOVIMENTO RECENTE
                        if (vendasRecentes.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (vendasArquivoMortoRecente.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (notasRecentesEntrada.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (xmlNfeRecentesEntrada.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (compraPedidoRecentes.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (devolucaoRecentes.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (contaRecebRecentes.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (movimentoCashRecentes.Any(p => p == itemCliente.codi_relacionamento)) continue;
                        if (contratoRecorrencia.Any(p => p == itemCliente.codi_relacionamento)) continue;

                        // The note text added here is the one the else branch searches for when
                        // reactivating, so changing it breaks reactivation.
                        itemCliente.stat_ativo = false;
                        Contexto.geral_relacionamento_anotacao_item.AddObject(new geral_relacionamento_anotacao_item
                        {
                            codi_relacionamento = itemCliente.codi_relacionamento,
                            data_hora_anotacao = DateTime.Now,
                            desc_anotacao = "INATIVADO AUTOMATICAMENTE POR FICAR SEM MOVIMENTO HÁ MAIS DE " + parametroClienteInativacaoAutomatica + " dias",
                            nome_usuario = "AUTO"
                        });
                        atualizaBanco = true;
                    }
                }
                else
                {
                    // With the parameter off, inactive records are reactivated only when they have
                    // a note containing this text. That note is then deleted.
                    var saoClientes = Contexto.geral_relacionamento.Where(p => !p.stat_ativo).ToList();
                    foreach (var itemRelacionamento in saoClientes)
                    {
                        // Only the first matching note is deleted, and if several match, the
                        // others remain.
                        var anotacao = Contexto.geral_relacionamento_anotacao_item.Where(p =>
                            p.codi_relacionamento == itemRelacionamento.codi_relacionamento &&
                            p.desc_anotacao.Contains("INATIVADO AUTOMATICAMENTE POR FICAR SEM MOVIMENTO HÁ MAIS DE ")).FirstOrDefault();

                        if (anotacao != null)
                        {
                            itemRelacionamento.stat_ativo = true;
                            atualizaBanco = true;
                            Contexto.geral_relacionamento_anotacao_item.DeleteObject(anotacao);
                        }
                    }
                }
                #endregion

                // Because everything is saved here at once, an exception in any earlier step
                // discards all the pending changes of this context.
                if (atualizaBanco) Contexto.SaveChanges();
            }

            #region Arquivo Morto
            short xmesesMaior = 0;
            // As above, a value that cannot be parsed leaves 0, and with 0 archiving is skipped.
            short.TryParse(GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_DEPOIS_DE_QUANTOS_MESES_ENVIAR_AS_VENDAS_E_NF_PARA_ARQUIVO_MORTO), out xmesesMaior);
            if (xmesesMaior > 0)
            {
                // A value of 1 or 2 is raised to 3, so archiving never targets a month less than
                // three months back.
                if (xmesesMaior < 3) xmesesMaior = 3;
                var data = DateTime.Today.AddMonths(xmesesMaior * -1);
                // Today 15 May with 3 months gives 15 February, moved to 1 February, and
                // dataFinalMes then becomes the last day of February.
                data = new DateTime(data.Year, data.Month, 1);

                // Closing starts only when the first day of the target month is later than the
                // client's data_periodo_ativo.
                if (data > Login.ClienteValrazo.data_periodo_ativo)
                {
                    var dataFinalMes = new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
                    var gerenciadorFechaMes = new GerenciadorFechaMes();
                    DateTime horaInicio = DateTime.Now;
                    // The closing runs on a BackgroundWorker, so this method returns while it may
                    // still be running.
                    var geracaoWorker = new BackgroundWorker();
                    geracaoWorker.WorkerReportsProgress = true;
                    geracaoWorker.DoWork += (o, args) =>
                    {
                        // The subscription is made inside DoWork, and each task change is
                        // forwarded as progress, but the empty ProgressChanged handler discards
                        // it.
                        gerenciadorFechaMes.TarefaAtualModificada += delegate
                        {
                            geracaoWorker.ReportProgress(0, gerenciadorFechaMes.TarefaAtual);
                        };
                        string result = gerenciadorFechaMes.ExecutaFechamentoMes(dataFinalMes, false);
                        // On failure the result is ErroOcorrido when it is not null and otherwise
                        // the returned string, and ProcessoEmAndamento is reset.
                        if (result == "Sucesso") args.Result = true;
                        else { args.Result = (object)gerenciadorFechaMes.ErroOcorrido ?? result; GerenciadorFechaMes.ProcessoEmAndamento = false; }
                    };
                    geracaoWorker.ProgressChanged += (o, args) =>
                    {
                    };
                    geracaoWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((o, args) =>
                    {
                        // An exception thrown inside DoWork arrives here as args.Error, so the
                        // flag is reset on this path too.
                        if (args.Error != null)
                        {
                            GerenciadorFechaMes.ProcessoEmAndamento = false;
                            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar o Fechamento.", null, args.Error);
                        }
                        else if (args.Result is bool)
                        {
                            // Elapsed time is measured from horaInicio, which was captured before
                            // the worker started.
                            var result2 = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            MessageBox.Show(Login.UsuarioRegistrado.nome_usuario + ", Fechamento executado com sucesso em " + result2 + ".\nSerá necessário reiniciar o " + Titanium.Login.NomeSistema + " Titanium.");
                        }
                        else
                        {
                            // A string result is shown as is, and any other non-boolean result is
                            // cast to Exception for the error dialog.
                            if (args.Result is string)
                            {
                                MessageBox.Show(args.Result.ToString());
                            }
                            else
                            {
                                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar o Fechamento.", null, (Exception)args.Result);
                            }
                        }
                    });

                    // Starts DoWork on a thread-pool thread and returns immediately.
                    geracaoWorker.RunWorkerAsync();
                }
            }
            #endregion Arquivo Morto

            // This is returned even when archiving was skipped or the closing later fails.
            return "Sucesso";
        }
    }
}
