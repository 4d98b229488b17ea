/*
 * Popup that lets the user choose another user, listed from UsuarioItem without the current user.
 * Confirm stores the choice's code in CodigoUsuario, raises SelecaoSucesso and closes. Escape and
 * Cancel close without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
    public partial class PopupCopiaPermissaoUsuario
    {
        /// <summary>
        /// Invoked directly rather than through a null-conditional call, so the caller must
        /// subscribe before confirming.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public short CodigoUsuario { get; set; }

        public PopupCopiaPermissaoUsuario(short codigoUsuarioAtual)
        {
            this.InitializeComponent();
            var usuarioItem = new UsuarioItem();
            // Removes the current user's entry so the list never offers that user; if no entry
            // matches, the list stays as it is.
            usuarioItem.ListaItens.Remove(usuarioItem.ListaItens.Find(p => p.chaveNumerica == codigoUsuarioAtual));
            usuarioComboBox.ItemsSource = usuarioItem.ListaItens;
            // Focus is requested again in Window_Loaded, once the window is actually displayed.
            usuarioComboBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            usuarioComboBox.Focus();
        }

        private void PopupDetalhe_OnActivated(object sender, EventArgs e) {
            // Para Forçar Efeito de Carregando Window
            Opacity = 1;
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void PopupSenha_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marked handled so the Escape press does not reach other handlers.
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e) {
            // A negative index means nothing is selected; the popup stays open and returns focus
            // to the list.
            if (usuarioComboBox.SelectedIndex < 0) {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário selecionar um usuário válido.");
                usuarioComboBox.Focus();
            }
            else {
                // The unboxing cast succeeds only if SelectedValue holds a boxed short.
                CodigoUsuario = (short) usuarioComboBox.SelectedValue;
                SelecaoSucesso.Invoke(null, null);
                Close();
            }
        }
    }
}
