/*
 * Dialog telling the logged-in user that an operation is restricted. The constructor turns the
 * permission enum name into readable text, Window_Loaded fills the labels, and Escape, Return or
 * the button closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for AcessoRestritoMessageBox.xaml
    /// </summary>
    public partial class AcessoRestritoMessageBox
    {
        private string TextoPermissao;

        public AcessoRestritoMessageBox(System.Enum permissao, TipoPermissao tipoPermissao)
        {
            string textoPermissao = permissao.ToString();
            // Every "TL" and "SN" in the name is removed, not only a trailing one.
            textoPermissao = textoPermissao.Replace("_", " - ").Replace("TL", "").Replace("SN", "");
            textoPermissao = TrataString.AdicionaEspacos(textoPermissao, true).Trim();

            TextoPermissao = textoPermissao + " (Nível: " + tipoPermissao + ")";

            InitializeComponent();
            // Clears any application-wide cursor override, such as a wait cursor, so the normal
            // cursor shows over the dialog.
            Mouse.OverrideCursor = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            restritoLabel.Content = "O acesso a esta operação não está disponível para " + Login.UsuarioRegistrado.nome_usuario + ".";
            mensagemRestritoTextBox.Text = "Permissão " + TextoPermissao;

            cancelarButton.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled in the preview phase, so these keys close the dialog before the focused
            // control can react to them.
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
