/*
 * A StackPanel row that edits one payment of a payable account, bound to the payment entity
 * through DataContext. The constructor makes the inputs read-only when the payment already exists,
 * and shows either the delete or the save button depending on whether the payment has a positive
 * key. Changing the payment origin reloads the cash/bank account list for that origin, and the
 * cheque fields are shown only for origin "H". The Loaded handler runs that same handler once, so
 * the account list is filled before the user works in the row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Cadastro.Financeiro.EmitenteCheque;
using Cash.Movimento.CaixaDiario;
using Titanium;
using Titanium.Controles;
using Cash.Utilitarios;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using Key = System.Windows.Input.Key;
using Popup = Titanium.Controles.Popup;
using MessageBox = System.Windows.MessageBox;
using Keys = System.Windows.Forms.Keys;
using StackPanel = System.Windows.Controls.StackPanel;
namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Interaction logic for SelecaoPagamentoItem.xaml
    /// </summary>
    public partial class SelecaoPagamentoItem : StackPanel
    {
        /// <summary>
        /// Payment entity edited by this row. The same instance becomes the DataContext, so the
        /// XAML bindings write straight into it.
        /// </summary>
        public cash_conta_pagar_pagamento Pagamento { get; set; }
        public SelecaoPagamentoItem(cash_conta_pagar_pagamento pagamento, bool pagamentoExistente, int indice)
        {
            Pagamento = pagamento;
            InitializeComponent();

            // An existing payment is shown read-only. The checkboxes use IsEnabled instead,
            // because WPF CheckBox has no IsReadOnly property.
            valorTextBox.IsReadOnly = pagamentoExistente;
            origemPagamentoComboBox.IsReadOnly = pagamentoExistente;
            contaCaixaBancoComboBox.IsReadOnly = pagamentoExistente;
            data_pagamentoTextBox.IsReadOnly = pagamentoExistente;
            numeroChequeTextBox.IsReadOnly = pagamentoExistente;
            emitenteComboBox.IsReadOnly = pagamentoExistente;
            emitentePesquisaButton.Focusable = pagamentoExistente;
            nominalChequeCheckBox.IsEnabled = !pagamentoExistente;
            vencimentoChequeTextBox.IsReadOnly = pagamentoExistente;
            observacaoTextBox.IsReadOnly = pagamentoExistente;
            debitaContaFornecedorCheckBox.IsEnabled = !pagamentoExistente;

            // A positive key means the payment is already stored, so the row offers delete instead
            // of save. Hidden keeps the save button's layout space, while Collapsed would not.
            excluirButton.Visibility = pagamento.codi_conta_pagar_pagamento > 0 ? (Visibility = Visibility.Visible) : Visibility.Collapsed;
            if (excluirButton.Visibility == Visibility.Visible)
                gravarButton.Visibility = Visibility.Hidden;

            DataContext = Pagamento;


            // The supplier-debit option appears only when the class-level UsaContaCliente flag is
            // set. It then starts checked when the payment already has linked client-account
            // entries.
            if (!SelecaoPagamento.UsaContaCliente)
            {
                debitaContaFornecedorCheckBox.Visibility = Visibility.Hidden;
                debitaContaFornecedorLabel.Visibility = Visibility.Hidden;
            }
            else
            {
                debitaContaFornecedorCheckBox.IsChecked = (Pagamento.cash_conta_cliente.Count > 0);
            }
            Loaded += (sender, args) =>
            {
       
                // Called with null arguments, which the handler never reads. It fills the account
                // list for the origin that was bound at load time.
                origemPagamentoComboBox_SelectionChanged(null, null);
                // Simulates a system-wide Tab key press, then puts focus back on the origin combo.
                KeyboardSimulator.KeyPress(Keys.Tab);
                origemPagamentoComboBox.Focus();
            };
        }

        private void SelecaoPagamentoItem_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            Background = System.Windows.Media.Brushes.GreenYellow;
        }

        private void SelecaoPagamentoItem_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            Background = System.Windows.Media.Brushes.Transparent;
        }

        private void EmitentePesquisaButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The emitter list opens as a popup and writes the chosen emitter back into
            // emitenteComboBox.
            var lista = new ListaEmitenteCheque {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = emitenteComboBox, TipoComboBoxItem = typeof (EmitenteChequeItem)}};

            var popup = new Popup(lista, System.Windows.Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void origemPagamentoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while InitializeComponent is still building the controls,
            // before this field is set, and also when no origin is selected.
            if (origemPagamentoComboBox == null || origemPagamentoComboBox.SelectedValue == null)
                return;
            // A null or zero account on the payment keeps whatever the combo currently shows.
            // Otherwise the payment's own account is reselected after the list is reloaded.
            object codiCaixa = GerenciadorObjetos.EstaNuloOuZero(Pagamento.codi_banco_caixa) ? contaCaixaBancoComboBox.SelectedValue : Pagamento.codi_banco_caixa;
            switch (origemPagamentoComboBox.SelectedValue.ToString())
            {
                case "D":
                    contaCaixaBancoComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                    emitenteChequeStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "C":
                    // Offers entries not flagged as daily cash. When the access point has a
                    // nonzero account, only that account is offered.
                    contaCaixaBancoComboBox.ItemsSource = new BancoCaixaItem(p => !p.stat_caixa_diario && (Login.PontoDeAcesso.codi_banco_caixa_conta == 0 || p.codi_banco_caixa == Login.PontoDeAcesso.codi_banco_caixa_conta), "").ListaItens;
                    emitenteChequeStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "H":
                    contaCaixaBancoComboBox.ItemsSource = new BancoCaixaItem(p => p.tipo_banco_caixa == "B", "").ListaItens;
                    emitenteChequeStackPanel.Visibility = Visibility.Visible;
                    // A payment that already has its own cheque gets the cheque's account,
                    // emitter, number and due date copied into the controls.
                    if (Pagamento.cash_cheque_proprio != null)
                    {
                        codiCaixa = Pagamento.cash_cheque_proprio.codi_banco_caixa;
                        emitenteComboBox.SelectedValue = Pagamento.cash_cheque_proprio.codi_cheque_proprio_emitente;
                        numeroChequeTextBox.Text = Pagamento.cash_cheque_proprio.nume_cheque_proprio.ToString();
                        vencimentoChequeTextBox.Text = Pagamento.cash_cheque_proprio.data_vencimento.Value.ToShortDateString();
                    }
                    break;
            }
            // An editable combo is enabled only when there is a real choice, meaning more than one
            // item.
            if (!contaCaixaBancoComboBox.IsReadOnly)
                contaCaixaBancoComboBox.IsEnabled = contaCaixaBancoComboBox.Items.Count > 1;
            contaCaixaBancoComboBox.SelectedValue = codiCaixa;
            // If the remembered account is not in the newly loaded list, the first item is
            // selected instead.
            if (contaCaixaBancoComboBox.SelectedIndex < 0)
                contaCaixaBancoComboBox.SelectedIndex = 0;


        }
    }
}
