/*
 * Runs the toolbar actions of a fiscal note list: cancelling, number inutilization, cloning,
 * transmitting and printing NF-e (model 55) and NFC-e (model 65). Most handlers read the selected
 * row of ListaBaseTela.GridPesquisa as a fiscal_nfe and check it, showing a message and returning
 * focus to the search box when a check fails. They then open a modal dialog that shares Contexto
 * or write through Contexto and call SaveChanges. Cancelling also reads a grouping number from a
 * separate Cash database and, after the dialog reports success, cancels and unlinks the related
 * sales. Cloning draws the new series and number from the company's fiscal_emissor_nf row and
 * advances its counter in the same save.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    public sealed partial class ListaNotasFiscais : ILista
    {
        /// <summary>
        /// Checks run in this order: a row is selected, its status allows cancelling, its model is
        /// 55 or 65, and no stock exit is tied to it. Only then does the cancel dialog open.
        /// </summary>
        private void CancelarNfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhuma NF-e Selecionada.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            fiscal_nfe itemAtual = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;

            // The login test lets the "SUPORTE" user go on with a note in any status, for example
            // one still "GRAVADA" or already cancelled.
            if (itemAtual.situ_nfe != "TRANSMITIDA" && UsuarioRegistrado.logi_usuario != "SUPORTE")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível cancelar Notas Fiscais que não tenham sido TRANSMITIDAS ou que já tenham sido Canceladas.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // For any other model the whole block is skipped, so the click does nothing and no
            // message is shown.
            if (itemAtual.ide_mod == "55" || itemAtual.ide_mod == "65")
            {
                // One query covers both links: it returns the first non-cancelled sale whose
                // codi_nfe or codi_nfce equals this note's key.
                var venda = Contexto.ralritor_venda.FirstOrDefault(p => (p.codi_nfe == itemAtual.codi_nfe || p.codi_nfce == itemAtual.codi_nfe) && p.situ_venda != "C");
                // The success handler below captures this value. It stays 0 when no sale is found
                // or when the Cash database has no grouping for the note.
                var codigoAgrupamento = 0;

                if (venda != null)
                {
                    // The Cash context uses its own connection string and is disposed right after
                    // the lookup. Only the grouping number is kept.
                    using (var cashContexto = new Cash.CashEntidades(Titanium.Login.ConexaoStringCash))
                    {
                        var agrupamento = cashContexto.cash_agrupamento_conta_receber.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe);

                        if (agrupamento != null)
                            codigoAgrupamento = agrupamento.codi_agrupamento_conta_receber;
                    }

                    // A grouping takes precedence over the sale question. Declining either
                    // question ends the click before the stock check.
                    if (codigoAgrupamento > 0)
                    {
                        if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", essa NF-e foi gerada a partir do Agrupamento de Contas a Receber nº " + codigoAgrupamento + "\nVocê quer mesmo cancelá-la ?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                            return;
                    }
                    else if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_CancelarNotaFiscalSemCancelarVendaSN, TipoPermissao.Sim, Window.GetWindow(this), false, false))
                    {
                        // Reached only when there is no grouping and the permission check passes.
                        // Without the permission, no question is asked and the flow goes straight
                        // to the stock check.
                        if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", essa NF foi gerada a partir da VENDA nº " + venda.nume_venda_empresa.ToString() + "\nVocê quer mesmo cancelá-la ?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                            return;
                    }
                }

                // Any stock exit still pointing at the note blocks cancelling until it is deleted.
                // This check runs after the confirmation questions, so a user can answer Yes and
                // still be stopped here.
                ralritor_saida_produto saida = Contexto.ralritor_saida_produto.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe);

                if (saida != null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", só posso cancelar a NF-e\ndepois que a SAÍDA DO ESTOQUE nº " + saida.codi_saida + " for excluída.", CorFundo.Vermelho);
                    return;
                }

                // The dialog receives the same Contexto, so whatever it saves is visible to the
                // success handler through the same context.
                SelecaoNotaFiscalCancelamento telaSelecao = new SelecaoNotaFiscalCancelamento(itemAtual, Contexto)
                                                            {
                                                                Owner = Window.GetWindow(this)
                                                            };
                // Runs only if the dialog raises SelecaoSucesso. It refreshes the list first, then
                // decides what to do with the grouping or the linked sales.
                telaSelecao.SelecaoSucesso += (sender2, e2) =>
                                              {
                                                  ListaBaseTela.AtualizaLista(true);

                                                  // The note is read again from Contexto to see
                                                  // whether its status now contains "CANCELADA". When
                                                  // a grouping exists, only the message is shown and
                                                  // the linked sale is left untouched.
                                                  if (codigoAgrupamento > 0 && Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe).situ_nfe.Contains("CANCELADA"))
                                                  {
                                                      MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", como essa NF-e foi gerada a partir do Agrupamento de Contas a Receber de Nº " + codigoAgrupamento + "\nDeixarei todas as contas geradas nesse Agrupamento de Contas a Receber Disponíveis.", CorFundo.Amarelo);

                                                      return;
                                                  }

                                                  // The venda found before the dialog opened is used
                                                  // as it stood then. Nothing happens here when the
                                                  // note had no active sale.
                                                  if (venda != null)
                                                  {
                                                      // Looks for a sale whose ralritor_venda11 navigation
                                                      // points to this sale, meaning this sale is the
                                                      // complement of another; if none exists, the else
                                                      // branch walks the relation the other way from
                                                      // venda.ralritor_venda1.
                                                      ralritor_venda vendaDestaNFC = Contexto.ralritor_venda.FirstOrDefault(p => p.ralritor_venda11.codi_venda == venda.codi_venda);
                                                      // Each non-cancelled return sale pointing at this
                                                      // sale needs a Yes. A No at any of them stops the
                                                      // handler, and the links already cleared for earlier
                                                      // return sales stay pending in Contexto until its
                                                      // next SaveChanges.
                                                      foreach (var vendaParaDevolucao in Contexto.ralritor_venda.Where(p => p.codi_venda_devolucao == venda.codi_venda && p.situ_venda != "C"))
                                                      {
                                                          if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", a Venda de Nº " + venda.nume_venda_empresa + " possui a seguinte Venda de Devolução: Nº " + vendaParaDevolucao.nume_venda_empresa + "\nVocê quer MESMO cancelar a Venda de Nº " + venda.nume_venda_empresa + " e DESVINCULAR DELA essa Venda de Devolução ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                                                          {
                                                              MensagemAlerta.Exibe("Então não posso cancelar a Venda de Nº " + venda.nume_venda_empresa + " !", CorFundo.Vermelho);
                                                              return;
                                                          }

                                                          // This unlink is written only when one of the
                                                          // SaveChanges calls below runs.
                                                          vendaParaDevolucao.codi_venda_devolucao = null;
                                                      }

                                                      if (vendaDestaNFC != null)
                                                      {
                                                          // Both the complement pair and each side's
                                                          // ralritor_venda2 are marked "C", and every cross link
                                                          // (complement, complement return, complement
                                                          // receipt, return) is cleared, so neither sale keeps
                                                          // pointing at a cancelled one.
                                                          ralritor_venda vendaComplementar = vendaDestaNFC.ralritor_venda11;
                                                          vendaComplementar.situ_venda = "C"; //CANCELADA
                                                          vendaComplementar.ralritor_venda2.situ_venda = "C"; //CANCELADA
                                                          venda.ralritor_venda2.situ_venda = "C"; //CANCELADA
                                                          venda.situ_venda = "C";              //CANCELADA
                                                          venda.codi_venda_complementar = null;
                                                          vendaComplementar.codi_venda_complementar = null;
                                                          vendaComplementar.codi_venda_complementar_devolucao = null;
                                                          vendaDestaNFC.codi_venda_complementar_devolucao = null;
                                                          vendaComplementar.codi_venda_complementar_cupom = null;
                                                          venda.codi_venda_complementar_cupom = null;
                                                          vendaComplementar.codi_venda_devolucao = null;
                                                          vendaDestaNFC.codi_venda_devolucao = null;

                                                          // One save writes the cancelled statuses, the
                                                          // cleared complement and return links, and the
                                                          // return sales unlinked in the loop above.
                                                          Contexto.SaveChanges();

                                                          MensagemAlerta.Exibe("Venda Complementar Nº " + vendaComplementar.nume_venda_empresa + " também Cancelada com sucesso !\nVenda Complementar Nº " + venda.nume_venda_empresa + " também Cancelada com sucesso !");
                                                      }
                                                      else
                                                      {
                                                          // The reverse direction: the first entry of
                                                          // venda.ralritor_venda1, if any, is treated as the
                                                          // complement, and its ralritor_venda11 becomes
                                                          // vendaDestaNFC. When the collection is empty,
                                                          // nothing is changed or saved.
                                                          ralritor_venda vendaComplementar = venda.ralritor_venda1.FirstOrDefault();

                                                          if (vendaComplementar != null)
                                                          {
                                                              vendaDestaNFC = vendaComplementar.ralritor_venda11;
                                                              vendaDestaNFC.situ_venda = "C";                //CANCELADA
                                                              vendaDestaNFC.ralritor_venda2.situ_venda = "C";   //CANCELADA
                                                              vendaComplementar.ralritor_venda2.situ_venda = "C"; //CANCELADA
                                                              vendaComplementar.situ_venda = "C";            //CANCELADA
                                                              vendaComplementar.codi_venda_complementar = null;
                                                              vendaDestaNFC.codi_venda_complementar = null;
                                                              vendaComplementar.codi_venda_complementar_devolucao = null;
                                                              venda.codi_venda_complementar_devolucao = null;
                                                              vendaComplementar.codi_venda_complementar_cupom = null;
                                                              vendaComplementar.codi_venda_devolucao = null;
                                                              venda.codi_venda_devolucao = null;

                                                              // Same single save as the other branch, covering
                                                              // these status changes, cleared links and return
                                                              // unlinks.
                                                              Contexto.SaveChanges();

                                                              MensagemAlerta.Exibe("Venda Complementar Nº " + vendaComplementar.nume_venda_empresa + " também Cancelada com sucesso !\nVenda Complementar Nº " + venda.nume_venda_empresa + " também Cancelada com sucesso !");
                                                          }
                                                      }
                                                  }
                                              };
                // ShowDialog blocks until the dialog closes, so the success handler, if raised,
                // has finished before focus returns to the search box.
                telaSelecao.ShowDialog();

                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
        }

        /// <summary>
        /// Needs no selected row, because the dialog is given null instead of a note. The list is
        /// refreshed after the dialog closes, whether or not it succeeded.
        /// </summary>
        private void InutilizacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoNotaFiscalInutilizacao selecaoInutilizacao = new SelecaoNotaFiscalInutilizacao(null, Contexto) {Owner = Window.GetWindow(this)};
            selecaoInutilizacao.SelecaoSucesso += (sender2, e2) => { MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", NF-e selecionada inutilizada com sucesso."); };
            selecaoInutilizacao.ShowDialog();

            ListaBaseTela.TextoPesquisaTextBox.Focus();

            ListaBaseTela.AtualizaLista(false);
        }

        /// <summary>
        /// The model check comes after the confirmation question, so a non-cloneable note is
        /// rejected only after the user has answered Yes.
        /// </summary>
        private void ClonarNfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            fiscal_nfe itemAtual = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;

            if (itemAtual == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione a NF que deseja Clonar.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", deseja mesmo clonar a NF " + itemAtual.ide_nNF + "?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
            {
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (itemAtual.ide_mod != "55" && itemAtual.ide_mod != "65")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada não é uma NF-e Clonável.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // The clone's items, referenced documents and payment modes are built separately below
            // from itemAtual's collections.
            fiscal_nfe novaNfe = GerenciadorObjetos.ClonarEntidade(Contexto, itemAtual);
            // StoreWins reloads the emitter rows from the database, so the next number reflects
            // what other sessions have saved rather than a cached value.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            // First throws when the current company has no emitter row, and nothing has been saved
            // at that point.
            fiscal_emissor_nf emissorNf = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == EmpresaRegistrada.codi_empresa);

            // The branch follows the screen's ModeloNotaFiscal, not the cloned note's ide_mod.
            // When it is neither "55" nor "65", the clone keeps the original series and number.
            if (ModeloNotaFiscal == "55")
            {
                novaNfe.ide_serie = emissorNf.nume_serie_nfe ?? "1";
                novaNfe.ide_nNF = emissorNf.nume_proxima_nfe ?? 1;
            }
            else if (ModeloNotaFiscal == "65")
            {
                novaNfe.ide_serie = emissorNf.nume_serie_nfce ?? "1";
                novaNfe.ide_nNF = emissorNf.nume_proxima_nfce ?? 1;
            }

            // The chained assignment gives the SPED, emission and exit dates the same value:
            // today's date at midnight.
            novaNfe.data_sped = novaNfe.ide_dEmi = novaNfe.ide_dSaiEnt = DateTime.Today;
            // Drops the seconds, e.g. 14:37:52 becomes 14:37.
            novaNfe.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            // Resetting the status to "GRAVADA" and blanking the authorization key, protocol,
            // receipt time and digest leave the clone in the state of a note that has not been
            // transmitted.
            novaNfe.situ_nfe = "GRAVADA";
            novaNfe.protNFe_infProt_chNFe = "";
            novaNfe.protNFe_infProt_nProt = "";
            novaNfe.protNFe_infProt_dhRecbto = null;
            novaNfe.protNFe_infProt_digVal = "";

            // Each child is cloned and added to novaNfe's collection, so it is inserted together
            // with novaNfe when the graph is added and saved.
            foreach (fiscal_nfe_item itemNfe in itemAtual.fiscal_nfe_item.ToList())
            {
                fiscal_nfe_item novoItem = GerenciadorObjetos.ClonarEntidade(Contexto, itemNfe);
                novaNfe.fiscal_nfe_item.Add(novoItem);
            }

            foreach (fiscal_nfe_doc_referenciado doc_dest in itemAtual.fiscal_nfe_doc_referenciado.ToList())
            {
                fiscal_nfe_doc_referenciado novoDocRef = GerenciadorObjetos.ClonarEntidade(Contexto, doc_dest);
                novaNfe.fiscal_nfe_doc_referenciado.Add(novoDocRef);
            }

            foreach (fiscal_nfe_modalidade_pagamento modDest in itemAtual.fiscal_nfe_modalidade_pagamento.ToList())
            {
                fiscal_nfe_modalidade_pagamento novaModalidade = GerenciadorObjetos.ClonarEntidade(Contexto, modDest);
                novaNfe.fiscal_nfe_modalidade_pagamento.Add(novaModalidade);
            }

            // The counter moves only when it is not already ahead. For example, next 120 and clone
            // number 120 gives a next of 121, while next 125 stays 125. When the counter is null,
            // the comparison is false and it stays null.
            if (ModeloNotaFiscal == "55" && emissorNf.nume_proxima_nfe <= novaNfe.ide_nNF)
            {
                emissorNf.nume_proxima_nfe = novaNfe.ide_nNF + 1;
            }

            if (ModeloNotaFiscal == "65" && emissorNf.nume_proxima_nfce <= novaNfe.ide_nNF)
            {
                emissorNf.nume_proxima_nfce = novaNfe.ide_nNF + 1;
            }

            // A single SaveChanges writes the clone, its children and the advanced counter
            // together.
            Contexto.fiscal_nfe.AddObject(novaNfe);
            Contexto.SaveChanges();

            ListaBaseTela.AtualizaLista(false);

            // Fills the search text with the clone's number after the refresh.
            ListaBaseTela.TextoPesquisaTextBox.Text = novaNfe.ide_nNF.ToString();
        }

        /// <summary>
        /// Checks run in order: a selection, model 55 or 65, a screen TipoNotaFiscal other than
        /// "T", an allowed status, not emitted by a third party, and for "S" notes a matching
        /// payment total. The transmission dialog opens only after all of them pass.
        /// </summary>
        private void TransmitirNfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhuma Nota Fiscal Eletrônica selecionada.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            fiscal_nfe itemAtual = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;

            if (itemAtual.ide_mod != "55" && itemAtual.ide_mod != "65")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada não é uma NF-e.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (TipoNotaFiscal == "T")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada é de Terceiros ou não foi emitida pela empresa atual.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // The condition is a substring test against one joined string, so any situ_nfe that is
            // a piece of it (including an empty string) passes; when it fails, a message is shown
            // and nothing is transmitted.
            if (!("GRAVADA_EM CONTINGÊNCIA_TRANSMITIDA").Contains(itemAtual.situ_nfe))
            {
                // The message repeats the note's current status, for example "CANCELADA", and
                // focus is not moved back to the search box.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta NF-e já está " + itemAtual.situ_nfe + " !", CorFundo.Vermelho);
                return;
            }

            if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível transmitir NF emitida por Terceiros.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Payment modes numbered 90 exempt a note from the total comparison below.
            int codigoSemPagamento = 90;

            if (TipoNotaFiscal == "S" && itemAtual.fiscal_nfe_modalidade_pagamento.Any())
            {
                // The note is blocked only when the totals differ and no mode is 90. Example: vNF
                // 100.00 with modes of 60.00 and 30.00 sums to 90.00 and is blocked, while the
                // same values with one mode numbered 90 pass.
                if (itemAtual.total_ICMSTot_vNF != itemAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade) && itemAtual.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade != codigoSemPagamento))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Valor das Parcelas/Faturas/Duplicatas está diferente do Valor Total da NF-e.", CorFundo.Vermelho);
                    return;
                }
            }


            // The dialog gets the shared Contexto and the TRANSMITIR action, and it runs the
            // transmission itself.
            SelecaoTransmissaoNFe telaTransmissaoNfe = new SelecaoTransmissaoNFe(itemAtual, Contexto, AcaoNfe.TRANSMITIR);
            telaTransmissaoNfe.Closed += (sender2, e2) => { };

            telaTransmissaoNfe.Owner = Window.GetWindow(this);

            // Any exception thrown while the transmission dialog is open is shown to the user, and
            // the retry check below does not run.
            try
            {
                telaTransmissaoNfe.ShowDialog();
            }
            catch (Exception exception)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ocorreu um erro ao processar a transmissão: " + exception.Message, CorFundo.Vermelho);
                return;
            }

            // When Resultado contains either phrase, the handler calls itself with null arguments.
            // That repeats every check on the currently selected row and reopens the dialog, as
            // often as the result keeps matching.
            if (telaTransmissaoNfe.Resultado != null && (telaTransmissaoNfe.Resultado.Contains("Vou tentar localizá-la no Mês.") || telaTransmissaoNfe.Resultado.Contains("transmitir novamente")))

                TransmitirNfeButton_OnClick(null, null);
        }

        /// <summary>
        /// Model 55 goes to GeradorDanfe and model 65 to the thermal NFC-e printer. Third-party
        /// notes are refused before the model check.
        /// </summary>
        private void DanfeButton_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhuma Nota Fiscal Eletrônica selecionada.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            fiscal_nfe itemAtual = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;

            if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível gerar DANFe de NF emitida por Terceiros.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (itemAtual.ide_mod != "55" && itemAtual.ide_mod != "65")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada não é uma Nota Fiscal Eletrônica.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (itemAtual.ide_mod == "55")
            {
                Relatorios.GeradorDanfe danfe = new Relatorios.GeradorDanfe(itemAtual, Contexto);
                danfe.ImprimeDanfe();
            }
            else if (itemAtual.ide_mod == "65")
            {
                Relatorios.GeradorDanfce danfe = new Relatorios.GeradorDanfce(itemAtual, Contexto);

                // In contingency the consumer copy always prints. The establishment copy prints
                // only when the company parameter is "S" and the user answers Yes; the
                // short-circuit skips the question when the parameter is anything else.
                if (itemAtual.situ_nfe == "EM CONTINGÊNCIA")
                {
                    danfe.ImprimeDanfceTermica(false, "VIA DO CONSUMIDOR");

                    if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_EMITIR_VIA_ESTABELECIMENTO_NFCE_CONTINGENCIA_SN) != "S" ||
                        MensagemAlerta.Pergunta("Deseja IMPRIMIR o DANFCE em CONTINGÊNCIA - via do ESTABELECIMENTO ?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                    {
                        // Clears the status bar before leaving when the establishment copy is not
                        // printed.
                        MensagemStatus.LimpaMensagemStatus();
                        return;
                    }

                    danfe.ImprimeDanfceTermica(false, "VIA DO ESTABELECIMENTO");
                }
                else
                    danfe.ImprimeDanfceTermica(false, "VIA DO CONSUMIDOR");
            }
        }

        /// <summary>
        /// Selects the next note of the list, once a note of own emission has been transmitted.
        /// </summary>
        public void MoveToNextDocument(object sender, RoutedEventArgs e)
        {
            // At the last row nothing changes. On an empty grid the index -1 is not below Count -
            // 1 = -1, so nothing changes either. With rows but no selection, -1 moves to 0 and the
            // first row is selected.
            if (ListaBaseTela.GridPesquisa.SelectedIndex < ListaBaseTela.GridPesquisa.Items.Count - 1)
                ListaBaseTela.GridPesquisa.SelectedIndex++;
        }
    }

}
