/*
 * Shows a dialog in which a second user logs in to approve a sales discount that exceeds the limit
 * shown to the current user. The constructor stores the granted percentage and displays it beside
 * the permitted one. The confirm handler checks both fields and encrypts the password. It then
 * finds a row in sistema_usuario by login and encrypted password, and approves only if that user's
 * own maximum covers the granted discount. On approval it records the approver's code, raises
 * SelecaoSucesso and closes. The key handlers let Escape close the window and Up, Down and Enter
 * move focus.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Orcamento
{
    /// <summary>
    /// Lógica interna para AutorizacaoDesconto.xaml
    /// </summary>
    public partial class AutorizacaoDesconto
    {
        /// <summary>
        /// Raised only after a successful approval, with null sender and null arguments, so
        /// subscribers read CodigoUsuarioAutorizacaoDesconto to learn who approved.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        private decimal DescontoConcedido;
        /// <summary>
        /// Keeps its default of 0 unless an approval succeeds, which lets the caller tell an
        /// approved close from a cancelled one.
        /// </summary>
        public short CodigoUsuarioAutorizacaoDesconto;
        public AutorizacaoDesconto(decimal descontoConcedido, decimal descontoPermitido)
        {
            DescontoConcedido = descontoConcedido;
            InitializeComponent();
            // The granted value is shown with four decimals and the limit with two, so 12.5 and 10
            // appear as 12.5000 and 10.00 under an invariant culture.
            mensagemLabel.Content = "DESCONTO CONCEDIDO: " + string.Format("{0:###,##0.0000}", descontoConcedido) + "%. " +
                                    "DESCONTO MÁXIMO AUTORIZADO: " + string.Format("{0:###,##0.00}", descontoPermitido) + "%.";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(loginTextBox.Text)) {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.", CorFundo.Vermelha);
                loginTextBox.Focus();
                return;

            }
            if (string.IsNullOrWhiteSpace(senhaTextBox.Password)) {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.", CorFundo.Vermelha);
                senhaTextBox.Focus();
                return;

            }
            var login = loginTextBox.Text.Trim();
            // The password is trimmed and upper-cased before encryption, so stored passwords match
            // only if they were encrypted from the same normalised text.
            var senha = senhaTextBox.Password.Trim().ToUpper();
            var criptografia = new Titanium.Utilitarios.ValrazoCrypto(3637, 4515);
            senha = criptografia.Criptografa(senha);
            var entidade = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var usuario = entidade.sistema_usuario.FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);
            // The test is inclusive: a user whose limit is 10 approves a granted discount of
            // exactly 10.
            if (usuario != null && (usuario.perc_desconto_maximo_venda >= DescontoConcedido)) {
                CodigoUsuarioAutorizacaoDesconto = usuario.codi_usuario;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O desconto concedido foi autorizado pelo usuário " + usuario.nome_usuario + ".", CorFundo.Verde);
                // The event fires before Close, so handlers run while this window is still open.
                this.SelecaoSucesso?.Invoke(null, null);
                Close();
            }
            else {
                // Separates an unknown login or wrong password from a valid user whose limit is
                // too low.
                if (usuario == null) {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.", CorFundo.Vermelha);
                    loginTextBox.Focus();
                    return;

                }
                else {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O desconto MÁXIMO permitido para o usuário " + usuario.nome_usuario
                    + " (" + string.Format("{0:###,##0.0000}", usuario.perc_desconto_maximo_venda) + "%) é inferior ao desconto concedido (" + string.Format("{0:###,##0.0000}", DescontoConcedido) 
                    + "%). Indique outro usuário ou retorne e reduza o desconto concedido.", CorFundo.Laranja);
                    loginTextBox.Focus();
                    return;
                }
            }
        }
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            var op_e = e.OriginalSource as UIElement;
            if (e.Key == Key.Up) {
                op_e.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }
            // Enter moves focus to the next control rather than confirming, so the user moves
            // through the fields with it.
            if (e.Key == Key.Down || e.Key == Key.Return) {
                op_e.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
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
