/*
 * Dialog that asks another user's login and password to approve a sale discount. The constructor
 * receives the granted and the allowed percentages, shows both, and keeps only the granted one.
 * Confirming looks up the typed credentials and accepts the user only if their maximum sale
 * discount reaches the granted value. On success the approver's code is stored in a public field
 * before SelecaoSucesso is raised and the window closes, so handlers can already read it. Up, Down
 * and Enter in the text fields move focus between controls.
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
    /// Interaction logic for AutorizacaoDesconto.xaml
    /// </summary>
    public partial class AutorizacaoDesconto : Window
    {
        //Slots para mensageria
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Compared against each candidate approver's limit; descontoPermitido is displayed but not
        /// kept.
        /// </summary>
        private decimal DescontoConcedido;
        /// <summary>
        /// Stays 0 unless a user with enough limit confirms.
        /// </summary>
        public short CodigoUsuarioAutorizacaoDesconto = 0;

        public AutorizacaoDesconto(decimal descontoConcedido, decimal descontoPermitido)
        {
            DescontoConcedido = descontoConcedido;
            InitializeComponent();
            // The granted percentage is shown with four decimals and the limit with two; for
            // example, 12.5 is shown as 12.5000 and as 12.50, with separators taken from the
            // current culture.
            mensagemLabel.Content = ("DESCONTO CONCEDIDO: " + string.Format("{0:###,##0.0000}", descontoConcedido) +
                                     "%. DESCONTO MÁXIMO AUTORIZADO: " + string.Format("{0:###,##0.00}", descontoPermitido) + "%.");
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
                // Marking the key handled keeps Escape from reaching the focused control while the
                // window closes.
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {			
			string login = loginTextBox.Text.Trim();
	    	// The password is trimmed and upper-cased before encryption, so passwords typed in
	    	// different case give the same encrypted text.
	    	string senha = senhaTextBox.Password.Trim().ToUpper();

	    	//====Inicio da criptografia
			ValrazoCrypto contexto = new ValrazoCrypto(3637, 4515);
			// The result is compared directly with senh_usuario, so it must come out exactly as
			// the stored values were produced.
			senha = contexto.Criptografa(senha);
			//====Fim da criptografia
			
	       Titanium.sistema_usuario usuarioSelecionado;
	       
	       using (TitaniumEntidades banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
	       {
		    	 // This runs even when a field is blank, but the blank checks below decide which
		    	 // message is shown. FirstOrDefault gives null when no login and password pair
		    	 // matches.
		    	 usuarioSelecionado = (from u in banco.sistema_usuario
		                              where u.logi_usuario == login &&
		                                    u.senh_usuario == senha
		                              select u).FirstOrDefault();	
	       }	

           // The checks run in this order: login filled, password filled, user found, limit
           // enough. Each failure shows a message and moves focus back to the field to retype.
           if (!string.IsNullOrWhiteSpace(loginTextBox.Text))
           {
               if (!string.IsNullOrWhiteSpace(senhaTextBox.Password))
               {
				 if (usuarioSelecionado != null)
                   {

                       // An equal limit is enough: a user allowed 10% approves a 10% discount but
                       // not one of 10.0001%.
                       if (usuarioSelecionado.perc_desconto_maximo_venda >= DescontoConcedido)
                       {
                           CodigoUsuarioAutorizacaoDesconto = usuarioSelecionado.codi_usuario;

                           MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                                ", O desconto concedido foi autorizado pelo usuário " +
                                                usuarioSelecionado.nome_usuario + ".", CorFundo.Verde);

                           // The null-conditional call lets the dialog work with no subscriber;
                           // both sender and args are passed as null.
                           SelecaoSucesso?.Invoke(null, null);
                           Close();
                       }
                       else
                       {
                           MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O desconto MÁXIMO permitido para o usuário " +
                                               usuarioSelecionado.nome_usuario + " (" + string.Format("{0:###,##0.0000}", usuarioSelecionado.perc_desconto_maximo_venda) +
                                               "%) é inferior ao desconto concedido (" + string.Format("{0:###,##0.0000}", DescontoConcedido) +
                                               "%). Indique outro usuário ou retorne e reduza o desconto concedido.", CorFundo.Vermelho);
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
            efetuaTabulacao(sender, e);   
        }

        private void LoginTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            efetuaTabulacao(sender, e);   
        }

        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            // OriginalSource is the element that received the key, so focus moves relative to it.
            // Enter acts like Down and moves to the next control instead of confirming.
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
