/*
 * Dialog for editing the additional-information fields of a CTe record, which is bound as the
 * DataContext. On confirm, it pushes each text box binding into the record, raises SelecaoSucesso
 * and closes. When situ_cte is "TRANSMITIDO" or "CANCELADO", the window is read-only: the confirm
 * button is hidden and its text boxes are made non-editable. While open, it dims its owner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe
{
    /// <summary>
    /// Lógica interna para SelecaoDadosAdicionaisCTe.xaml
    /// </summary>
    public partial class SelecaoDadosAdicionaisCTe
    {
        public RalritorEntidades Contexto;

        private fiscal_cte CTe;

        public event EventHandler SelecaoSucesso;

        public SelecaoDadosAdicionaisCTe(fiscal_cte cte)
        {
            CTe = cte;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();

            DataContext = CTe;

            if (cte.situ_cte == "TRANSMITIDO" || cte.situ_cte == "CANCELADO")
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (Titanium.Controles.TextBox textBox in Titanium.Utilitarios.TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    textBox.defineEditavel(false);
            }

            infAdicCplTextBox.Focus();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Pushes each text box's value into the bound record before subscribers are notified,
            // so they see the edited values.
            foreach (System.Windows.Controls.TextBox textBox in TreeHelper.FindChildren<System.Windows.Controls.TextBox>(Content as Panel))
                textBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();

            try
            {
                // The empty catch lets the window close whether no handler is attached or a
                // handler throws.
                this.SelecaoSucesso.Invoke(null, null);
            }
            catch
            {
            }

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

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
                // F9 confirms only when the button is shown, so read-only records can't be
                // confirmed from the keyboard.
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {

            if (Owner != null)
                Owner.Opacity = 0.8;

            double lArgura = System.Windows.SystemParameters.PrimaryScreenWidth;
            double lAltura = System.Windows.SystemParameters.PrimaryScreenHeight;

            // Centres horizontally on the primary screen and places the top at 10% of its height;
            // for example, 1920x1080 with Width 800 gives Left 560 and Top 108.
            Left = lArgura / 2 - this.Width / 2;
            Top = lAltura * 0.10;
        }

        private void SelecaoDadosAdicionaisCTe_Closed(object sender, EventArgs e)
        {
            // Undoes the 0.8 opacity set when the window loaded.
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
