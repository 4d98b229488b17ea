/*
 * Asks for a second user's login and password and reports, through a public flag read after the
 * window closes, whether that user has the assisted permission to remove items from a sale. The
 * confirm handler checks that both fields are filled, encodes the uppercased password, looks up a
 * matching user row and then asks the permission manager. Only full success sets the flag and
 * closes the window. Escape, the cancel button and any other close leave the flag false. Arrow and
 * Enter keys move focus between fields instead of submitting.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// Essa tela deve ser usada para  verificar se o usuário fornecido pode efetuar as operações de Exclusão de Itens da Venda
    /// </summary>
    public partial class AutorizacaoExclusaoItem : Window
    {
        /// <summary>
        /// Result for the caller. It becomes true only in the success branch of the confirm
        /// handler, right before Close.
        /// </summary>
        public bool AutorizadoPeloSupervisor;

        public AutorizacaoExclusaoItem()
        {
            InitializeComponent();
            // Starts false so that every closing path other than a successful confirmation reports
            // no authorization.
            this.AutorizadoPeloSupervisor = false;
        }

        #region EventosTela

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.loginTextBox.Focus();

        }
        
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {             
                // Marked handled so the Escape press stops here once it has closed the window.
                e.Handled = true;
                this.Close();
            }
        }

        #endregion

        #region EventosForm

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(this.loginTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.");
                this.loginTextBox.Focus();
            }
            else if (String.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.");
                this.senhaTextBox.Focus();
            }
            else
            {
                //Recupero o login e senha informados 
                string login = this.loginTextBox.Text.Trim();
                // The password is trimmed and uppercased before encoding, but the login is only
                // trimmed. A match therefore requires the stored password to have been encoded
                // from the same uppercased text.
                string senha = this.senhaTextBox.Password.Trim().ToUpper();

                //Prepara a string criptografada para confrontar com o banco de dados
                ValrazoCrypto oValrazoCrypto = new ValrazoCrypto(3637, 4515);
                senha = oValrazoCrypto.Criptografa(senha);

                //Consulta banco para verificar se o usuário existe e se a senha corresponde a cadastrada
                TitaniumEntidades titanium = new TitaniumEntidades(Login.ConexaoStringTitanium);
                // Takes the first user whose login and encoded password both match. Null means
                // either one was wrong, and the alert does not say which.
                Titanium.sistema_usuario usuarioSelecionado = titanium.sistema_usuario.FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);

                if (usuarioSelecionado != null)
                {
                    // Verifica se o usuário tem permissão definida para realizar a operação
                    bool acessoLiberado = GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa, usuarioSelecionado, Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN, TipoPermissao.Assistida);
                    // The permission is checked for the user just found and the registered
                    // company, not for the logged-in user. The alerts still address the logged-in
                    // user by name.
                    if (!acessoLiberado)
                    {
                        // Keeps the result false and leaves the window open so another login can
                        // be tried.
                        this.AutorizadoPeloSupervisor = false;
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você não possui Permissão para excluir Itens da Venda");
                        this.loginTextBox.Focus();
                    }
                    else
                    {
                        this.AutorizadoPeloSupervisor = true;
                        this.Close();
                    }

                }
                else
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.");
                    this.loginTextBox.Focus();
                }
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            var uie = e.OriginalSource as UIElement;

            // Up moves focus backward through the tab order and marks the key handled.
            if (e.Key == Key.Up)
            {
                uie.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }
            // Return is treated like Down, so Enter moves focus to the next control rather than
            // triggering the confirmation directly.
            if (e.Key == Key.Down || e.Key == Key.Return)
            {
                uie.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void senhaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            this.efetuaTabulacao(sender, e);
        }

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            this.efetuaTabulacao(sender, e);
        }

        private void SenhaTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The password box is emptied every time it gains focus, so returning to it after a
            // failed attempt always means typing the password again.
            this.senhaTextBox.Clear();
        }

        #endregion EventosForm
    }
}
