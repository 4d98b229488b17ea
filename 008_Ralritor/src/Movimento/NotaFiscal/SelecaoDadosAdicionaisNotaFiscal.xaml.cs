/*
 * Dialog for editing additional information of an electronic invoice record, which is bound as the
 * DataContext so text boxes read and write its properties. Confirming pushes the text box values
 * into the record, raises SelecaoSucesso and closes; cancelling closes without pushing. Escape
 * cancels and F9 confirms.
 */
using Ralritor.Utilitarios;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interação lógica para SelecaoDadosAdicionaisNotaFiscal.xaml
    /// </summary>
    public partial class SelecaoDadosAdicionaisNotaFiscal : Window
    {
        #region INotifyPropertyChanged

        public event EventHandler SelecaoSucesso;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged

        public RalritorEntidades Contexto;

        private fiscal_nfe NotaFiscal;

        public SelecaoDadosAdicionaisNotaFiscal(fiscal_nfe notaFiscal)
        {
            NotaFiscal = notaFiscal;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();
            DataContext = NotaFiscal;
            // Invoices in these two states open read-only: confirm is hidden and every Titanium
            // text box is made non-editable.
            if (notaFiscal.situ_nfe == "TRANSMITIDA" || notaFiscal.situ_nfe == "CANCELADA")
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (Titanium.Controles.TextBox textBox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    textBox.defineEditavel(false);
            }

            infAdicCplTextBox.Focus();
        }

        #region Eventos

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Writes each text box's current text into its bound property on the invoice, so
            // SelecaoSucesso handlers see the edited values. Only text boxes under the window's
            // Content panel are covered.
            foreach (TextBox textBox in TreeHelper.FindChildren<System.Windows.Controls.TextBox>(Content as Panel))
                textBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();

            // Any exception thrown by a handler is discarded, so the window still closes.
            try
            {
               SelecaoSucesso?.Invoke(null, null);
            }
            catch (Exception)
            {

            }
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion Eventos

        #region Métodos

        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;

                // Checking visibility stops F9 from saving an invoice that was opened read-only.
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            var w = SystemParameters.PrimaryScreenWidth;
            var h = SystemParameters.PrimaryScreenHeight;
            // Centres the window horizontally on the primary screen and places it at 10% of the
            // height, e.g. 1920x1080 with Width 800 gives Left 560 and Top 108.
            Left = w/2 - this.Width/2;
            Top = h*0.1;
        }

        #endregion Métodos
    }
}
