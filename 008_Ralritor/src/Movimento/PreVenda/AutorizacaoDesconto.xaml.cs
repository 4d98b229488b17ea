/*
 * Shows a dialog in which a second user authorizes a sale discount by typing a login and password.
 * The constructor keeps the granted discount and shows it next to the allowed maximum. On confirm,
 * the credentials are looked up in sistema_usuario, and that user's perc_desconto_maximo_venda
 * must be at least the granted discount. On success the authorizing user's code is stored in
 * CodigoUsuarioAutorizacaoDesconto before SelecaoSucesso is raised, so a listener can read it, and
 * then the window closes. Escape or cancel closes the window without raising the event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Controls;
using static Titanium.Login;

namespace Ralritor.Movimento.PreVenda
{
    public partial class AutorizacaoDesconto
    {
        public event EventHandler SelecaoSucesso;

        private decimal DescontoConcedido;

        /// <summary>
        /// Stays zero unless an authorization succeeds.
        /// </summary>
        public short CodigoUsuarioAutorizacaoDesconto;

        public AutorizacaoDesconto(decimal descontoConcedido, decimal descontoPermitido)
        {
            DescontoConcedido = descontoConcedido;

            InitializeComponent();

            // The granted value shows four decimals and the maximum two, so 12.5 and 10 appear as
            // 12.5000 and 10.00 in the current culture's format.
            mensagemLabel.Content = "DESCONTO CONCEDIDO: " + string.Format("{0:###,##0.0000}", descontoConcedido) + "%. DESCONTO MÁXIMO AUTORIZADO: " + string.Format("{0:###,##0.00}", descontoPermitido) + "%.";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marked handled before closing, so the Escape key is not processed any further.
                e.Handled = true;

                Close();
            }
        }
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(loginTextBox.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.", CorFundo.VERMELHO);
                loginTextBox.Focus();

                return;
            }

            if (string.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.", CorFundo.VERMELHO);
                senhaTextBox.Focus();

                return;
            }

            var login = loginTextBox.Text.Trim();
            // The password is trimmed and upper-cased before ValrazoCrypto transforms it. The
            // query compares the transformed value, so a stored password matches only in that
            // form.
            var senha = senhaTextBox.Password.Trim().ToUpper();

            var decript = new ValrazoCrypto(3637, 4515);
            senha = decript.Criptografa(senha);

            var tEntity = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var usuario = (from es in tEntity.sistema_usuario where es.logi_usuario == login && es.senh_usuario == senha select es).FirstOrDefault();

            if (usuario != null)
            {
                // Equality passes: a user whose limit is 10 can authorize exactly 10%, but not
                // 10.0001%.
                if (usuario.perc_desconto_maximo_venda >= DescontoConcedido)
                {
                    CodigoUsuarioAutorizacaoDesconto = usuario.codi_usuario;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O desconto concedido foi autorizado pelo usuário " + usuario.nome_usuario + ".");

                    SelecaoSucesso(null, null);
                    Close();
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O desconto MÁXIMO permitido para o usuário " + usuario.nome_usuario + " (" + string.Format("{0:###,##0.0000}", usuario.perc_desconto_maximo_venda) + "%" + ") é inferior ao desconto concedido (" + string.Format("{0:###,##0.0000}", DescontoConcedido) + "%" + "). Indique outro usuário ou retorne e reduza o desconto concedido.");
                    loginTextBox.Focus();
                }
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.", CorFundo.VERMELHO);
                loginTextBox.Focus();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by both credential fields. Up moves focus back, and Down or Enter moves it
        /// forward. Setting Handled stops the key from being handled again elsewhere.
        /// </summary>
        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            var focusedElement = e.OriginalSource as UIElement;

            if (e.Key == Key.Up)
            {
                focusedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));

                e.Handled = true;
            }

            if (e.Key == Key.Down  || e.Key == Key.Return)
            {
                focusedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                e.Handled = true;
            }
        }

        private void senhaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(sender, e);
        }

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(sender, e);
        }
    }
}
