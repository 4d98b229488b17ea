/*
 * Shows one installment of a pre-sale as an editable row inside a SelecaoParcelas screen and lets
 * the user save, cancel or delete it. The constructor fills the controls from the entity and picks
 * the row's mode from whether codi_prevenda is set. Unsaved rows are editable and show save and
 * cancel buttons; saved rows are read-only and show only delete. Saving validates the input
 * against the parent screen's current sale, writes through the shared context and raises
 * ParcelaGravada. Deleting checks the distributed total, removes the record, raises
 * ParcelaExcluida, refreshes the parent's totals and takes the row off the parent's panel.
 */
using Cash;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PreVenda
{
    public partial class ParcelaItem
    {
        /// <summary>
        /// The entity behind the row; a null codi_prevenda marks it as not yet saved, and every
        /// mode check in this class reads that field.
        /// </summary>
        public ralritor_prevenda_parcela Parcela;
        /// <summary>
        /// Shared with the caller; both the insert in GravarParcela and the delete in
        /// ExcluirButton_OnClick save through it.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Read only in the constructor, to decide whether the payment method may be changed on a
        /// new row.
        /// </summary>
        private cash_forma_pagamento FormaPagamento;
        public event EventHandler ParcelaExcluida;
        /// <summary>
        /// Both events are raised with null sender and null arguments, so handlers must not rely on
        /// either.
        /// </summary>
        public event EventHandler ParcelaGravada;

        public ParcelaItem(ralritor_prevenda_parcela parcela, cash_forma_pagamento formaPagamento,
            RalritorEntidades contexto)
        {
            Parcela = parcela;
            FormaPagamento = formaPagamento;
            Contexto = contexto;
            InitializeComponent();
            numeroParcelaLabel.Content = Parcela.nume_parcela + ".";
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            // valo_parcela must have a value here because .Value is read; the pattern adds group
            // separators and two decimals, so 1234.5 shows as 1,234.50 under a culture using comma
            // grouping.
            valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", Parcela.valo_parcela.Value);
            // A row without a due date is shown as a cash payment, with the label in place of the
            // date box.
            if (Parcela.data_vencimento.HasValue)
            {
                vencimentoTextBox.Text = string.Format("{0:d}", Parcela.data_vencimento);
                vencimentoTextBox.Visibility = Visibility.Visible;
                aVistaLabel.Visibility = Visibility.Hidden;
            }
            else
            {
                aVistaLabel.Visibility = Visibility.Visible;
                vencimentoTextBox.Visibility = Visibility.Hidden;
            }

            GotFocus += (o, args) => { Background = Brushes.Thistle; };
            LostFocus += (o, args) => { Background = Brushes.Transparent; };


            // A new row gets editable fields and save/cancel; an already saved row is locked and
            // offers only delete.
            if (Parcela.codi_prevenda == null)
            {
                excluirButton.Visibility = Visibility.Hidden;
                valorParcelaTextBox.defineEditavel(true);
                // The payment method stays locked when the payment form has a fixed method.
                meioDePagamentoComboBox.defineEditavel(!FormaPagamento.stat_modalidade_venda_fixa);
                vencimentoTextBox.defineEditavel(true);
            }
            else
            {
                cancelarButton.Visibility = gravarButton.Visibility = Visibility.Hidden;
                excluirButton.Visibility = Visibility.Visible;
                valorParcelaTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
            }

            valorParcelaTextBox.Focus();
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela();
        }

        public void GravarParcela()
        {
            // An already saved row is not written again; it only switches to read-only mode and
            // reports success.
            if (Parcela.codi_prevenda != null)
            {
                meioDePagamentoComboBox.defineEditavel(false);
                valorParcelaTextBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
                gravarButton.Visibility = cancelarButton.Visibility = Visibility.Hidden;
                excluirButton.Visibility = Visibility.Visible;
                ParcelaGravada?.Invoke(null, null);
                return;
            }

            decimal valor = 0;
            // If the text does not parse, valor stays 0 and the next line returns without any
            // message.
            decimal.TryParse(valorParcelaTextBox.Text, out valor);
            if (valor <= 0) return;
            Parcela.nume_modalidade = (short?)meioDePagamentoComboBox.SelectedValue;
            Parcela.valo_parcela = valor;
            // Requires the row to sit inside a SelecaoParcelas; the sale supplies the code and
            // date used below.
            var venda = TreeHelper.TryFindParent<SelecaoParcelas>(this).VendaAtual;
            if (Parcela.valo_parcela <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor da parcela não é válido.",
                    CorFundo.Laranja, 0);
                valorParcelaTextBox.Focus();
                return;
            }

            // Finds another row in the same screen that is a down payment and still shows its save
            // button, meaning it is unsaved; it must be saved before this row.
            var parcelaExistente =
                TreeHelper.FindChildren<ParcelaItem>(TreeHelper.TryFindParent<SelecaoParcelas>(this)).FirstOrDefault(
                    p => p != this && p.entradaLabel.Visibility == Visibility.Visible &&
                         p.gravarButton.Visibility ==
                         Visibility.Visible);
            if (parcelaExistente != null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", existe um lançamento de ENTRADA não gravado. É necessário gravá-lo antes de gravar outras parcelas.",
                    CorFundo.Laranja, 0);
                parcelaExistente.gravarButton.Focus();
                return;
            }

            // The date box is read only when visible; a cash row keeps whatever data_vencimento it
            // already had.
            if (vencimentoTextBox.Visibility == Visibility.Visible)
            {
                DateTime vencimento;
                if (!DateTime.TryParse(vencimentoTextBox.Text, out vencimento))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O vencimento da parcela não é válido.",
                        CorFundo.Laranja, 0);
                    vencimentoTextBox.Focus();
                    return;
                }

                Parcela.data_vencimento = vencimento;
            }

            // With a null due date the lifted comparison is false, so cash rows pass; a due date
            // of the 9th against a sale dated the 10th is rejected.
            if (Parcela.data_vencimento < venda.data_prevenda)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", a parcela não pode ter vencimento anterior à data da venda.",
                    CorFundo.Laranja, 0);
                vencimentoTextBox.Focus();
                return;
            }

            // Setting the sale code before the insert also puts the row in saved mode for any
            // later GravarParcela call.
            Parcela.codi_prevenda = venda.codi_prevenda;
            Contexto.ralritor_prevenda_parcela.AddObject(Parcela);
            Contexto.SaveChanges();
            // Same locked state the constructor gives a saved row.
            meioDePagamentoComboBox.defineEditavel(false);
            valorParcelaTextBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = cancelarButton.Visibility = Visibility.Hidden;
            excluirButton.Visibility = Visibility.Visible;
            ParcelaGravada?.Invoke(null, null);
        }

        private void ParcelaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled in the preview phase so F8 and Delete are caught before the focused child
            // control sees them, and only while the matching button is shown.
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
        }

        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Total of the sale's other installments: with installments 100, 50 and 50 and
            // valo_liquido 200, deleting a 50 leaves 150, which is blocked when situ_prevenda is
            // "F".
            var totalExcluido = Parcela.ralritor_prevenda.ralritor_prevenda_parcela.Sum(p => p.valo_parcela) -
                                Parcela.valo_parcela;
            var total = Parcela.ralritor_prevenda.valo_liquido;
            if (totalExcluido < total && Parcela.ralritor_prevenda.situ_prevenda == "F")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", O valor TOTAL DISTRIBUIDO não pode ser inferior ao valor da Pré-venda. Se deseja excluir a parcela para inserir outra, insira a nova parcela e depois exclua a parcela atual.",
                    CorFundo.Laranja, 0);
                excluirButton.Focus();
                return;
            }

            // The deletion goes through the Contexto passed to the constructor, so it no longer
            // holds the removed line.
            RalritorEntidades ctx = Contexto;
            CashEntidades ctxCash = new CashEntidades();
            // Looks the record up again by its key; First throws if no record has that key.
            var parcelaASerExcluida =
                ctx.ralritor_prevenda_parcela.First(p => p.codi_prevenda_parcela == Parcela.codi_prevenda_parcela);
            ctx.DeleteObject(parcelaASerExcluida);
            ctxCash.SaveChanges();
            ctx.SaveChanges();
            try
            {
                ParcelaExcluida?.Invoke(null, null);
            }
            catch (Exception)
            {
            }


            // Totals are refreshed before the row is removed from the parent's panel.
            TreeHelper.TryFindParent<SelecaoParcelas>(this).AtualizaTotalizadores();
            TreeHelper.TryFindParent<SelecaoParcelas>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (((meioDePagamentoComboBox.SelectedItem) as ItemCaixaCombinacao) == null) return;
            // Codes 5 and 6 show the due date box; codes 1 to 4 and 7 to 11 show the cash label;
            // any other code leaves visibility unchanged.
            switch (((meioDePagamentoComboBox.SelectedItem) as ItemCaixaCombinacao).chaveNumerica)
                {
                    case 1:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        aVistaLabel.Visibility = Visibility.Visible;
                        vencimentoTextBox.Visibility = Visibility.Hidden;
                        break;
                    case 2:
                        aVistaLabel.Visibility = Visibility.Visible;
                        vencimentoTextBox.Visibility = Visibility.Hidden;
                        break;
                    case 3:
                        aVistaLabel.Visibility = Visibility.Visible;
                        vencimentoTextBox.Visibility = Visibility.Hidden;
                        break;
                    case 4:
                        aVistaLabel.Visibility = Visibility.Visible;
                        vencimentoTextBox.Visibility = Visibility.Hidden;
                        break;
                    case 5:
                        aVistaLabel.Visibility = Visibility.Hidden;
                        vencimentoTextBox.Visibility = Visibility.Visible;
                        break;
                    case 6:
                        aVistaLabel.Visibility = Visibility.Hidden;
                        vencimentoTextBox.Visibility = Visibility.Visible;
                        break;
                    case 7:
                        aVistaLabel.Visibility = Visibility.Visible;
                        vencimentoTextBox.Visibility = Visibility.Hidden;
                        break;
                }
        }

        private void ValorParcelaTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            decimal valor = 0;
            // Text that does not parse is left as typed, so GravarParcela later treats it as zero.
            if (decimal.TryParse(valorParcelaTextBox.Text, out valor))
                valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", valor);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A down-payment row cannot be discarded; focus moves to the close button and the row
            // stays.
            if (entradaLabel.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", essa forma de pagamento exige uma entrada. Caso não deseje informar uma entrada, altere a forma de pagamento na tela de venda.",
                    CorFundo.Vermelho, 0);
                TreeHelper.TryFindParent<SelecaoParcelas>(this).fecharButton.Focus();
            }
            else
            {
                // Nothing was saved for this row, so removing it from the panel is enough; focus
                // returns to the include button.
                TreeHelper.TryFindParent<SelecaoParcelas>(this).incluirButton.Focus();
                TreeHelper.TryFindParent<SelecaoParcelas>(this).parcelasStackPanel.Children.Remove(this);
            }
        }

        private void ParcelaItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts only while the row is unsaved, which is when cancel is shown.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
    }
}
