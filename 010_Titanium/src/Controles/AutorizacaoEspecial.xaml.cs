/*
 * Asks for the login and password of a second user and raises SelecaoSucesso only when that user
 * holds the requested permission with the value Sim for the current company. The caller passes the
 * permission to the constructor and subscribes to SelecaoSucesso before showing the window.
 * Confirmation runs from the button or from Return in the password box. Escape or cancel closes
 * the window without raising the event.
 */
using System;
using System.Deployment.Application;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para AutorizacaoEspecial.xaml
    /// </summary>
    public partial class AutorizacaoEspecial : Window, System.Windows.Markup.IComponentConnector
    {

        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// The permission is checked against the user typed into this window, not the one already
        /// logged in. The constructor sets it once.
        /// </summary>
        public Permissoes PermissaoSolicitada;

        public AutorizacaoEspecial(string tituloAutorizacao, Permissoes permissaoSolicitada)
        {
            InitializeComponent();
            mensagemLabel.Content = @"É necessário obter Autorização para " + tituloAutorizacao + @".";

            PermissaoSolicitada = permissaoSolicitada;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is marked handled before closing, so the key does not reach other handlers.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The blank checks return early and put focus on the empty field, so no database query
            // runs on empty input. The alert names the user already registered, not the one being
            // typed.
            if (string.IsNullOrWhiteSpace(loginTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", O LOGIN deve ser preeenchido.",
                    CorFundo.VERMELHO);
                loginTextBox.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", a SENHA deve ser preenchida.",
                    CorFundo.VERMELHO);
                senhaTextBox.Focus();
                return;
            }

            var login = loginTextBox.Text.Trim();
            // Trimming and upper-casing before encryption means "abc " and "ABC" produce the same
            // encrypted text. The query then compares that text directly with senh_usuario.
            var senha = senhaTextBox.Password.Trim().ToUpper();
            var cripto = new ValrazoCrypto(3637, 4515);
            senha = cripto.Criptografa(senha.ToUpper());

            var usuarioBanco = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_usuario
                .FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);
            if (usuarioBanco != null)
            {
                // A valid user without the permission still closes the window, only without
                // raising SelecaoSucesso, so the caller sees the same outcome as a cancel.
                if (GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa, usuarioBanco, PermissaoSolicitada, TipoPermissao.Sim))
                    SelecaoSucesso(null, null);
                Close();
            }
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Login e/ou senha inválidos.",
                    CorFundo.VERMELHO);
                loginTextBox.Focus();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void senhaPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Return submits straight away, and Tab jumps to the confirm button instead of
                // following normal traversal.
                confirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Tab)
            {
                e.Handled = true;
                confirmarButton.Focus();
            }
        }
    }
}
