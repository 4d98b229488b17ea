/*
 * Dialog that lets a supervisor approve a sale to a customer with no available limit. Confirming
 * encrypts the upper-cased password, looks up the user by login and encrypted password, and asks
 * the permission manager whether that user holds the no-limit sale permission for the logged-in
 * company. AutorizadoPeloSupervisor becomes true only on that path, right before the window
 * closes. Every other exit, including Escape and Cancel, leaves it false, so the caller reads the
 * flag after the dialog closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for AutorizacaoVendaSemLimite.xaml
    /// </summary>
    public partial class AutorizacaoVendaSemLimite : Window
    {
        /// <summary>
        /// Set false in the constructor and true only after the permission check passes.
        /// </summary>
        public bool AutorizadoPeloSupervisor;
        
        public AutorizacaoVendaSemLimite()
        {
            InitializeComponent();
            AutorizadoPeloSupervisor = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Começamos pelo botão ESC - ação cancelar
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
	        string login = loginTextBox.Text.Trim();
	    	// Trimming and upper-casing before encryption make the match with senh_usuario
	    	// independent of the case the password was typed in.
	    	string senha = senhaTextBox.Password.Trim().ToUpper();

	    	//====Inicio da criptografia
			ValrazoCrypto contexto = new ValrazoCrypto(3637, 4515);
			senha = contexto.Criptografa(senha);
			//====Fim da criptografia
			
	       Titanium.sistema_usuario usuarioSelecionado;
	       
	       using (TitaniumEntidades banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
	       {
		    	 // Gives null when the login and encrypted password pair matches no user, which
		    	 // leads to the invalid-credentials message.
		    	 usuarioSelecionado = (from u in banco.sistema_usuario
		                              where u.logi_usuario == login &&
		                                    u.senh_usuario == senha
		                              select u).FirstOrDefault();	
	       }

           if (!string.IsNullOrWhiteSpace(loginTextBox.Text))
           {
               if (!string.IsNullOrWhiteSpace(senhaTextBox.Password))
               {
                    if (usuarioSelecionado != null)
                    {
                        // The permission is checked for the user just found, not for the logged-in
                        // user, and scoped to the logged-in company's code.
                        if (GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa, usuarioSelecionado, Permissoes.Ralritor_Movimento_PermiteVendaAClienteSemlimiteDisponivelSN, TipoPermissao.ExceptionDefault))
                        {
                            AutorizadoPeloSupervisor = true;
                            this.Close();
                        }
                        else
                        {
                            AutorizadoPeloSupervisor = false;
                            // The message names the typed login text rather than the found user's
                            // name.
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o usuário " + loginTextBox.Text + ", não tem permissão", CorFundo.Vermelho);                            
                            loginTextBox.Focus();
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.", CorFundo.Amarelo);  
                        loginTextBox.Focus();
                    }
               }
               else
               {
                   MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.", CorFundo.Amarelo);  			    
                   senhaTextBox.Focus();
               }
           }
           else
           {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.", CorFundo.Amarelo);  
               loginTextBox.Focus();
           }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void senhaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(e);
        }

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(e);
        }

        private void efetuaTabulacao(KeyEventArgs e)
        {
            // OriginalSource is the element that received the key. Enter behaves like Down, so it
            // only moves focus and never confirms the dialog.
            UIElement element = e.OriginalSource as UIElement;

            if (e.Key == Key.Up)
            {
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }

            if (e.Key == Key.Down || e.Key == Key.Return)
            {
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }
    }
}
