/*
 * Lets the user build up the payments that settle one payable account in a WPF dialog, with one
 * row control per payment. Saved payments are copied into Pagamentos and shown as rows. If there
 * are none, a blank row opens. Each row's record and delete buttons and the F8/Delete keys go to
 * GravarItem and ExcluirItem. Saving a payment (GravaPagamento) posts a bank-account entry, a
 * cash-book entry or an own cheque, plus an optional supplier-account debit. Deleting one posts
 * the matching reversals. Both paths call AtualizaValorContaPagar to recompute the account's
 * totals and status before Contexto.SaveChanges, and VerificaValidade must pass before a row is
 * saved. ContaPagar and EstaPagando are static, so they are shared by every open instance.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.ContaCorrente;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.ContaCliente;

namespace Cash.Movimento.ContasPagar
{
    public partial class SelecaoPagamento
    {
        /// <summary>
        /// Receives each payment deleted through ExcluirItem. It is filled before the reversals
        /// run, so a payment stays listed here even when its reversal throws.
        /// </summary>
        public ObservableCollection<cash_conta_pagar_pagamento> PagamentosARemover;
        /// <summary>
        /// Static and shared: set by the constructor and replaced when the surcharge dialog reports
        /// success. Every total, status and default value in this dialog is read from or written to
        /// this object.
        /// </summary>
        public static cash_conta_pagar ContaPagar;
        /// <summary>
        /// Set to true when the dialog is constructed and reset to false by the Closed handler, so
        /// it reports whether a payment dialog is currently open.
        /// </summary>
        public static bool EstaPagando;
        /// <summary>
        /// The caller's context; every SaveChanges here goes through it, so entities attached to
        /// ContaPagar's collections are committed together.
        /// </summary>
        public CashEntidades Contexto;
        public static bool UsaContaCliente = false;
        /// <summary>
        /// Backing list for Pagamentos. It holds saved rows and rows not yet recorded, while
        /// ContaPagar.cash_conta_pagar_pagamento only gains a payment once GravaPagamento runs.
        /// </summary>
        ObservableCollection<cash_conta_pagar_pagamento> _pagamentos;

        public ObservableCollection<cash_conta_pagar_pagamento> Pagamentos { get { return _pagamentos; } set { _pagamentos = value; } }

        /// <summary>
        /// Collections are created before InitializeComponent. Saved payments are copied in before
        /// AtualizaTotais, so the opening totals already include them.
        /// </summary>
        public SelecaoPagamento(Window owner, cash_conta_pagar contaPagar, CashEntidades contexto)
        {
            Owner = owner;
            Contexto = contexto;
            // Reset only by the Closed handler below; a dialog that is constructed but never shown
            // and closed leaves the static flag true.
            EstaPagando = true;
            Closed += (o, args) =>
                      {
                          EstaPagando = false;
                      };

            ContaPagar = contaPagar;
            Pagamentos = new ObservableCollection<cash_conta_pagar_pagamento>();
            PagamentosARemover = new ObservableCollection<cash_conta_pagar_pagamento>();
            InitializeComponent();

            // Only the exact text "S" turns the option on; any other parameter value leaves it
            // false.
            UsaContaCliente = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTA_CORRENTE_DE_CLIENTE_FORNECEDOR_SN) == "S";

            if (ContaPagar.cash_conta_pagar_pagamento.Count > 0)
            {
                foreach (var pagamento in ContaPagar.cash_conta_pagar_pagamento)
                    Pagamentos.Add(pagamento);
            }

            labelTitulo.Content = "Composição do Pagamento da Conta nº " + contaPagar.codi_conta_pagar;
            AtualizaTotais();

            // A fully settled account gets no button for adding further payments.
            if (ContaPagar.situ_conta.Equals("LIQUIDADA"))
                novoPagamentoButton.Visibility = Visibility.Collapsed;

            // The "c" format uses the current culture's currency symbol and decimals.
            valorLiquidoLabel.Content = $"{contaPagar.valo_liquido:c}";
            valorLiquidadoLabel.Content = $"{contaPagar.valo_liquidado:c}";
            // Insert opens a new payment row. Marking the key handled stops it from reaching other
            // handlers.
            KeyEventHandler handler = (sender, args) =>
                                      {
                                          if (args.Key == Key.Insert)
                                          {
                                              args.Handled = true;
                                              novoPagamentoButton_Click(sender, args);
                                          }
                                      };
            KeyDown += handler;
        }

        /// <summary>
        /// Builds one row per saved payment, flagged as already stored (true) and given its
        /// position in the account's collection. Each row's buttons are wired to the same delete
        /// and record logic used by the keyboard shortcuts. With no saved payments, a blank new row
        /// is opened at once.
        /// </summary>
        void SelecaoPagamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ContaPagar.cash_conta_pagar_pagamento.Count > 0)
            {
                foreach (var pagamento in ContaPagar.cash_conta_pagar_pagamento)
                {
                    var itemPagamento = new SelecaoPagamentoItem(pagamento, true, ContaPagar.cash_conta_pagar_pagamento.ToList().IndexOf(pagamento));
                    lancamentosPanel.Children.Add(itemPagamento);
                    itemPagamento.excluirButton.Click += (o, args) =>
                                                         {
                                                             ExcluirItem();
                                                         };
                    itemPagamento.gravarButton.Click += (o, args) =>
                                                        {
                                                            GravarItem();
                                                        };
                    // Leaving a row refreshes the open and liquidated labels so edits to its value
                    // show immediately.
                    itemPagamento.LostFocus += (o, args) =>
                                               {
                                                   AtualizaTotais();
                                               };
                }
                AtualizaTotais();
            }
            else
                novoPagamentoButton_Click(null, null);
        }

        /// <summary>
        /// Dims the dialog while another window has focus; Window_Activated undoes this.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            Opacity = 0.7;
            OpacityMask = Brushes.Black;
        }

        /// <summary>
        /// Keyboard map: Escape cancels, F8 records the selected row, F9 confirms, and Delete
        /// removes the selected row. Insert adds a row only while the new-payment button is
        /// visible.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8)
            {
                e.Handled = true;
                GravarItem();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.Delete)
            {
                e.Handled = true;
                ExcluirItem();
            }
            else if (e.Key == Key.Insert && novoPagamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                novoPagamentoButton_Click(null, null);
            }
        }

        /// <summary>
        /// The selected row is the one painted GreenYellow whose delete button is visible, meaning
        /// a row already recorded. If several match, the last one in panel order wins. After
        /// confirmation, the row's postings are reversed, the row is dropped from the view and from
        /// the account, totals are recomputed and everything is saved.
        /// </summary>
        void ExcluirItem()
        {
            SelecaoPagamentoItem itemSelecionado = null;
            foreach (SelecaoPagamentoItem itemPagamento in lancamentosPanel.Children)
            {
                if (itemPagamento.Background == Brushes.GreenYellow && itemPagamento.excluirButton.Visibility == Visibility.Visible)
                {
                    itemSelecionado = itemPagamento;
                }
            }

            if (itemSelecionado != null)
            {
                if (!MensagemAlerta.ConfirmaExclusao("o pagamento selecionado "))
                    return;

                PagamentosARemover.Add(itemSelecionado.Pagamento);
                // A one-element list, so each reversal step below filters the deleted payment by
                // its type.
                var removidos = new List<cash_conta_pagar_pagamento> { itemSelecionado.Pagamento };

                try
                {
                    // Each reversal matches the way the payment was posted. "C" reverses the
                    // bank-account entry, "D" reverses the cash-book entry, and "H" cancels the
                    // own cheque. Only the payment being deleted now is reversed.
                    foreach (var pagamento in removidos.Where(p => p.tipo_pagamento == "C"))
                        if (pagamento.cash_conta_corrente.Any())
                            GerenciadorContaCorrente.GeraEstorno(pagamento.cash_conta_corrente.First());

                    // Unlike the bank-account reversal, the cash-book reversal is given Contexto.
                    // Only the first cash-book entry linked to the payment is reversed.
                    if (removidos.Any(p => p.tipo_pagamento == "D"))
                        foreach (var pagamento in removidos.Where(p => p.tipo_pagamento == "D"))
                            if (pagamento.cash_caixa_diario.Any())
                                GerenciadorCaixaDiario.GeraEstorno(Contexto, pagamento.cash_caixa_diario.First());

                    // The own cheque is not deleted, only flagged as cancelled, so its number
                    // stays taken for the duplicate check in GravaPagamento.
                    foreach (var pagamento in removidos.Where(p => p.tipo_pagamento == "H" && p.cash_cheque_proprio != null))
                        pagamento.cash_cheque_proprio.stat_cancelado = true;

                    // Each supplier-account entry tied to the payment gets a counter-entry cloned
                    // from it. The clone is typed "C" with origin "E", dated today, and points
                    // back to the original through codi_conta_estornado. Its cash, bank and
                    // payment links are zeroed so the reversal is not tied to the deleted payment.
                    // FirstOrDefault cannot yield null here because the filter already required
                    // Any().
                    if (removidos.Any(p => p.cash_conta_cliente.Any()))
                    {
                        foreach (var pgto in removidos.Where(p => p.cash_conta_cliente.Any()))
                        {
                            var contaCliente = pgto.cash_conta_cliente.FirstOrDefault();
                            var descricao = "ESTORNO DE REDUÇÃO/BAIXA DE CRÉDITO LANÇTO. No." + contaCliente.codi_conta_cliente.ToString() + " " + contaCliente.desc_movimento;
                            // Keeps the description within 150 characters, the same limit used
                            // when the original entry was written.
                            if (descricao.Length > 150)
                                descricao = descricao.Substring(0, 150);
                            var estornoContaFornecedor = GerenciadorObjetos.ClonarEntidade(Contexto, contaCliente, false);
                            estornoContaFornecedor.codi_caixa_diario = 0;
                            estornoContaFornecedor.codi_conta_corrente = 0;
                            estornoContaFornecedor.codi_conta_pagar_pagamento = 0;
                            estornoContaFornecedor.tipo_movimento = "C";
                            estornoContaFornecedor.tipo_origem_movimento = "E";
                            estornoContaFornecedor.tipo_destino_movimento = contaCliente.tipo_destino_movimento;
                            estornoContaFornecedor.codi_banco_caixa_destino = contaCliente.codi_banco_caixa_destino;
                            estornoContaFornecedor.data_movimento = System.DateTime.Today;
                            estornoContaFornecedor.desc_movimento = descricao;
                            estornoContaFornecedor.codi_conta_estornado = contaCliente.codi_conta_cliente;

                            Contexto.cash_conta_cliente.AddObject(estornoContaFornecedor);
                        }
                    }

                    // These view updates sit inside the try, so when any reversal throws, the row
                    // stays on screen and no SaveChanges runs. Flags or counter-entries set before
                    // the exception remain in Contexto.
                    Pagamentos.Remove(itemSelecionado.Pagamento);
                    AtualizaTotais();
                    lancamentosPanel.Children.Remove(itemSelecionado);
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Não foi possível estornar o PAGAMENTO.", null, ex);
                    return;
                }

                // Removed from the account only after the reversals succeed, so
                // AtualizaValorContaPagar sums the remaining payments. The following SaveChanges
                // commits the reversals and the new totals together.
                ContaPagar.cash_conta_pagar_pagamento.Remove(itemSelecionado.Pagamento);
                AtualizaValorContaPagar();

                Contexto.SaveChanges();

            }
            // Runs even when no row was selected. Example: liquid 100 and payments totalling 60
            // show the button; payments totalling 100 hide it.
            novoPagamentoButton.Visibility = Pagamentos.Sum(p => p.valo_pagamento) < ContaPagar.valo_liquido ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Acts on the first selected row that is still unsaved (record button visible). The sum
        /// includes that row's own value, because it is already in Pagamentos. Example: liquid 100
        /// and a new row of 100 gives a sum of 100 ≥ 100, so the confirm path runs. That path
        /// validates and saves every unsaved row and closes the dialog.
        /// </summary>
        void GravarItem()
        {
            foreach (SelecaoPagamentoItem item in lancamentosPanel.Children)
            {
                if (item.Background == Brushes.GreenYellow && item.gravarButton.Visibility == Visibility.Visible)
                {

                    if (Pagamentos.Sum(p => p.valo_pagamento) >= ContaPagar.valo_liquido)
                    {
                        confirmarButton_Click(null, null);
                        break;
                    }

                    // A failed validation returns before the button visibility and focus below are
                    // updated.
                    if (!VerificaValidade(item))
                        return;
                    // On success the buttons swap, so the row now counts as recorded for
                    // ExcluirItem and is ignored by later GravarItem calls.
                    if (GravaPagamento(item))
                    {
                        item.gravarButton.Visibility = Visibility.Collapsed;
                        item.excluirButton.Visibility = Visibility.Visible;
                    }
                    break;
                }
            }
            // Focus goes to the new-payment button while part of the value is still open, and to
            // confirm once the payments cover it.
            novoPagamentoButton.Visibility = Pagamentos.Sum(p => p.valo_pagamento) < ContaPagar.valo_liquido ? Visibility.Visible : Visibility.Collapsed;
            if (novoPagamentoButton.Visibility == Visibility.Visible)
                novoPagamentoButton.Focus();
            else
                confirmarButton.Focus();
        }

        /// <summary>
        /// Validates every row first. A total above the liquid value opens the surcharge dialog and
        /// returns without closing, so the user must confirm again. Otherwise each unsaved row is
        /// saved in order, stopping without closing at the first failure. Exceptions are shown, but
        /// the dialog still closes afterwards.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (var item in lancamentosPanel.Children)
                {
                    var itemPagamento = (SelecaoPagamentoItem) item;
                    if (!VerificaValidade(itemPagamento))
                        return;
                }

                if (Pagamentos.Any())
                {
                    if (Pagamentos.Sum(p => p.valo_pagamento) > ContaPagar.valo_liquido)
                    {
                        var result = MessageBox.Show("O total de pagamentos efetuados é maior que o valor líquido da conta. Pressione \"OK\" para efetuar um lançamento de acréscimo ou \"Cancelar\" para modificar os pagamentos.",
                                                     null,
                                                     MessageBoxButton.OKCancel);
                        if (result == MessageBoxResult.OK)
                        {
                            // The surcharge dialog is opened with 'A'. When it loads, it receives
                            // a pre-filled entry for the excess. Example: liquid 100 and payments
                            // of 120 give an entry of 20 with today's date.
                            SelecaoAcrescimoDesconto acrescimo = new SelecaoAcrescimoDesconto(GetWindow(this), ContaPagar, 'A');
                            acrescimo.SelecaoSucesso += (o, args) =>
                                                        {
                                                            // Replaces the static account with the one the
                                                            // surcharge dialog returns, so later totals use the
                                                            // raised liquid value.
                                                            ContaPagar = acrescimo.ContaPagar;
                                                        };
                            acrescimo.Loaded += (o, args) =>
                                                {
                                                    var deducaoAcrescimo = new cash_conta_pagar_dedu_acres();
                                                    deducaoAcrescimo.tipo_dedu_acres = "A";
                                                    deducaoAcrescimo.valo_dedu_acres = Pagamentos.Sum(p => p.valo_pagamento) - ContaPagar.valo_liquido;
                                                    deducaoAcrescimo.data_dedu_acres = DateTime.Today.Date;
                                                    deducaoAcrescimo.desc_dedu_acres = "PAGAMENTO EFETUADO A MAIOR NA LIQUIDAÇÃO DA CONTA.";

                                                    acrescimo.AcrescimoDescontos.Add(deducaoAcrescimo);
                                                    ((SelecaoAcrescimoDescontoItem) acrescimo.painelGeral.Children[0]).desc_dedu_acresTextBox.Focus();
                                                };
                            acrescimo.ShowDialog();
                        }
                        // Returning in either case keeps this dialog open, and the rows stay
                        // unsaved until confirm is pressed again.
                        return;
                    }
                    foreach (SelecaoPagamentoItem item in lancamentosPanel.Children)
                    {
                        // A positive key means the payment is already stored; skipping it prevents
                        // posting its bank, cash or cheque entries a second time.
                        if (item.Pagamento.codi_conta_pagar_pagamento > 0)
                            continue;
                        if (!GravaPagamento(item))
                            return;
                    }
                }
                else
                    ContaPagar.cash_conta_pagar_pagamento.Clear();
            }
            catch (Exception exception)
            {
                ExcecaoValrazo.mostrarMensagem("Falha ao PROSSEGUIR PAGAMENTO.", null, exception);
            }

            // Reached after a caught exception too, so a failed save still closes the dialog.
            Close();
        }

        /// <summary>
        /// Builds the side postings for one row according to its type: "C" bank-account entry, "D"
        /// cash-book entry with cost splits, or "H" own cheque with splits. A supplier-account
        /// debit is added when its box is ticked. The payment is then appended to the account,
        /// totals are recomputed and Contexto is saved. It returns false when no cash box could be
        /// opened or when the cheque number is taken. Parse failures on the row's fields throw to
        /// the caller.
        /// </summary>
        bool GravaPagamento(SelecaoPagamentoItem itemPagamento)
        {
            // Cash and bank rows take their account from the combo, parsed as short; an empty
            // selection throws on ToString.
            if ("DC".Contains(itemPagamento.Pagamento.tipo_pagamento))
                itemPagamento.Pagamento.codi_banco_caixa = short.Parse(itemPagamento.contaCaixaBancoComboBox.SelectedValue.ToString());
            var valorPagamento = itemPagamento.Pagamento.valo_pagamento;
            // Compared with the liquid value, not the open value. Example: liquid 100 with 40
            // already paid and a new payment of 60 is labelled partial.
            var quitarConta = valorPagamento == ContaPagar.valo_liquido;
            // Example: a full payment of instalment 2 of 5 starts as "PAGTO.TOTAL PARC.2/5 ".
            var descricao = (quitarConta ? "PAGTO.TOTAL" : "PAGTO.PARCIAL") + " PARC." + ContaPagar.nume_parcela_atual + "/" + ContaPagar.nume_parcela_total + " ";
            if (itemPagamento.Pagamento.tipo_pagamento == "C")
            {
                // The link to ContaPagar is set before GeraContaCorrente is handed the payment.
                itemPagamento.Pagamento.cash_conta_pagar = ContaPagar;
                itemPagamento.Pagamento.cash_conta_corrente.Add(GerenciadorContaCorrente.GeraContaCorrente(itemPagamento.Pagamento, Contexto));
            }
            else if (itemPagamento.Pagamento.tipo_pagamento == "D")
            {
                // A null account becomes 0, and data_pagamento must hold a value or .Value throws.
                // Any result below 1 aborts the save; only -3 shows a message, so other failures
                // return false silently.
                int idCaixa = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, itemPagamento.Pagamento.codi_banco_caixa ?? 0, itemPagamento.Pagamento.data_pagamento.Value);
                if (idCaixa < 1)
                {
                    if (idCaixa == -3)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há Movimento de Caixa ABERTO para vincular o Pagamento.", CorFundo.Laranja);
                    return false;
                }

                if (ContaPagar.geral_relacionamento != null)
                    descricao += ContaPagar.geral_relacionamento.nome_razao_social + " ";
                if (ContaPagar.geral_funcionario != null)
                    descricao += ContaPagar.geral_funcionario.nome_funcionario + " ";
                descricao += ContaPagar.obse_documento;
                // A cash-book outflow ("S") with origin 12 for a full payment and 11 for a partial
                // one. The document number is "CP-" plus the account code, and the history is cut
                // to 150 characters.
                var caixaDiario = new cash_caixa_diario
                                  {
                                      codi_caixa_diario_controle = idCaixa,
                                      codi_conta_pagar_pagamento = itemPagamento.Pagamento.codi_conta_pagar_pagamento,
                                      data_movimento = itemPagamento.Pagamento.data_pagamento,
                                      tipo_movimento = "S",
                                      tipo_origem_movimento = (short)(quitarConta ? 12 : 11),
                                      valo_movimento = valorPagamento,
                                      nume_documento = $"CP-{ContaPagar.codi_conta_pagar}",
                                      hist_movimento = TrataString.Trunca(descricao, 150)
                                  };

                // Each cost split of the account is scaled by payment ÷ liquid value. Example:
                // liquid 200 and payment 50 give a factor of 0.25, so splits of 120 and 80 become
                // 30 and 20. A liquid value of 0 or null produces no splits.
                var total = ContaPagar.valo_liquido ?? 0;
                if (total > 0)
                {
                    var fator = (valorPagamento / total);

                    foreach (var rateio in ContaPagar.cash_conta_pagar_rateio)
                    {
                        var rateioPagamento = new cash_caixa_diario_rateio
                                              {
                                                  codi_caixa_diario = caixaDiario.codi_caixa_diario,
                                                  valo_rateio = (rateio.valo_rateio * fator),
                                                  codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                                  codi_conta_radar = rateio.codi_conta_radar,
                                                  codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                                  codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                                  codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                                  codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                                  codi_safra = rateio.codi_safra ?? 0
                                              };
                        caixaDiario.cash_caixa_diario_rateio.Add(rateioPagamento);
                    }
                }

                // Decimal division can leave the split sum a fraction off the payment, so the
                // difference is taken from the first split. Example: liquid 300, payment 100 and
                // three splits of 100 give three shares of 33.33…; their tiny shortfall is added
                // back to the first share so the shares total exactly 100.
                if (caixaDiario.cash_caixa_diario_rateio.Any())
                {
                    var sumRateios = caixaDiario.cash_caixa_diario_rateio.Sum(p => p.valo_rateio) - valorPagamento;
                    var primeiro = caixaDiario.cash_caixa_diario_rateio.First();
                    primeiro.valo_rateio = primeiro.valo_rateio - sumRateios;
                }

                itemPagamento.Pagamento.cash_caixa_diario.Add(caixaDiario);
            }
            else if (itemPagamento.Pagamento.tipo_pagamento == "H")
            {
                // These parses throw on bad input. VerificaValidade checks the account and number
                // fields, but not the issuer combo.
                var contaCheque = short.Parse(itemPagamento.contaCaixaBancoComboBox.SelectedValue.ToString());
                var numeroCheque = int.Parse(itemPagamento.numeroChequeTextBox.Text);
                var vencimentoCheque = DateTime.Parse(itemPagamento.vencimentoChequeTextBox.Text);
                var chequeEmitenteConta = short.Parse(itemPagamento.emitenteComboBox.SelectedValue.ToString());

                // Loads every own cheque into memory and refuses a number already used on the same
                // bank account, including cancelled cheques.
                if (Contexto.cash_cheque_proprio.ToList().Exists(p => p.nume_cheque_proprio == numeroCheque && p.codi_banco_caixa == contaCheque))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um cheque de número " + numeroCheque + " para a conta bancária selecionada. É necessário selecionar outro número de cheque.",
                                         CorFundo.Laranja);
                    itemPagamento.contaCaixaBancoComboBox.Focus();
                    return false;
                }

                var chequeProprio = new cash_cheque_proprio();
                chequeProprio.nume_cheque_proprio = numeroCheque;
                chequeProprio.codi_banco_caixa = contaCheque;
                // A nominal cheque copies the payee type and name from the account; otherwise the
                // payee type is "N" and the name is empty.
                if (itemPagamento.nominalChequeCheckBox.IsChecked == true)
                {
                    chequeProprio.tipo_favorecido = ContaPagar.tipo_favorecido;
                    chequeProprio.nome_favorecido = ContaPagar.nome_favorecido;
                }
                else
                {
                    chequeProprio.tipo_favorecido = "N";
                    chequeProprio.nome_favorecido = "";
                }

                chequeProprio.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                chequeProprio.stat_impresso = false;
                chequeProprio.valo_cheque_proprio = itemPagamento.Pagamento.valo_pagamento;
                chequeProprio.data_emissao = itemPagamento.Pagamento.data_pagamento.Value;
                chequeProprio.data_vencimento = vencimentoCheque;
                chequeProprio.codi_funcionario = ContaPagar.codi_funcionario;
                chequeProprio.codi_relacionamento = ContaPagar.codi_relacionamento;

                chequeProprio.codi_cheque_proprio_emitente = chequeEmitenteConta;

                // Same comparison as quitarConta: a cheque is INTEGRAL only when it equals the
                // whole liquid value.
                var integralParcial = chequeProprio.valo_cheque_proprio == ContaPagar.valo_liquido ? "INTEGRAL" : "PARCIAL";

                chequeProprio.desc_cheque_proprio = "PAGAMENTO " + integralParcial + " DE CONTA - " + ContaPagar.obse_documento;
                // Scales each account split by cheque value ÷ liquid value, as in the cash path.
                // Unlike that path, the shares are not adjusted afterwards and the harvest code is
                // not copied.
                var rateio = chequeProprio.valo_cheque_proprio / ContaPagar.valo_liquido;
                chequeProprio.cash_cheque_proprio_rateio = new System.Data.Objects.DataClasses.EntityCollection<cash_cheque_proprio_rateio>();
                foreach (var contaPagarRateio in ContaPagar.cash_conta_pagar_rateio)
                {
                    var chequeRateio = new cash_cheque_proprio_rateio();
                    chequeRateio.valo_rateio = contaPagarRateio.valo_rateio * rateio;
                    chequeRateio.codi_centro_custo = contaPagarRateio.codi_centro_custo;
                    chequeRateio.codi_conta_radar = contaPagarRateio.codi_conta_radar;
                    chequeRateio.codi_conta_contabil_credito = contaPagarRateio.codi_conta_contabil_credito;
                    chequeRateio.codi_conta_contabil_debito = contaPagarRateio.codi_conta_contabil_debito;
                    chequeRateio.codi_conta_operacional = contaPagarRateio.codi_conta_operacional;
                    chequeRateio.codi_veiculo_maquina = contaPagarRateio.codi_veiculo_maquina;
                    chequeProprio.cash_cheque_proprio_rateio.Add(chequeRateio);
                }
                itemPagamento.Pagamento.cash_cheque_proprio = chequeProprio;
            }

            // A debit ("D", origin "P") in the supplier account for the payment value. The
            // destination is "C" for bank and cheque payments and "D" otherwise. codi_banco_caixa
            // must hold a value, which is set above for "D" and "C" rows.
            if (itemPagamento.debitaContaFornecedorCheckBox.IsChecked.EhVerdadeiro())
            {
                descricao += ContaPagar.obse_documento;
                if (descricao.Length > 150)
                    descricao = descricao.Substring(0, 150);
                var contaFornecedor = new cash_conta_cliente();
                contaFornecedor.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                contaFornecedor.codi_relacionamento = ContaPagar.codi_relacionamento;
                contaFornecedor.data_movimento = itemPagamento.Pagamento.data_pagamento;
                contaFornecedor.desc_movimento = descricao;
                contaFornecedor.nume_documento = $"CP-{ContaPagar.codi_conta_pagar}";
                contaFornecedor.tipo_movimento = "D";
                contaFornecedor.tipo_origem_movimento = "P";
                contaFornecedor.tipo_destino_movimento = "CH".Contains(itemPagamento.Pagamento.tipo_pagamento) ? "C" : "D";
                contaFornecedor.codi_banco_caixa_destino = itemPagamento.Pagamento.codi_banco_caixa.Value;
                contaFornecedor.valo_movimento = valorPagamento.Value;
                contaFornecedor.codi_conta_pagar_pagamento = itemPagamento.Pagamento.codi_conta_pagar_pagamento;

                itemPagamento.Pagamento.cash_conta_cliente.Add(contaFornecedor);
            }

            // Records who saved the payment. Example: user code 7 gives "007-" plus the name cut
            // to 15 characters and the current date and time.
            itemPagamento.Pagamento.usua_responsavel = Login.UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" + Login.UsuarioRegistrado.nome_usuario.Trunca(15) + " " + DateTime.Now;
            // Attaching the payment to the account before AtualizaValorContaPagar makes it count
            // in valo_liquidado. SaveChanges then commits the payment and all its side entries in
            // one call.
            ContaPagar.cash_conta_pagar_pagamento.Add(itemPagamento.Pagamento);
            AtualizaValorContaPagar();

            Contexto.SaveChanges();

            return true;
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            OpacityMask = null;
            Opacity = 1;
        }

        /// <summary>
        /// Checks a row in a fixed order: date, payment date earlier than issue date (user may
        /// accept), value, bank account for "C", and cheque fields for "H". On the first failure it
        /// focuses the field, warns and returns false. It reads the text boxes and does not copy
        /// the parsed date into the payment.
        /// </summary>
        bool VerificaValidade(SelecaoPagamentoItem itemPagamento)
        {
            DateTime dataPagamento;
            if (!DateTime.TryParse(itemPagamento.data_pagamentoTextBox.Text, out dataPagamento))
            {
                itemPagamento.data_pagamentoTextBox.Focus();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data do pagamento não é válida.", CorFundo.Laranja);
                return false;
            }
            // Choosing the second button of the Sim/Não prompt rejects the earlier date; the first
            // lets the check continue.
            if (dataPagamento.Date < ContaPagar.data_emissao.Value.Date)
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você está efetuando um pagamento com data ANTERIOR à data da emissão " +
                                            "(" + ContaPagar.data_emissao.Value.ToString("dd/MM/yyyy") + ").\nPosso mesmo gravar o pagamento em " + dataPagamento.ToShortDateString() + " ?",
                                            CorFundo.Amarela_Escuro,
                                            BotoesVisiveis.SimNao) == BotaoSelecao.Segundo)
                {
                    itemPagamento.data_pagamentoTextBox.Focus();
                    return false;
                }
            var valorPagamento = new decimal(0);
            // Text that does not parse leaves 0, which the next check rejects.
            decimal.TryParse(itemPagamento.valorTextBox.Text, out valorPagamento);

            if (valorPagamento <= 0)
            {
                // A rejected value is also reset to 0 on the payment itself, so the totals stop
                // counting it.
                itemPagamento.Pagamento.valo_pagamento = 0;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do pagamento de " + itemPagamento.data_pagamentoTextBox.Text + " não pode ser menor ou igual a R$ 0,00.", CorFundo.Laranja);
                itemPagamento.valorTextBox.Focus();
                return false;
            }

            if (itemPagamento.Pagamento.tipo_pagamento == "C" && itemPagamento.contaCaixaBancoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário selecionar uma conta.", CorFundo.Laranja);
                itemPagamento.contaCaixaBancoComboBox.Focus();
                return false;
            }

            if (itemPagamento.Pagamento.tipo_pagamento == "H")
            {
                DateTime vencimentoCheque;

                // An unparseable due date stays DateTime.MinValue. It skips the future-date prompt
                // but fails the "earlier than payment date" check below.
                DateTime.TryParse(itemPagamento.vencimentoChequeTextBox.Text, out vencimentoCheque);

                if (itemPagamento.contaCaixaBancoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário selecionar uma conta para emissão do cheque.", CorFundo.Laranja);
                    itemPagamento.contaCaixaBancoComboBox.Focus();
                    return false;
                }

                if (String.IsNullOrWhiteSpace(itemPagamento.numeroChequeTextBox.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário indicar o número do cheque.", CorFundo.Laranja);
                    itemPagamento.numeroChequeTextBox.Focus();
                    return false;
                }

                // Only cheques not yet stored (key 0) with a future due date ask for confirmation.
                if (itemPagamento.Pagamento.codi_conta_pagar_pagamento == 0 &&
                    vencimentoCheque.Date > DateTime.Today.Date)
                {
                    if (MessageBox.Show("Confirma a Data de Vencimento do Cheque ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        itemPagamento.vencimentoChequeTextBox.Focus();
                        return false;
                    }
                }

                if (vencimentoCheque < dataPagamento)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data do vencimento não pode ser anterior à data de Emissão.", CorFundo.Laranja);
                    itemPagamento.vencimentoChequeTextBox.Focus();
                    return false;
                }

                if (String.IsNullOrWhiteSpace(itemPagamento.numeroChequeTextBox.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário indicar o número do cheque.", CorFundo.Laranja);
                    itemPagamento.numeroChequeTextBox.Focus();
                    return false;
                }

                var numeroCheque = 0;
                // The number must also fit an int, since GravaPagamento parses it with int.Parse.
                if (!int.TryParse(itemPagamento.numeroChequeTextBox.Text, out numeroCheque))
                {
                    itemPagamento.numeroChequeTextBox.Focus();
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O número do cheque indicado não é válido.", CorFundo.Laranja);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Entries typed "A" raise the liquid value and entries typed "D" lower it. Example:
        /// document 100 with an "A" of 20 and a "D" of 5 gives 115. Liquidated is the sum of the
        /// account's attached payments, and open is liquid minus liquidated. The status changes
        /// only in the three shown cases; zero paid with zero open, or a negative open value,
        /// leaves status and date as they were.
        /// </summary>
        void AtualizaValorContaPagar()
        {
            var deducoes = ContaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A").Sum(p => p.valo_dedu_acres);
            var acrescimos = ContaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres);
            ContaPagar.valo_liquido = ContaPagar.valo_documento + deducoes - acrescimos;
            ContaPagar.valo_liquidado = ContaPagar.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
            ContaPagar.valo_aberto = ContaPagar.valo_liquido - ContaPagar.valo_liquidado;

            if (ContaPagar.valo_liquidado > 0 && ContaPagar.valo_aberto > 0)
            {
                ContaPagar.situ_conta = "PAGTO.PARCIAL";
                ContaPagar.data_pagamento = null;
            }
            else if (ContaPagar.valo_liquidado > 0 && ContaPagar.valo_aberto == 0)
            {
                ContaPagar.situ_conta = "LIQUIDADA";
                // A fully settled account takes the latest payment date among its payments.
                ContaPagar.data_pagamento = ContaPagar.cash_conta_pagar_pagamento.Max(p => p.data_pagamento);
            }
            else if (ContaPagar.valo_liquidado == 0 && ContaPagar.valo_aberto > 0)
            {
                ContaPagar.situ_conta = "A PAGAR";
                ContaPagar.data_pagamento = null;
            }
        }

        /// <summary>
        /// Sums Pagamentos, including unsaved rows, so these labels can differ from
        /// ContaPagar.valo_aberto, which counts only attached payments.
        /// </summary>
        void AtualizaTotais()
        {
            var valorPagamentos = Pagamentos.Sum(p => p.valo_pagamento);
            valorAbertoLabel.Content = $"{ContaPagar.valo_liquido - valorPagamentos:c}";
            valorLiquidadoLabel.Content = $"{valorPagamentos:c}";
        }

        /// <summary>
        /// Adds a blank payment row. First it checks that some bank or cash account exists, using a
        /// fresh context. Without one it warns and simulates an Escape press, which
        /// Window_PreviewKeyDown turns into a cancel when this window has focus.
        /// </summary>
        void novoPagamentoButton_Click(object sender, RoutedEventArgs e)
        {
            AtualizaTotais();
            var contaCaixaBanco = new CashEntidades(Login.ConexaoStringCash).cash_banco_caixa;
            if (!contaCaixaBanco.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ainda não temos Conta de Banco ou Caixa cadastrada p/ efetuar PAGAMENTOS.", CorFundo.Laranja);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }
            var novoPagamento = new cash_conta_pagar_pagamento();
            // The defaults are the current open value, a bank payment ("C"), and the later of the
            // issue date and today.
            novoPagamento.valo_pagamento = ContaPagar.valo_aberto;
            novoPagamento.tipo_pagamento = "C";
            novoPagamento.data_pagamento = (ContaPagar.data_emissao > DateTime.Today.Date) ? ContaPagar.data_emissao : DateTime.Today.Date;

            // Hidden while the new row is pending; GravarItem and ExcluirItem set the visibility
            // again from the totals.
            novoPagamentoButton.Visibility = Visibility.Hidden;

            // The position passed is the row's future index, read before the payment is added to
            // Pagamentos.
            var itemPagamento = new SelecaoPagamentoItem(novoPagamento, false, Pagamentos.Count);
            itemPagamento.excluirButton.Click += (o, args) =>
                                                 {
                                                     ExcluirItem();
                                                 };
            itemPagamento.gravarButton.Click += (o, args) =>
                                                {
                                                    GravarItem();
                                                };

            // Ignores focus moves between controls inside the row. It acts only when focus leaves
            // the row from the notes box and this is the last payment in the list. It then
            // refreshes the totals and moves focus to confirm.
            itemPagamento.LostKeyboardFocus += (o, args) =>
                                               {
                                                   if (itemPagamento.FindChildren<UIElement>()
                                                                    .Any(p => object.Equals(p, args.NewFocus)))
                                                       return;
                                                   if (!Equals(args.OldFocus, itemPagamento.observacaoTextBox))
                                                       return;
                                                   if (Pagamentos.Count > 1 && novoPagamento != Pagamentos.Last())
                                                       return;
                                                   AtualizaTotais();
                                                   confirmarButton.Focus();
                                               };
            // Runs after the binding writes the value. The check reads ContaPagar.valo_aberto, set
            // by AtualizaValorContaPagar, not the label that AtualizaTotais writes. A negative
            // value clears the payment and puts focus back on the value field.
            itemPagamento.valorTextBox.SourceUpdated += (o, args) =>
                                                        {
                                                            AtualizaTotais();
                                                            if (ContaPagar.valo_aberto < 0)
                                                            {
                                                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do pagamento não pode ser superior ao valor aberto.", CorFundo.Laranja);
                                                                itemPagamento.Pagamento.valo_pagamento = 0;
                                                                AtualizaTotais();
                                                                itemPagamento.valorTextBox.Focus();
                                                            }
                                                        };

            // Cash and bank rows start on the first account in the combo.
            if (itemPagamento.Pagamento.tipo_pagamento == "D")
            {
                itemPagamento.contaCaixaBancoComboBox.SelectedIndex = 0;
            }
            else if (itemPagamento.Pagamento.tipo_pagamento == "C")
            {
                itemPagamento.contaCaixaBancoComboBox.SelectedIndex = 0;
            }

            else if (itemPagamento.Pagamento.tipo_pagamento == "H")
            {
                // Cheque rows keep a bank list for the selection handler. The handler proposes the
                // bank's next cheque number, or "1" when the bank has none. Another row on the
                // same bank that already has a number replaces this with that number + 1. Example:
                // next number 500 and another row on that bank with 500 gives 501.
                var bancos = new CashEntidades(Login.ConexaoStringCash).cash_banco_caixa.ToList();
                itemPagamento.vencimentoChequeTextBox.Text = DateTime.Today.ToString("dd/MM/yyyy");
                itemPagamento.contaCaixaBancoComboBox.SelectionChanged += (o, args) =>
                                                                          {
                                                                              if (itemPagamento.contaCaixaBancoComboBox.SelectedValue == null)
                                                                                  return;
                                                                              var codigoBanco = int.Parse(itemPagamento.contaCaixaBancoComboBox.SelectedValue.ToString());
                                                                              var banco = bancos.First(p => p.codi_banco_caixa == codigoBanco);
                                                                              if (banco.nume_cheque_proximo != null)
                                                                              {
                                                                                  itemPagamento.numeroChequeTextBox.Text = banco.nume_cheque_proximo.ToString();

                                                                                  foreach (SelecaoPagamentoItem item in lancamentosPanel.Children)
                                                                                  {
                                                                                      if (item == itemPagamento)
                                                                                          continue;
                                                                                      if (int.Parse(item.contaCaixaBancoComboBox.SelectedValue.ToString()) == codigoBanco)
                                                                                          if (!string.IsNullOrEmpty(item.numeroChequeTextBox.Text))
                                                                                              itemPagamento.numeroChequeTextBox.Text = (int.Parse(item.numeroChequeTextBox.Text) + 1).ToString();
                                                                                  }
                                                                              }
                                                                              else
                                                                                  itemPagamento.numeroChequeTextBox.Text = "1";
                                                                          };
                // With more than one account, the one with the most own cheques is chosen; ties go
                // to the bank met first in the loaded cheques. With no cheques, the first account
                // is selected.
                if (itemPagamento.contaCaixaBancoComboBox.Items.Count > 1)
                {
                    var cheques = new CashEntidades(Login.ConexaoStringCash).cash_cheque_proprio.ToList();

                    var maiorConta = cheques.Count > 0
                                         ? cheques.GroupBy(p => p.codi_banco_caixa).OrderByDescending(q => q.Count()).First().Key
                                         : -1;

                    if (maiorConta > -1)
                        itemPagamento.contaCaixaBancoComboBox.SelectedValue = maiorConta;
                    else
                        itemPagamento.contaCaixaBancoComboBox.SelectedIndex = 0;

                    if (itemPagamento.contaCaixaBancoComboBox.SelectedValue == null)
                        return;

                    // Setting the selection above already raises the SelectionChanged handler; the
                    // same numbering is applied again here directly.
                    var codigoBanco = int.Parse(itemPagamento.contaCaixaBancoComboBox.SelectedValue.ToString());
                    var banco = bancos.First(p => p.codi_banco_caixa == codigoBanco);
                    if (banco.nume_cheque_proximo != null)
                    {
                        itemPagamento.numeroChequeTextBox.Text = banco.nume_cheque_proximo.ToString();

                        foreach (SelecaoPagamentoItem item in lancamentosPanel.Children)
                        {
                            if (item == itemPagamento)
                                continue;
                            if (int.Parse(item.contaCaixaBancoComboBox.SelectedValue.ToString()) == codigoBanco)
                                if (!string.IsNullOrEmpty(item.numeroChequeTextBox.Text))
                                    itemPagamento.numeroChequeTextBox.Text = (int.Parse(item.numeroChequeTextBox.Text) + 1).ToString();
                        }
                    }
                    else
                        itemPagamento.numeroChequeTextBox.Text = "1";
                }
            }

            // Added to the model first and then to the panel, so Pagamentos and the panel rows
            // keep the same order.
            Pagamentos.Add(novoPagamento);
            lancamentosPanel.Children.Add(itemPagamento);
        }
    }
}
