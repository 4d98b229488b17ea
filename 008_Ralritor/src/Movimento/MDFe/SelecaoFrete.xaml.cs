/*
 * Edits the freight and payment data of the MDFe passed in, which is bound as DataContext so field
 * edits land on that entity inside the shared Contexto. A transmitted or cancelled MDFe opens
 * read-only with the confirm button collapsed, and every edit path checks that button's
 * visibility. Installments are added through the MDFe's collection and deleted through Contexto.
 * Cancelling detaches only the installments still in Added state. Confirming validates the payment
 * type, raises SelecaoSucesso and closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoFrete
    {
        public RalritorEntidades Contexto;

        private fiscal_mdfe MDFeAtual;

        public event EventHandler SelecaoSucesso;

        public SelecaoFrete(RalritorEntidades contexto, fiscal_mdfe mdfeAtual)
        {
            MDFeAtual = mdfeAtual;
            Contexto = contexto;

            InitializeComponent();

            DataContext = MDFeAtual;

            // The situation is compared as an exact string, so any other value, including null,
            // leaves the form editable.
            if (MDFeAtual.situ_mdfe is "TRANSMITIDO" or "CANCELADO")
            {
                confirmarButton.Visibility = Visibility.Collapsed;

                foreach (var controle in TreeHelper.FindChildren<TextBox>(this)) controle.defineEditavel(false);
                foreach (var controle in TreeHelper.FindChildren<TextBoxMascarada>(this)) controle.defineEditavel(false);
            }

            nomeContratanteTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A freight value of zero or less needs no payment type. A positive value with an
            // empty tipo_pagamento blocks confirmation and moves focus to the payment combo.
            if (MDFeAtual.valo_frete > 0 && string.IsNullOrEmpty(MDFeAtual.tipo_pagamento))
            {
                MensagemAlerta.Exibe("Informe a Forma de Pagamento do Frete.", CorFundo.Vermelha);
                tipoPagtoFreteComboBox.Focus();
                return;
            }

            // The results already live on the bound MDFe, so the event passes no sender and no
            // arguments.
            SelecaoSucesso(null, null);

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Collects every Added entity whose set is fiscal_mdfe_parcelas_frete, meaning
            // installments created by ConfirmarParcelaButton_OnClick and not yet saved. ToList
            // materializes them first, because detaching changes the state entries being
            // enumerated.
            var parcelasDesfazer = Contexto.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added).Where(p => p.EntitySet != null && p.EntitySet.Name == nameof(fiscal_mdfe_parcelas_frete)).ToList();

            foreach (var parcela in parcelasDesfazer)
            {
                Contexto.Detach(parcela.Entity);
            }

            Close();
        }

        private void Selecao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape cancels even on a read-only form, so pending Added installments are
                // discarded as well.
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the form is editable, and the key is marked handled
                // either way.
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void Selecao_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Dims the owner while this window is open; Selecao_Closed restores full opacity.
            if (Owner != null) Owner.Opacity = 0.8;

            var larg = SystemParameters.PrimaryScreenWidth;

            // Centers the window horizontally on the primary screen: a 1920-wide screen and an
            // 800-wide window give Left = 560. The vertical position is left unchanged.
            Left = (larg / 2) - (this.Width / 2);
        }

        private void Selecao_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void CalculaTotal_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Text that fails to parse in the current culture counts as 0, so an empty box doesn't
            // break the sum.
            Func<string, decimal> numberParse = (stringText) => decimal.TryParse(stringText, out var numero) ? numero : 0;

            var totalFrete = (numberParse(valorFreteTextBox.Text) + numberParse(valePedagioTextBox.Text) + numberParse(impostosTextBox.Text) + numberParse(despesasBancariasTextBox.Text) + numberParse(outrasDespesasTextBox.Text) + numberParse(valorAdiantamentoTextBox.Text));

            // For example, freight 100 and toll 20 with the other four boxes empty give 120. It is
            // shown with two decimals and the culture's group separator.
            valorTotalFreteTextBox.Text = $"{totalFrete:n2}";
        }

        private void ChavePixTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The bank, agency and CNPJ fields show only while no Pix key is typed. Hidden keeps
            // their layout space reserved.
            var visibilidade = string.IsNullOrEmpty(chavePixTextBox.Text) ? Visibility.Visible : Visibility.Hidden;

            bancoPagamentoComboBox.Visibility = numeroAgenciaTextBox.Visibility = cnpjPefTextBox.Visibility = visibilidade;
        }

        private void gridListaParcela_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirParcelaButton_OnClick(null, null);
            }
        }

        private void incluirParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Does nothing when the form is read-only, which also covers the Insert shortcut.
            if (confirmarButton.Visibility != Visibility.Visible) return;

            // Only tipo_pagamento "1", which the alert names A PRAZO, allows new installments; a
            // null value is rejected too.
            if (MDFeAtual.tipo_pagamento is not "1")
            {
                MensagemAlerta.Exibe("Para incluir Parcelas, o Pagamento deve ser A PRAZO. ", CorFundo.Laranja);
                return;
            }

            novaParcelaStackPanel.Visibility = Visibility.Visible;
            vencimentoParcelaTextBox.Focus();
        }

        private void excluirParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (confirmarButton.Visibility != Visibility.Visible) return;

            if (!gridParcelas.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar a Parcela que deseja Excluir.", CorFundo.Laranja);
                return;
            }

            // Takes the row behind the first selected cell. DeleteObject only marks it in
            // Contexto; nothing is saved here.
            var parcelaSelecionada = gridParcelas.SelectedCells.First().Item as fiscal_mdfe_parcelas_frete;

            Contexto.fiscal_mdfe_parcelas_frete.DeleteObject(parcelaSelecionada);
        }

        private void ConfirmarParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A failed parse leaves 0, which is handled like an empty value and sends focus back
            // to the value box. Negative amounts pass.
            decimal.TryParse(valorParcelaTextBox.Text, out var valorParcela);

            if (valorParcela != 0)
            {
                if (!DateTime.TryParse(vencimentoParcelaTextBox.Text, out var vencimentoParcela))
                {
                    vencimentoParcelaTextBox.Focus();
                    return;
                };

                // Adding through the MDFe's collection puts the installment into Contexto as
                // Added, which is the state cancelarButton_OnClick looks for when it undoes the
                // addition. The entry panel closes only after a successful add.
                MDFeAtual.fiscal_mdfe_parcelas_frete.Add(new fiscal_mdfe_parcelas_frete
                {
                    valo_parcela = valorParcela,
                    data_vencimento = vencimentoParcela
                });

                novaParcelaStackPanel.Visibility = Visibility.Collapsed;
            }
            else valorParcelaTextBox.Focus();
        }

        private void CancelarParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            novaParcelaStackPanel.Visibility = Visibility.Collapsed;
        }
    }
}
