/*
 * Dialog that collects a payment method and a presence indicator for an invoice. The presence
 * options are filtered by the model code, and the incoming selections are kept where they still
 * fit. Confirm requires both combo boxes to have a value, then raises SelecaoSucesso and closes.
 * Payment code 99 reveals an extra panel. The owner window is hidden while this dialog is active.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;


namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoMeioDePagamentoOperacaoPresencial.xaml
    /// </summary>
    public partial class SelecaoMeioDePagamentoOperacaoPresencial : Window
    {

        public event EventHandler SelecaoSucesso;

        public SelecaoMeioDePagamentoOperacaoPresencial(string modeloNFe, string indPres, Int16 meioDePagamentoVenda)
        {
            InitializeComponent();
            // These values are set before ItemsSource is replaced, so they are captured and
            // reapplied below.
            operacaoPresencialComboBox.SelectedValue = indPres;
            meioDePagamentoComboBox.SelectedValue = meioDePagamentoVenda;
            var itensListaOperacaoPresencial = new Ralritor.Utilitarios.OperacaoPresencialNFeItem().ListaItens;
            // Model "55" drops option "4". Model "65" keeps only "1" and "4". Any other model
            // keeps the full list.
            if (modeloNFe == "55") itensListaOperacaoPresencial.RemoveAll(p => p.chaveCaractere == "4");
            else if (modeloNFe == "65") itensListaOperacaoPresencial.RemoveAll(p => p.chaveCaractere != "1" && p.chaveCaractere != "4");
            // Reassigning after ItemsSource changes makes the selection resolve against the
            // filtered list. If indPres was filtered out, the selection becomes null and confirm
            // will refuse.
            var valorAtual = operacaoPresencialComboBox.SelectedValue;
            operacaoPresencialComboBox.ItemsSource = itensListaOperacaoPresencial;
            operacaoPresencialComboBox.SelectedValue = valorAtual;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Validation checks the payment method first, and focus goes to the first empty field.
            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Meio de Pagamento.", CorFundo.Stop, 0);
                meioDePagamentoComboBox.Focus();
                return;
            }
            if (operacaoPresencialComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Indicador de Operação Presencial.", CorFundo.Stop, 0);
                operacaoPresencialComboBox.Focus();
                return;
            }
            SelecaoSucesso(null, null);
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true; confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true; cancelarButton_Click(null, null);
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoMeioDePagamentoOperacaoPresencial_OnActivated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Opacity 0 hides the owner entirely while this dialog is active.
                Owner.Opacity = 0;
            }
            meioDePagamentoComboBox.Focus();
        }

        private void SelecaoMeioDePagamentoOperacaoPresencial_OnDeactivated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // This restores the owner on Deactivated rather than on Closing, so switching to
                // any other window also shows the owner again.
                Owner.Opacity = 1;
            }
        }

        private void MeioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The guard covers an empty selection, and also events raised while the window is
            // being built, before the field is assigned.
            if (this.meioDePagamentoComboBox == null || this.meioDePagamentoComboBox.SelectedItem == null) return;
            // Code 99 shows xPagStackPanel and narrows the combo from 560 to 400 to make room for
            // it. Any other code hides the panel and restores the width.
            if ((this.meioDePagamentoComboBox.SelectedItem as Titanium.Controles.ItemCaixaCombinacao).chaveNumerica == 99)
            {
                this.xPagStackPanel.Visibility = Visibility.Visible;
                this.meioDePagamentoComboBox.Width = 400;
            }
            else
            {
                this.xPagStackPanel.Visibility = Visibility.Collapsed;
                this.meioDePagamentoComboBox.Width = 560;
            }
        }
    }
}
