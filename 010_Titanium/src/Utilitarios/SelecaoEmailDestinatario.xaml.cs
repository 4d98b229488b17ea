/*
 * Dialog showing an editable recipient address. Confirming copies the text box into
 * EmailDestinatario and closes; cancelling closes and leaves it null, so callers read the field
 * after closing to tell which happened. Escape and F9 route to the same two handlers.
 */
using System.Windows;
using System.Windows.Input;

namespace Titanium.Utilitarios
{
    public partial class SelecaoEmailDestinatario : Window
    {
        public string EmailDestinatario;

        public SelecaoEmailDestinatario(string emailDestinatario)
        {
            InitializeComponent();
            emailDestinatarioTextBox.Text = emailDestinatario;
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            EmailDestinatario = emailDestinatarioTextBox.Text;
            Close();
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation, so the text box regains focus whenever the window returns
            // to the front.
            emailDestinatarioTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled in the window's tunnelling preview stops it reaching the
                // focused text box.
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
