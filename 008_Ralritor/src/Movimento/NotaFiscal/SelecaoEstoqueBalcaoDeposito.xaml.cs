/*
 * Shows a modal choice between two radio buttons and leaves the result as a one-letter code in a
 * public field, which the caller reads after the window closes.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoEstoqueBalcaoDeposito
    {
        /// <summary>
        /// Holds "?" for cancel or no selection, "D" for depositoRadioButton, "B" for
        /// balcaoRadioButton; it stays null if the window is closed another way.
        /// </summary>
        public string EstoqueDepositoBalcao;

        public SelecaoEstoqueBalcaoDeposito()
        {
            InitializeComponent();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            EstoqueDepositoBalcao = "?";
            Close();
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Defaults to "?", so confirming with neither button checked reads the same as
            // cancelling.
            EstoqueDepositoBalcao = "?";
            if (depositoRadioButton.IsChecked == true)
                EstoqueDepositoBalcao = "D";
            else if (balcaoRadioButton.IsChecked == true)
                EstoqueDepositoBalcao = "B";
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            depositoRadioButton.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled keeps the focused control from also reacting to it; both
                // handlers ignore their null arguments.
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmaButton_OnClick(null, null);
            }
        }
    }
}
