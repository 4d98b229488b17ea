/*
 * A modal window that asks a second user for login and password to authorize an operation needing
 * a specific permission. On confirm, the typed password is trimmed, uppercased and encrypted, then
 * a user row with that login and encrypted password is looked up. If a user matches, the requested
 * permission is checked for the logged-in company, and SelecaoSucesso is raised only when it is
 * granted. Escape, the cancel button and every completed check close the window. Up, Down and
 * Enter move focus between the fields.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para PermissaoLogin.xaml
    /// </summary>
    public partial class PermissaoLogin : Window
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged to the permission check.
        /// </summary>
        private System.Enum PermissaoSolicitada;
        /// <summary>
        /// Raised with null sender and arguments, only after the matched user passes the permission
        /// check.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public PermissaoLogin(System.Enum permissaoSolicitada)
        {
            PermissaoSolicitada = permissaoSolicitada;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) => loginTextBox.Focus();

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marked handled so the Escape press stops here once the window closes.
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(loginTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.", CorFundo.VERMELHO);
                loginTextBox.Focus();
            }
            else if (string.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.", CorFundo.VERMELHO);
                senhaTextBox.Focus();
            }
            else
            {
                // The stored senh_usuario is compared with this encrypted value, so the password
                // is trimmed and uppercased before encryption. Typing "abc " or "ABC" therefore
                // yields the same value.
                var criptografia = new Titanium.Utilitarios.ValrazoCrypto(3637, 4515);
                var login = loginTextBox.Text.Trim();
                var senha = criptografia.Criptografa(senhaTextBox.Password.Trim().ToUpper());

                // A new context is built from the current connection string for each attempt. The
                // login must match exactly after trimming.
                var usuarioCorrespondente = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_usuario.FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);
                if (usuarioCorrespondente != null)
                {
                    // The permission is checked against the company of the current session, for
                    // the user who typed the credentials.
                    bool autorizado = GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa, usuarioCorrespondente, PermissaoSolicitada, TipoPermissao.Sim);
                    if (autorizado)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Operação Autorizada por " + usuarioCorrespondente.nome_usuario + ". Pressione \"OK\" para prosseguir.", CorFundo.VERDE);
                        SelecaoSucesso(null, null);
                    }
                    else
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Operação não Autorizada para " + usuarioCorrespondente.nome_usuario + ".", CorFundo.VERMELHO);

                    // Once credentials match, the window closes whether or not the permission was
                    // granted. Only invalid credentials keep it open for another try.
                    Close();
                }
                else
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.", CorFundo.VERMELHO);
                    loginTextBox.Focus();
                }
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e) => Close();

        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            #region Tabulação
            var uiElementoObjetoOrigem = e.OriginalSource as UIElement;
            if (e.Key == Key.Up)
            {
                uiElementoObjetoOrigem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                // Up moves focus backwards and also sets the shared Principal.TeclaUpPressionada
                // flag.
                Principal.TeclaUpPressionada = true;
                e.Handled = true;
            }
            // Enter acts like Tab and moves focus forward.
            if (e.Key == Key.Down || e.Key == Key.Return)
            {
                uiElementoObjetoOrigem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
            #endregion
        }

        private void senhaTextBox_PreviewKeyDown(object sender, KeyEventArgs e) => efetuaTabulacao(sender, e);

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e) => efetuaTabulacao(sender, e);
    }
}
