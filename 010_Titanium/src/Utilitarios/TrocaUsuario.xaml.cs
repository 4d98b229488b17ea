/*
 * Identifies who is operating the system by replacing Login.UsuarioRegistrado and resetting
 * Login.HoraLogin. Confirm either accepts the login TPS with the password from
 * Login.ObterSenhaDoDia, which creates a fixed support user with code 0, or looks up
 * sistema_usuario by login and encrypted password. Cancel or Escape registers a placeholder user
 * instead. While the window is open, its owner is dimmed to 30% opacity, and a Closing handler
 * restores it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Lógica interna para TrocaUsuario.xaml
    /// </summary>
    public partial class IdentificaUsuario : Window, System.Windows.Markup.IComponentConnector
    {
        public event EventHandler SelecaoSucesso;

        public IdentificaUsuario(Window owner)
        {
            InitializeComponent();
            // Clearing OverrideCursor removes any cursor override a caller left in place, so the
            // normal cursor shows over this window.
            Mouse.OverrideCursor = null;

            if (owner != null)
            {
                owner.Opacity = 0.3;
            }
            // The handler captures owner, so opacity returns to 1 however the window closes,
            // including through the title-bar button.
            Closing += delegate(object sender, System.ComponentModel.CancelEventArgs args)
                       {
                           if (owner != null)
                               owner.Opacity = 1;
                       };
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape goes through the cancel handler, so it registers the unidentified
                // placeholder user rather than only closing.
                cancelarButton_OnClick(null, null);
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(loginTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", O campo Login deve ser preeenchido.",
                    CorFundo.VERMELHO);
                loginTextBox.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", O campo Senha deve ser preenchido.",
                    CorFundo.VERMELHO);
                senhaTextBox.Focus();
                return;
            }
            
            {
                var login = loginTextBox.Text.Trim();
                // The password is trimmed and upper-cased before both the daily-password
                // comparison and the encryption, so letter case in typing does not matter.
                var senha = senhaTextBox.Password.Trim().ToUpper();

                if (login == "TPS" && senha == Login.ObterSenhaDoDia())
                {
                    Login.UsuarioRegistrado = new sistema_usuario
                    {
                        codi_usuario = 0,
                        nome_usuario = "Suporte Valrazo Sistemas",
                        logi_usuario = "TPS",
                        stat_usuario_registrado = false,
                    };
                    Login.HoraLogin = DateTime.Now;
                }
                else
                {
                    // The encryption uses the same key pair and upper-casing as
                    // AutorizacaoEspecial, so a password accepted there matches here too.
                    var cripto = new ValrazoCrypto(3637, 4515);
                    senha = cripto.Criptografa(senha);

                    var usuarioBanco = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_usuario
                        .FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);

                    if (usuarioBanco != null)
                    {
                        Login.UsuarioRegistrado = usuarioBanco;
                        Login.HoraLogin = DateTime.Now;
                    }
                    else
                    {
                        // On failure the window stays open, the earlier registration is left
                        // unchanged, and the alert names that earlier user.
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Login e/ou senha inválidos.",
                            CorFundo.VERMELHO);
                        loginTextBox.Focus();
                        return;
                    }
                }
            }
               
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The placeholder uses code 0 and login ???, which keeps Login.UsuarioRegistrado
            // non-null after a cancel, and codi_sistema_usuario_responsavel is set to 0
            // explicitly.
            Login.UsuarioRegistrado = new sistema_usuario
                                      {
                                          codi_usuario = 0,
                                          nome_usuario = "USUÁRIO NÃO IDENTIFICADO",
                                          logi_usuario = "???",
                                          codi_sistema_usuario_responsavel = 0
                                      };
            Login.HoraLogin = DateTime.Now;
            Close();
        }

        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            // Up moves focus backward, and Down or Return moves it forward, starting from the
            // element that raised the key. Each of these keys is marked handled so it does not
            // also act on the control.
            var elementoExecutado = e.OriginalSource as UIElement;

            if (e.Key == Key.Up)
            {
                elementoExecutado.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }
            if (e.Key == Key.Down || e.Key == Key.Return)
            {
                elementoExecutado.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void senhaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // In the password box, Return is first sent again as a simulated key press, and then
            // efetuaTabulacao moves focus to the next element.
            if (e.Key == Key.Return)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            efetuaTabulacao(sender, e);
        }

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(sender, e);
        }
    }
}
