/*
 * Shows one payment installment of a workshop service order as a row inside a SelecaoParcelas
 * panel. A set order code on the entity marks the installment as saved, and the constructor
 * chooses editable or read-only controls from that. Saving validates the typed value, payment
 * method and due date against the parent's current order, persists through the shared context and
 * raises ParcelaGravada. Deleting removes the row by key through a new context and detaches the
 * entity from the shared one. It then raises ParcelaExcluida, has the parent recompute totals and
 * removes itself from the parent's panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using StackPanel = System.Windows.Controls.StackPanel;
using System.Windows.Input;
using System.Windows.Media;
using Cash;
using Gourmet;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interação lógica para ParcelaItem.xaml
    /// </summary>
    public partial class ParcelaItem : StackPanel
    {
        public event EventHandler ParcelaExcluida;
        public event EventHandler ParcelaGravada;

        /// <summary>
        /// Throughout, a set codi_ordem_servico_oficina means the installment is already stored and
        /// linked to an order.
        /// </summary>
        public ralritor_o_s_oficina_parcela Parcela;

        /// <summary>
        /// Shared context used to add new installments; deletion uses separately created contexts
        /// instead.
        /// </summary>
        private RalritorEntidades Contexto;
        private cash_forma_pagamento FormaPagamento;

        public ParcelaItem(ralritor_o_s_oficina_parcela parcela, cash_forma_pagamento formaPagamento, RalritorEntidades contexto)
        {
            Parcela = parcela;
            FormaPagamento = formaPagamento;
            Contexto = contexto;
            InitializeComponent();

            numeroParcelaLabel.Content = Parcela.nume_parcela + ".";
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            // The value shows with two decimals and culture group separators, e.g. 1234.5 becomes
            // 1,234.50 under an English culture; zero shows as 0.00.
            valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", Parcela.valo_parcela);

            // With no due date the row reads as a cash payment, so the à vista label replaces the
            // date box.
            if (Parcela.data_vencimento.HasValue)
            {
                vencimentoTextBox.Text = string.Format("{0:d}", Parcela.data_vencimento);
                vencimentoTextBox.Visibility = Visibility.Visible;
                aVistaLabel.Visibility = Visibility.Collapsed;
            }
            else
            {
                aVistaLabel.Visibility = Visibility.Visible;
                vencimentoTextBox.Visibility = Visibility.Collapsed;
            }

            GotFocus += (o, args) => { this.Background = Brushes.Thistle; };
            LostFocus += (o, args) => { this.Background = Brushes.Transparent; };

            // An unsaved installment hides delete and can be edited; the payment method stays
            // locked when the payment form uses a fixed sale modality.
            if (!Parcela.codi_ordem_servico_oficina.HasValue)
            {
                excluirButton.Visibility = Visibility.Collapsed;
                valorParcelaTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(!FormaPagamento.stat_modalidade_venda_fixa);
                vencimentoTextBox.defineEditavel(true);
            }
            else
            {
                cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                valorParcelaTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
            }

            this.valorParcelaTextBox.Focus();
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela();
        }

        /// <summary>
        /// An installment that is already linked only switches the row to read-only and raises
        /// ParcelaGravada without saving anything.
        /// </summary>
        public void GravarParcela()
        {
            if (Parcela.codi_ordem_servico_oficina.HasValue)
            {
                meioDePagamentoComboBox.defineEditavel(false);
                valorParcelaTextBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
                gravarButton.Visibility = Visibility.Collapsed;
                cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                ParcelaGravada(null, null);
            }
            else
            {
                decimal valorParcela = 0;
                // Text that cannot be parsed leaves 0, so the method returns silently with no
                // message for empty, invalid or non-positive values.
                decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
                if (valorParcela <= 0) return;

                // SelectedValue must be a boxed short; a null or differently typed value throws at
                // this cast.
                Parcela.nume_modalidade = ((short) (meioDePagamentoComboBox.SelectedValue));
                Parcela.valo_parcela = valorParcela;

                // The row must sit inside a SelecaoParcelas, because the order it is attached to
                // comes from there.
                ralritor_o_s_oficina ordemServico = TreeHelper.TryFindParent<SelecaoParcelas>(this).OrdemServicoAtual;

                if (Parcela.valo_parcela <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor da parcela não é válido.", CorFundo.Vermelho);
                    this.valorParcelaTextBox.Focus();
                    return;
                }

                // Blocks saving while another row still shows both the entry label and the save
                // button, so an unsaved down payment must be saved first.
                ParcelaItem proximaParcela = TreeHelper.FindChildren<ParcelaItem>(TreeHelper.TryFindParent<SelecaoParcelas>(this)).FirstOrDefault(p => p != this && p.entradaLabel.Visibility == Visibility.Visible && p.gravarButton.Visibility == Visibility.Visible);
                if (proximaParcela != null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existe um lançamento de ENTRADA não gravado. É necessário gravá-lo antes de gravar outras parcelas.", CorFundo.Vermelho);
                    proximaParcela.gravarButton.Focus();
                    return;
                }

                // The date is read only when the date box is visible; otherwise any existing due
                // date, possibly null, is kept.
                if (vencimentoTextBox.Visibility == Visibility.Visible)
                {
                    DateTime vencimento;
                    if (!(DateTime.TryParse(vencimentoTextBox.Text, out vencimento)))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O vencimento da parcela não é válido.", CorFundo.Vermelho);
                        this.vencimentoTextBox.Focus();
                        return;
                    }

                    Parcela.data_vencimento = vencimento;
                }

                // A null due date makes this lifted comparison false, so cash installments pass. A
                // due date of the 9th on an order dated the 10th is rejected.
                if (Parcela.data_vencimento < ordemServico.data_ordem_servico_oficina)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a parcela não pode ter vencimento anterior à data da Ordem de Serviço.", CorFundo.Vermelho);
                    this.vencimentoTextBox.Focus();
                    return;
                }

                // Setting the order code is what later marks the row as saved, and SaveChanges
                // persists it immediately.
                Parcela.codi_ordem_servico_oficina = ordemServico.codi_ordem_servico_oficina;
                Contexto.ralritor_o_s_oficina_parcela.AddObject(Parcela);
                Contexto.SaveChanges();

                meioDePagamentoComboBox.defineEditavel(false);
                valorParcelaTextBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
                gravarButton.Visibility = Visibility.Collapsed;
                cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                ParcelaGravada(null, null);
            }
        }

        /// <summary>
        /// Preview handling catches F8 and Delete before child controls do. Delete only acts while
        /// the delete button is visible, which happens only once the row is read-only.
        /// </summary>
        private void ParcelaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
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
            // Example: an order with a net value of 300 and installments of 100 and 200. Removing
            // the 100 leaves 200, which is below 300, so deletion is refused while the order's
            // situation is "F".
            decimal totalParcelas = Parcela.ralritor_o_s_oficina.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
            decimal totalParcelasMenosParcela = totalParcelas - Parcela.valo_parcela;
            decimal valorOrdemServico = Parcela.ralritor_o_s_oficina.valo_liquido;
            if (totalParcelasMenosParcela < valorOrdemServico && Parcela.ralritor_o_s_oficina.situ_ordem_servico_oficina == "F")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor TOTAL DISTRIBUIDO não pode ser inferior ao valor da Ordem de Serviço. Se deseja excluir a parcela para inserir outra, insira a nova parcela e depois exclua a parcela atual.", CorFundo.Vermelho);
                this.excluirButton.Focus();
                return;
            }

            // Deletion looks the row up by key in a fresh context instead of deleting the entity
            // tracked by the shared context.
            RalritorEntidades contextoRalritor = new RalritorEntidades(Login.ConexaoStringRalritor);
            CashEntidades contextoCash = new CashEntidades(Login.ConexaoStringCash);

            contextoRalritor.DeleteObject(
                contextoRalritor.ralritor_o_s_oficina_parcela.First(p => p.codi_ordem_servico_oficina_parcela == Parcela.codi_ordem_servico_oficina_parcela));
            contextoCash.SaveChanges();
            contextoRalritor.SaveChanges();
            // Detaching only when the entity is tracked keeps the shared context from holding the
            // deleted installment.
            if (Contexto.ObjectStateManager.TryGetObjectStateEntry(Parcela, out var entradaParcela))
                Contexto.Detach(Parcela);

            // Any exception from the handlers, including a missing subscriber, is swallowed so
            // that the totals refresh and row removal still run.
            try
            {
                ParcelaExcluida(null, null);
            }
            catch
            {
            }

            // Totals are recomputed before the row leaves the panel.
            TreeHelper.TryFindParent<SelecaoParcelas>(this).AtualizaTotalizadores();
            TreeHelper.TryFindParent<SelecaoParcelas>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Codes 5 and 6 show the due-date box, and codes 1–4 and 7–11 show the à vista label.
            // Any other code leaves both controls as they were.
            if (!(meioDePagamentoComboBox.SelectedItem is ItemCaixaCombinacao item)) return;
            switch (item.chaveNumerica)
            {
                case 1:
                case 8:
                case 9:
                case 10:
                case 11:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 2:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 3:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 5:
                    aVistaLabel.Visibility = Visibility.Collapsed;
                    vencimentoTextBox.Visibility = Visibility.Visible;
                    break;
                case 6:
                    aVistaLabel.Visibility = Visibility.Collapsed;
                    vencimentoTextBox.Visibility = Visibility.Visible;
                    break;
                case 7:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Reformats a valid value to the display pattern when the box loses focus; unparseable
        /// text stays exactly as typed.
        /// </summary>
        private void ValorParcelaTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            decimal valor = 0;
            if (decimal.TryParse(valorParcelaTextBox.Text, out valor))
                valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", valor);
        }

        /// <summary>
        /// An entry row cannot be cancelled; focus goes to the parent's close button and the row
        /// stays.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (this.entradaLabel.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa forma de pagamento exige uma entrada. Caso não deseje informar uma entrada, altere a forma de pagamento na tela de venda.", CorFundo.Laranja);
                TreeHelper.TryFindParent<SelecaoParcelas>(this).fecharButton.Focus();
                return;
            }

            // Focus moves to the parent's include button before the row is removed, so it does not
            // stay on a control that is leaving the tree.
            TreeHelper.TryFindParent<SelecaoParcelas>(this).incluirButton.Focus();
            TreeHelper.TryFindParent<SelecaoParcelas>(this).parcelasStackPanel.Children.Remove(this);
        }

        /// <summary>
        /// Escape cancels only while the cancel button is visible, which is true only for unsaved
        /// rows.
        /// </summary>
        private void ParcelaItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
    }
}
