/*
 * Shows and edits one payment installment (parcela) of an NFe as a row inside a parent
 * SelecaoParcelasNotaFiscal panel, reached through TreeHelper to refresh totals and remove the
 * row. Whether Parcela.codi_nfe is null is the row's whole state: null means unsaved, with
 * editable fields and Gravar/Cancelar buttons, and set means saved, read-only, with only Excluir.
 * The constructor fills the controls from the entity and, for an unsaved row, proposes a due date.
 * GravarParcela validates the fields, may ask for a card brand in a dialog, then adds the entity
 * to the shared RalritorEntidades context and saves it. ExcluirButton deletes the saved row from
 * the database and from the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.ContasReceber;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoParcelaItemNotaFiscal
    {
        public event EventHandler ParcelaExcluida;
        public event EventHandler ParcelaGravada;

        /// <summary>
        /// Entity shown by this row; GravarParcela writes the control values back into it before
        /// saving.
        /// </summary>
        public fiscal_nfe_modalidade_pagamento Parcela;

        public fiscal_nfe NotaFiscalAtual;
        /// <summary>
        /// Context passed in by the caller; adding, deleting and SaveChanges all go through it, so
        /// saving here also saves any other pending changes in it.
        /// </summary>
        private readonly RalritorEntidades Contexto;

        public SelecaoParcelaItemNotaFiscal(fiscal_nfe_modalidade_pagamento parcela, fiscal_nfe notaFiscalAtual, RalritorEntidades contexto)
        {
            Parcela = parcela;
            NotaFiscalAtual = notaFiscalAtual;
            Contexto = contexto;
            InitializeComponent();

            numeroParcelaLabel.Content = Parcela.nume_parcela + ".";
            xPagTextBox.Text = Parcela.desc_modalidade_outros;
            
            numeroDuplicataTextBox.Text = Parcela.nume_duplicata;
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            // Formats with two decimals and the current culture's group separator, so 1234.5 shows
            // as 1234.50 with a group mark after the 1.
            valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", Parcela.valo_modalidade);
            GotFocus += (o, args) => Background = Brushes.LightGoldenrodYellow;
            LostFocus += (o, args) => Background = Brushes.Transparent;

            // Unsaved rows get a proposed due date and editable fields; saved rows are locked
            // below.
            if (Parcela.codi_nfe == null)
            {
                DateTime vencimentoParcela;
                if (Parcela.data_vencimento.EstaNullOuMinValue()) // Apenas se não estiver setado
                {
                    // Starts from the emission date, or DateTime.MinValue when the note has none.
                    vencimentoParcela = NotaFiscalAtual.ide_dEmi ?? DateTime.MinValue;

                    // The first payment form flagged as the sales default supplies the day
                    // intervals; without one, the due date stays at the emission date.
                    var modalidadePadraoFormaVenda = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda == true);
                    if (modalidadePadraoFormaVenda != null)
                    {
                        var prazoModalidade = new[]
                                                  {
                                                      modalidadePadraoFormaVenda.dias_intervalo_primeira ?? 0,
                                                      modalidadePadraoFormaVenda.dias_intervalo_prim_segunda ?? 0,
                                                      modalidadePadraoFormaVenda.dias_intervalo_seg_terceira ?? 0
                                                  };

                        // Adds the intervals up to this installment's number, capped at three.
                        // With intervals 30, 30, 30, installment 2 falls 60 days after emission
                        // and installment 5 falls 90 days after.
                        for (var i = 0; i < Math.Min(Parcela.nume_parcela, prazoModalidade.Length); i++)
                        {
                            vencimentoParcela = vencimentoParcela.AddDays(prazoModalidade[i]);
                        }

                        // Stores the default form's modality on the entity only; GravarParcela
                        // later overwrites nume_modalidade from the combo's SelectedValue.
                        Parcela.nume_modalidade = modalidadePadraoFormaVenda.codi_modalidade_venda ?? 0;
                    }

                    vencimentoTextBox.Text = vencimentoParcela.ToShortDateString();
                }
                else vencimentoTextBox.Text = Parcela.data_vencimento.Value.ToShortDateString();

                excluirButton.Visibility = Visibility.Collapsed;

                valorParcelaTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(true);
                vencimentoTextBox.defineEditavel(true);
                numeroDuplicataTextBox.defineEditavel(true);
            }
            else
            {
                if (Parcela.data_vencimento != null) vencimentoTextBox.Text = Parcela.data_vencimento.Value.ToShortDateString();

                gravarButton.Visibility = cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;

                valorParcelaTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
                numeroDuplicataTextBox.defineEditavel(false);
            }

            // Read-only combo means a saved row, so focus goes to the value box instead.
            if (meioDePagamentoComboBox.IsReadOnly) valorParcelaTextBox.Focus();
            else
            {
                meioDePagamentoComboBox.Focus();
            }
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela();
        }

        private void ParcelaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F8 saves only while the row is unsaved, since only then is the save button visible.
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }

            // Delete removes only a saved row, the only state in which the delete button is shown.
            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }
        }

        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Looks the entity up again by key; if nothing is found, no database change happens
            // but the row is still removed from the panel below.
            var parcelaSelecionada = Contexto.fiscal_nfe_modalidade_pagamento.FirstOrDefault(p => p.codi_nfe_modalidade_pagamento == Parcela.codi_nfe_modalidade_pagamento);

            if (parcelaSelecionada != null)
            {
                Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject(parcelaSelecionada);
                Contexto.SaveChanges();
            }

            try
            {
                // The empty catch absorbs the NullReferenceException raised when nobody
                // subscribed, and any exception from the handlers.
                ParcelaExcluida(null, null);
            }
            catch
            {
            }
            // Called with 0 here, while the value-box handler passes the row's parsed value; this
            // runs before the row is removed from the stack panel.
            TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).AtualizaTotalizadores(0);
            TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var selectedItem = meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao;
            if (selectedItem == null) return;

            var codigoMeioPagamento = selectedItem.chaveNumerica;

            vencimentoTextBox.Visibility = valorParcelaTextBox.Visibility = numeroDuplicataTextBox.Visibility = Visibility.Visible;
            // Any new choice clears the duplicate number; only modality 6 fills it again.
            numeroDuplicataTextBox.Text = "";

            if (codigoMeioPagamento == 6)
            {
                // Proposed dates are written only while the row is unsaved. Without an emission
                // date they start from DateTime.MinValue.
                if (gravarButton.Visibility == Visibility.Visible)
                {
                    vencimentoTextBox.Text = (NotaFiscalAtual.ide_dEmi ?? DateTime.MinValue).AddMonths(1).ToShortDateString();
                    vencimentoTextBox.defineEditavel(true);
                    // Builds the duplicate number from the note number and installment number,
                    // e.g. note 123, installment 2 gives "DUPL. 123/2".
                    numeroDuplicataTextBox.Text = "DUPL. " + NotaFiscalAtual.ide_nNF + "/" + Parcela.nume_parcela;
                }
            }
            else if (codigoMeioPagamento == 90)
            {
                // Modality 90 hides the due date, value and duplicate fields and sets value 0. The
                // save rules allow that: a hidden due date is not validated, and the value check
                // exempts 90.
                vencimentoTextBox.Visibility = valorParcelaTextBox.Visibility = numeroDuplicataTextBox.Visibility = Visibility.Collapsed;
                vencimentoTextBox.Text = "";
                valorParcelaTextBox.Text = "0";
            }
            else
            {
                if (gravarButton.Visibility == Visibility.Visible)
                {
                    vencimentoTextBox.Text = (NotaFiscalAtual.ide_dEmi ?? DateTime.MinValue).ToShortDateString();
                    vencimentoTextBox.defineEditavel(true);
                }
            }

            // Modality 99 shows the free-text description box and narrows the combo to leave room
            // for it.
            if (codigoMeioPagamento == 99)
            {
                xPagTextBox.Visibility = Visibility.Visible;
                meioDePagamentoComboBox.Width = 150;
            }
            else
            {
                xPagTextBox.Visibility = Visibility.Collapsed;
                meioDePagamentoComboBox.Width = 300;
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Moves focus to the parent's include button before this row leaves the tree.
            TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).incluirButton.Focus();
            TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void ParcelaItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only an unsaved row; saved rows hide the cancel button.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        private void ValorParcelaTextBox_OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Skips the update while the row has no parent panel, e.g. when the constructor sets
            // the value text before the row is added.
            if (TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this) == null) return;
            decimal valorParcela;
            // Unparsable text leaves valorParcela at 0, which is what gets reported.
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
            TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).AtualizaTotalizadores(valorParcela);
        }

        /// <summary>
        /// Returns true only after a new installment is saved. It returns false when the row was
        /// already saved, when validation fails, when the card dialog is cancelled, or when the
        /// save fails.
        /// </summary>
        public bool GravarParcela(short codigoBandeiraCartao = 0)
        {
            // Already-saved entity: only locks the row and raises ParcelaGravada again, without
            // touching the database.
            if (Parcela.codi_nfe != null)
            {
                meioDePagamentoComboBox.defineEditavel(false);
                valorParcelaTextBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
                numeroDuplicataTextBox.defineEditavel(false);
                gravarButton.Visibility = cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                ParcelaGravada(null, null);
                return false;
            }
            Parcela.nume_modalidade = (short)(meioDePagamentoComboBox.SelectedValue ?? (short)0);
            decimal valorParcela;
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);

            var notafiscalAtual = TreeHelper.TryFindParent<SelecaoParcelasNotaFiscal>(this).NotaFiscalAtual;

            Parcela.nume_modalidade = (short)(meioDePagamentoComboBox.SelectedValue ?? (short)0);
            Parcela.valo_modalidade = valorParcela;
            Parcela.nume_duplicata = numeroDuplicataTextBox.Text;
            Parcela.desc_modalidade_outros = "";

            //Valida campos obrigatorios
            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", Meio de Pagamento recusado",
                    CorFundo.Vermelha);
                meioDePagamentoComboBox.Focus();
                return false;
            }

            if (Parcela.nume_modalidade == 99) // Outros
            {
                if (string.IsNullOrEmpty(xPagTextBox.Text))
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", informe a Descrição do Meio de Pagamento.",
                        CorFundo.Vermelha);
                    xPagTextBox.Focus();
                    return false;
                }
                Parcela.desc_modalidade_outros = xPagTextBox.Text;
            }

            if (valorParcela <= 0 && Parcela.nume_modalidade != 90) // Sem pagamento
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", o valor da parcela não é válido.",
                    CorFundo.Dourada);
                valorParcelaTextBox.Focus();
                return false;
            }

            // Valida vencimento parcela
            if (vencimentoTextBox.Visibility == Visibility.Visible)
            {
                var _vencimentoParcela = new DateTime();
                // Parsed with the current culture, matching how ToShortDateString wrote the
                // proposed dates.
                if (!DateTime.TryParse(vencimentoTextBox.Text, out _vencimentoParcela))
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", O vencimento da parcela não é válido.",
                        CorFundo.Dourada);
                    vencimentoTextBox.Focus();
                    return false;
                }

                Parcela.data_vencimento = _vencimentoParcela;

                // A date that parses to DateTime.MinValue becomes today instead.
                if (Parcela.data_vencimento.EstaNullOuMinValue()) Parcela.data_vencimento = DateTime.Today;

                // With no emission date the nullable comparison is false, so this check passes.
                if (Parcela.data_vencimento < NotaFiscalAtual.ide_dEmi)
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", a parcela não pode ter vencimento anterior à data da venda.",
                        CorFundo.Dourada);
                    vencimentoTextBox.Focus();
                    return false;
                }
            }

            if (Parcela.nume_modalidade == (short)Cash.Utilitarios.TipoMeioDePagamento.CARTAO_CREDITO || Parcela.nume_modalidade == (short)Cash.Utilitarios.TipoMeioDePagamento.CARTAO_DEBITO)
            {
                // The brand dialog opens only for card modalities that have no brand yet; once a
                // brand is set, later saves skip it.
                if (Parcela.codi_bandeira_cartao_nfe == 0)
                {
                    var selecaoBandeira = new SelecaoDadosParcelaItem(
                        Parcela.nume_modalidade,
                        Window.GetWindow(this),
                        false);

                    selecaoBandeira.ShowDialog();

                    // Cancelling the dialog aborts the save, but the field values already copied
                    // into Parcela stay on the entity.
                    if (!selecaoBandeira.SelecionadoComSucesso) return false;

                    // Reads the brand from the dialog's bandeiraComboBox, found by its XAML name.
                    Parcela.codi_bandeira_cartao_nfe = (short)((System.Windows.Controls.Primitives.Selector)selecaoBandeira.FindName("bandeiraComboBox")).SelectedValue;
                    // Also stores the brand in the static SelecaoParcelas.CodigoBandeiraCartao,
                    // which is shared across the application.
                    Movimento.Venda.SelecaoParcelas.CodigoBandeiraCartao = Parcela.codi_bandeira_cartao_nfe;
                }
            }

            // Setting codi_nfe marks the row as saved; the constructor, the save path above and
            // the delete flow all branch on this field.
            Parcela.codi_nfe = NotaFiscalAtual.codi_nfe;

            // The entity is attached only now, after every validation, so a rejected row never
            // reaches the context.
            Contexto.fiscal_nfe_modalidade_pagamento.AddObject(Parcela);
            try
            {
                Contexto.SaveChanges();
            }
            catch (Exception e)
            {
                // If the save fails, the parcela is detached again so a later SaveChanges does not
                // retry it. codi_nfe is cleared, so the next GravarParcela saves it again.
                Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject(Parcela);
                Parcela.codi_nfe = null;
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, e);
                gravarButton.Focus();
                return false;
            }

            // Locks the row and swaps the buttons to the saved layout, matching what the
            // constructor shows for saved rows.
            meioDePagamentoComboBox.defineEditavel(false);
            valorParcelaTextBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = cancelarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = Visibility.Visible;
            // Lets the parent react to the new saved row.
            ParcelaGravada(null, null);
            return true;
        }
    }
}
