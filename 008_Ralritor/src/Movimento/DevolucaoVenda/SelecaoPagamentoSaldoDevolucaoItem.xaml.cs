/*
 * A WPF row control for one installment that pays out the balance of a sales return. It shows the
 * installment and runs in one of two states: editable while the installment has no return code,
 * and read-only once it has one. Saving checks the inputs against the parent
 * SelecaoPagamentoSaldoDevolucao's current return and finds or opens a daily cash session. For
 * cash payments it builds an outflow entry with apportionment lines from the parent's ratios,
 * commits the Cash context, then adds the installment to the shared Ralritor context. Deleting
 * undoes this in the same order, and amount edits refresh the parent's totals as the user types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cash;
using Titanium;
using Cash.Movimento.CaixaDiario;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;



namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <summary>
    /// Interaction logic for SelecaoPagamentoSaldoDevolucaoItem.xaml
    /// </summary>
    public partial class SelecaoPagamentoSaldoDevolucaoItem
    {
        /// <summary>
        /// Installment entity shown by this row; public so the owner can read it back, and added to
        /// Contexto only when GravarParcela succeeds.
        /// </summary>
        public ralritor_devolucao_venda_parcela Parcela;
        /// <summary>
        /// Ralritor context passed in by the owner; installments are added to and deleted from it
        /// here.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Amount the installment had at construction; each payment-mode change restores the amount
        /// box to this value, discarding typed edits.
        /// </summary>
        private decimal valorParcela;

        /// <summary>
        /// Raised after a delete through a null-conditional call with null sender and args; any
        /// exception from a handler is swallowed.
        /// </summary>
        public event EventHandler ParcelaExcluida;
        /// <summary>
        /// Raised after a successful save, with null sender and args.
        /// </summary>
        public event EventHandler ParcelaGravada;

        public SelecaoPagamentoSaldoDevolucaoItem(ralritor_devolucao_venda_parcela parcela, RalritorEntidades contexto)
        {
            Parcela = parcela;
            valorParcela = Parcela.valo_parcela;
            Contexto = contexto;
            InitializeComponent();
            // The number is shown with a trailing dot, e.g. installment 2 shows as "2.".
            numeroParcelaLabel.Content = Parcela.nume_parcela + ".";
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            // The custom format groups thousands and keeps two decimals, e.g. 1234.5 shows as
            // 1,234.50 under an en-US culture, with the current culture's separators used.
            valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", Parcela.valo_parcela);
            // An installment with a due date shows the date box with a short date; otherwise it
            // shows the cash ("à vista") label instead.
            if (Parcela.data_vencimento != null)
            {
                vencimentoTextBox.Text = $"{Parcela.data_vencimento:d}";
                vencimentoTextBox.Visibility = Visibility.Visible;
                aVistaLabel.Visibility = Visibility.Collapsed;
            }
            else
            {
                aVistaLabel.Visibility = Visibility.Visible;
                vencimentoTextBox.Visibility = Visibility.Collapsed;
            }

            // GotFocus and LostFocus bubble from child controls, so the whole row is highlighted
            // while any of its fields has focus.
            GotFocus += (o, args) => { Background = Brushes.Thistle; };
            LostFocus += (o, args) => { Background = Brushes.Transparent; };

            // A null return code means the installment has not been saved yet: it stays editable
            // with save and cancel. A saved installment is read-only, and delete is its only
            // action.
            if (Parcela.codi_devolucao_venda == null)
            {
                excluirButton.Visibility = Visibility.Collapsed;
                gravarButton.Visibility = Visibility.Visible;
                valorParcelaTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(true);
                vencimentoTextBox.defineEditavel(true);
            }
            else
            {
                cancelarButton.Visibility = Visibility.Collapsed;
                gravarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                valorParcelaTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
            }

            // Initial focus goes to the amount when the mode combo is read-only, otherwise to the
            // combo.
            if (meioDePagamentoComboBox.IsReadOnly)
                valorParcelaTextBox.Focus();
            else
                meioDePagamentoComboBox.Focus();
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela();
        }

        /// <summary>
        /// Returns true only after the cash-side save and the installment save both succeed; every
        /// validation failure returns false, mostly after showing a message and focusing the field
        /// at fault.
        /// </summary>
        public bool GravarParcela()
        {
            decimal valorParcelaDecimal = 0;
            // TryParse leaves 0 on unparseable text, so text that does not parse returns false
            // here with no message; parsing follows the current culture.
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcelaDecimal);
            if (valorParcelaDecimal <= 0)
                return false;
            // The parent control's current return supplies the sale date, the return date, the
            // balance and the code used below.
            ralritor_devolucao_venda _devolucaoVenda = Titanium.Utilitarios.TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).DevolucaoAtual;
            // The mode and amount are written to the entity before the mode is checked, so a
            // failed save still leaves them changed.
            Parcela.nume_modalidade = (short?)meioDePagamentoComboBox.SelectedValue;
            Parcela.valo_parcela = valorParcelaDecimal;

            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Modalidade de Pagamento inválida.", CorFundo.Vermelha);
                meioDePagamentoComboBox.Focus();
                return false;
            }

            if (Parcela.valo_parcela <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor da parcela não é válido.", CorFundo.Cinza);
                valorParcelaTextBox.Focus();
                return false;
            }

            // A date typed in the box replaces the stored due date only while the box is visible;
            // in cash mode the stored date is kept.
            if (vencimentoTextBox.Visibility == Visibility.Visible)
            {
                var vencimentoTeste = new DateTime();
                if (DateTime.TryParse(vencimentoTextBox.Text, out vencimentoTeste) == false)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O vencimento da parcela não é válido.", CorFundo.Cinza);
                    vencimentoTextBox.Focus();
                    return false;
                }

                Parcela.data_vencimento = vencimentoTeste;
            }



            // A missing due date defaults to today. The date must not be before the sale date,
            // e.g. a sale on the 10th with a due date on the 9th is rejected. A null sale date
            // makes the comparison false, so it passes.
            if (Parcela.data_vencimento == null)
                Parcela.data_vencimento = DateTime.Today;
            if (Parcela.data_vencimento < _devolucaoVenda.data_venda)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a parcela não pode ter vencimento anterior à data da venda.", CorFundo.Cinza);
                vencimentoTextBox.Focus();
                return false;
            }

            // Abre o Caixa Diário Valido
            int codigoCaixaDiarioControle = GridDetalheDevolucaoVenda.CodigoCaixaDiarioControle;
            int codigoCaixaDiario = 0;
            // Separate Cash context for the cash-book work, disposed in the finally block even on
            // early returns.
            CashEntidades cashEntidade = new CashEntidades(Login.ConexaoStringCash);
            try
            {
                var caixasDiariosPermitidos = GerenciadorCaixaDiario.CaixasDiariosPermitidos();

                if (caixasDiariosPermitidos.Count() == 0)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não há conta de Caixa Diário cadastrada. Portanto, não será possível finalizar vendas.", CorFundo.Vermelha);
                    valorParcelaTextBox.Focus();
                    return false;
                }

                // The first permitted daily cash account is the one used.
                codigoCaixaDiario = caixasDiariosPermitidos.First().chaveNumerica;

                // The result drives three cases: -1 means the open session has not been selected;
                // 0 means no open session was found; any other value is the session code.
                codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterCaixaAbertoAtual((short)codigoCaixaDiario, default(DateTime));
                if (codigoCaixaDiarioControle == -1)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Movimento de Caixa Diário aberto ainda NÃO FOI SELECIONADO.", CorFundo.Cinza);
                    return false;
                }

                // With no open session and the "select open session" parameter not set to "S", a
                // session ready to open is looked up and opened; if opening fails the code is
                // reset to 0.
                if (codigoCaixaDiarioControle == 0 && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.SelecionarCaixaDiarioAberto) != "S")
                {
                    codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterCaixaParaAbrir(cashEntidade, (short)codigoCaixaDiario);
                    if (codigoCaixaDiarioControle != 0)
                        if (GerenciadorCaixaDiario.AbrirCaixaDiario(cashEntidade, codigoCaixaDiarioControle, default(DateTime), default(DateTime)) == false)
                            codigoCaixaDiarioControle = 0;
                }


                if (codigoCaixaDiarioControle == 0)
                {
                    MensagemAlerta.Exibe("Opa! Não foi possível identificar Movimento aberto p/ o Caixa Diário para prosseguir com  o Recebimento.", CorFundo.Vermelha);
                    valorParcelaTextBox.Focus();
                    return false;
                }

                // When the parameter is "S", the selected session must exist (otherwise false with
                // no message), and its movement date must equal the return date.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.SelecionarCaixaDiarioAberto) == "S")
                {
                    var caixaDiarioAberto = cashEntidade.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
                    if (caixaDiarioAberto == null)
                        return false;

                    if (caixaDiarioAberto.data_movimento != _devolucaoVenda.data_devolucao)
                    {
                        MensagemAlerta.Exibe("Hum... A data da Devolução ESTÁ DIFERENTE da data do CAIXA DIÁRIO aberto.", CorFundo.Vermelha);
                        valorParcelaTextBox.Focus();
                        return false;
                    }
                }

                // The resolved session code is written back to the static field on
                // GridDetalheDevolucaoVenda.
                GridDetalheDevolucaoVenda.CodigoCaixaDiarioControle = codigoCaixaDiarioControle;

                decimal valorGravarCaixa = Parcela.valo_parcela;
                // Only mode 1 (cash) creates a cash-book entry; every other mode saves the
                // installment with no cash entry.
                switch (Parcela.nume_modalidade)
                {
                    // Dinheiro
                    case 1: //aVista
                        // The amount is capped at the absolute return balance, e.g. an installment
                        // of 150 against a balance of -100 writes 100. A null balance throws at
                        // .Value.
                        if (valorGravarCaixa > Math.Abs(_devolucaoVenda.valo_saldo_devolucao_troca.Value))
                            valorGravarCaixa = Math.Abs(_devolucaoVenda.valo_saldo_devolucao_troca.Value);

                        // The history suffix holds the sale number only when the sale code is set
                        // and not zero. The client name follows, then the consumer name only when
                        // it differs from the client name.
                        var delVenda = GerenciadorObjetos.EstaNuloOuZero(_devolucaoVenda.codi_venda) ? "" : $" DA VENDA Nº {_devolucaoVenda.ralritor_venda.nume_venda_empresa} ";

                        delVenda += _devolucaoVenda.nome_cliente + " " + (_devolucaoVenda.nome_cliente == _devolucaoVenda.nome_consumidor ? "" : _devolucaoVenda.nome_consumidor);

                        // Outflow ("S") entry with origin type 6, dated on the return date, with
                        // document "returnCode-installmentNumber", e.g. "57-2".
                        var cashCaixaDiario = new cash_caixa_diario
                        {
                            codi_caixa_diario_controle = codigoCaixaDiarioControle,
                            data_movimento = _devolucaoVenda.data_devolucao,
                            tipo_movimento = "S",
                            tipo_origem_movimento = 6,
                            valo_movimento = valorGravarCaixa,
                            nume_documento = _devolucaoVenda.codi_devolucao_venda + "-" + Parcela.nume_parcela,
                            hist_movimento = "PAGTO.SALDO DA DEVOLUÇÃO Nº " + _devolucaoVenda.codi_devolucao_venda + delVenda,
                        };

                        // Each entry in the parent's ratio map becomes one apportionment line for
                        // its operational account and cost center, with the amount rounded to two
                        // decimals.
                        foreach (var rateio in Titanium.Utilitarios.TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).ProporcaoRateio)
                        {
                            var rateioGravar = new cash_caixa_diario_rateio()
                            {
                                codi_conta_operacional = rateio.Key.CodigoContaOperacional,
                                codi_centro_custo = rateio.Key.CodigoCentroDeCustos,
                                valo_rateio = Math.Round(valorGravarCaixa * rateio.Value, 2)
                            };
                            cashCaixaDiario.cash_caixa_diario_rateio.Add(rateioGravar);
                        }

                        // Rounding leftovers go on the first line, so the lines add up exactly to
                        // the amount. For example, 100 split into three thirds gives 33.33 three
                        // times, a sum of 99.99, a difference of -0.01, and a first line of 33.34.
                        if (cashCaixaDiario.cash_caixa_diario_rateio.Any())
                        {
                            var sumRateio = cashCaixaDiario.cash_caixa_diario_rateio.Sum(p => p.valo_rateio);
                            var diferenca = sumRateio - valorGravarCaixa;
                            cashCaixaDiario.cash_caixa_diario_rateio.First().valo_rateio -= diferenca;
                        }

                        // The new entry is linked to the installment through its navigation
                        // property.
                        Parcela.cash_caixa_diario = cashCaixaDiario;
                        break;
                    // Cheque
                    case 2:
                        break;
                    // Conta Corrente
                    case 3:
                        break;
                    // Conta Receber
                    case 4:
                        break;
                    // Boleto
                    case 5:
                        break;
                    // Cartão
                    case 6:
                        break;
                    // Crediário Blu
                    case 7:
                        break;
                    // Cartão Finuss
                    case 12:
                        break;
                    // Cheque Finuss
                    case 13:
                        break;
                    // Cartão Dcard
                    case 14:
                        break;
                    default:
                        break;
                }

                // Cash-side changes are committed here, before the installment save below and
                // separately from it.
                cashEntidade.SaveChanges();
            }
            finally
            {
                cashEntidade?.Dispose();
            }


            // Setting the return code puts the installment in the saved state that the constructor
            // also uses to decide between editable and read-only.
            Parcela.codi_devolucao_venda = _devolucaoVenda.codi_devolucao_venda;
            Contexto.ralritor_devolucao_venda_parcela.AddObject(Parcela);
            try
            {
                Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, ex);
                // If the save fails, the added installment is removed from the context again so a
                // later SaveChanges does not retry it.
                Contexto.ralritor_devolucao_venda_parcela.DeleteObject(Parcela);
                gravarButton.Focus();
                return false;
            }

            // The row switches to the same read-only, delete-only state the constructor gives to
            // saved installments.
            meioDePagamentoComboBox.defineEditavel(false);
            valorParcelaTextBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = Visibility.Collapsed;
            cancelarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = Visibility.Visible;

            ParcelaGravada(null, null);
            return true;
        }

        /// <summary>
        /// F8 saves and Escape (in the KeyDown handler) cancels only while the row is unsaved.
        /// Delete and the C, R, H and D shortcuts act only once it is saved, judged by which
        /// buttons are visible.
        /// </summary>
        private void SelecaoPagamentoDevolucaoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The key is marked handled before the action runs, so it does not reach the focused
            // child control.
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }

            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }

            if (e.Key == Key.C && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ContaCorrenteButton_OnClick(null, null);
            }

            if (e.Key == Key.R && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ContaReceberButton_OnClick(null, null);
            }

            if (e.Key == Key.H && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ChequeButton_OnClick(null, null);
            }

            if (e.Key == Key.D && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CaixaDiarioButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// The user needs the delete-payment permission. The linked cash entry, if any, is handled
        /// first. Then the installment is deleted, the event is raised, the parent totals are
        /// refreshed and the row removes itself from the parent panel.
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var temPermissao = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_DevolucaoVenda_ExcluiPagamentoRecebimentoSN,
                TipoPermissao.Sim, Window.GetWindow(this));
            if (!temPermissao)
            {
                excluirButton.Focus();
                return;
            }


            // Fresh Cash context for this delete only; it is saved even when there is no cash
            // entry to change.
            using (CashEntidades ctx = new CashEntidades(Login.ConexaoStringCash))
            {
                if (Parcela.cash_caixa_diario != null)
                {
                    // The entry is found again in this context by the installment's stored
                    // cash-entry code.
                    var lancamentoCaixaDiario = ctx.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == Parcela.codi_caixa_diario);
                    if (lancamentoCaixaDiario != null)
                    {
                        // The prompt says "excluded" unless the return's status is "F", in which
                        // case it says "reversed", matching the branch below; choosing the second
                        // button cancels.
                        var pergunta = MensagemAlerta.Pergunta(
                            "Atenção !!! O lançamento dessa Parcela no Caixa Diário será" +
                            (Parcela.ralritor_devolucao_venda.situ_devolucao != "F" ? " EXCLUÍDO" : " ESTORNADO") + ". Deseja prosseguir?");
                        if (pergunta == BotaoSelecao.Segundo)
                        {
                            excluirButton.Focus();
                            return;
                        }

                        try
                        {
                            // A return whose status is not "F" has its cash entry deleted; a
                            // return in status "F" keeps the entry and gets a reversing entry from
                            // GeraEstorno instead.
                            if (Parcela.ralritor_devolucao_venda.situ_devolucao != "F")
                                ctx.cash_caixa_diario.DeleteObject(lancamentoCaixaDiario);
                            else
                                GerenciadorCaixaDiario.GeraEstorno(ctx, lancamentoCaixaDiario);
                        }
                        catch (Exception)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi possível Excluir ou Estornar o lançamento do Caixa Diário.", CorFundo.Vermelha);
                            excluirButton.Focus();
                            return;
                        }
                    }
                }

                ctx.SaveChanges();
            }

            // The installment is found again in Contexto by its key rather than deleting Parcela
            // directly; First throws if it is not there.
            var parcelaExcluir = Contexto.ralritor_devolucao_venda_parcela.First(p => p.codi_devolucao_venda_parcela == Parcela.codi_devolucao_venda_parcela);
            Contexto.ralritor_devolucao_venda_parcela.DeleteObject(parcelaExcluir);
            Contexto.SaveChanges();

            try
            {
                ParcelaExcluida?.Invoke(null, null);
            }
            catch
            {
            }

            // The parent totals are refreshed with 0 before the row is removed from the parent's
            // panel.
            Titanium.Utilitarios.TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).AtualizaTotalizadores(0);
            Titanium.Utilitarios.TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection that is not an ItemCaixaCombinacao is ignored.
            if (!(meioDePagamentoComboBox.SelectedItem is ItemCaixaCombinacao selecionado))
                return;

            valorParcelaTextBox.Focusable = true;
            aVistaLabel.FontSize = 20;
            aVistaLabel.Content = "A VISTA";
            // Each mode change restores the construction-time amount and writes it back
            // unformatted. That fires the text-change handler and refreshes the parent totals.
            Parcela.valo_parcela = valorParcela;
            valorParcelaTextBox.Text = valorParcela.ToString();

            // Modes 1, 4, 7, 12 and 14 show the cash label and hide the due date, and mode 5 shows
            // the due date. The other modes leave both as they were.
            switch (selecionado.chaveNumerica)
            {
                case 1: //Dinheiro
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 2: //Cheque
                    break;
                case 3: //Conta corrente
                    break;
                case 4: //Conta Receber
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 5: //Boleto
                    aVistaLabel.Visibility = Visibility.Collapsed;
                    vencimentoTextBox.Visibility = Visibility.Visible;
                    break;
                case 6: //Cartão
                    break;
                case 7: //Crediario blu
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 12: //Cartão Finuss
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 13: //Cheque Finuss
                    break;
                case 14: //Cartão Dcard
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        private void CaixaDiarioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Shortcut D leads here and only shows a message.
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ainda não implementado", CorFundo.Vermelha);
        }

        private void ChequeButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ContaCorrenteButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ContaReceberButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Cancel discards an unsaved row: the installment was never added to Contexto, so removing
        /// the row from the parent panel is enough.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // While the down-payment label is visible, the row is not removed; the message sends
            // the user back to the sale screen and focus moves to the parent's close button.
            if (entradaLabel.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", essa forma de pagamento exige uma entrada. Caso não deseje informar uma entrada," +
                                     " altere a forma de pagamento na tela de venda.", CorFundo.Vermelha);
                TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).fecharButton.Focus();
            }
            else
            {
                TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).incluirButton.Focus();
                TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).parcelasStackPanel.Children.Remove(this);
            }
        }

        /// <summary>
        /// Escape cancels only while the cancel button is visible, which is only in the unsaved
        /// state.
        /// </summary>
        private void SelecaoPagamentoDevolucaoItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Each edit of the amount is sent to the parent's totals; text that does not parse counts
        /// as 0.
        /// </summary>
        private void ValorParcelaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this) == null)
                return;
            decimal valorParcela = 0;
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
            TreeHelper.TryFindParent<SelecaoPagamentoSaldoDevolucao>(this).AtualizaTotalizadores(valorParcela);
        }
    }
}
