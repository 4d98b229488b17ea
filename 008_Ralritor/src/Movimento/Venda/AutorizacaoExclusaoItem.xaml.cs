/*
 * A window that asks a second user for a login and password, and raises SelecaoSucesso only when
 * they match a stored user who holds the permission given to the constructor. The confirm handler
 * checks that both fields are filled, then trims, uppercases and encrypts the password. It looks
 * the user up in sistema_usuario and checks the permission for the registered company. Up, Down
 * and Enter move focus between the fields, and Escape closes the window.
 */
namespace Ralritor.Movimento.Venda
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;

	using Titanium;
	using Titanium.Controles;
	using Permissoes = Ralritor.Permissoes;

	public partial class AutorizacaoExclusaoItem : Window
	{
		#region Propriedades

		public short CodigoUsuarioAutorizacaoDesconto;

		/// <summary>
		/// Set by the constructor and checked against the authorizing user, not the logged-in one,
		/// when confirm is clicked.
		/// </summary>
		public Permissoes PermissaoAutorizar;

		#endregion

		#region Contrutores

		public AutorizacaoExclusaoItem(Permissoes permissaoAutorizar)
		{
			this.InitializeComponent();
			this.PermissaoAutorizar = permissaoAutorizar;
		}

		#endregion Contrutores

		#region Manipuladores de eventos

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.loginTextBox.Focus();
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// This runs in the window-level preview, so Escape closes the window before any child
			// control can handle the key.
			if (e.Key == Key.Escape)
			{
				e.Handled = true;

				this.Close();
			}
		}

		private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
		{
			#region Verificação dos campos

			if (String.IsNullOrWhiteSpace(this.loginTextBox.Text))
			{
				MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O campo login deve ser preeenchido.", CorFundo.Vermelho);

				this.loginTextBox.Focus();
			}
			else if (String.IsNullOrWhiteSpace(this.senhaTextBox.Password))
			{
				MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O campo senha deve ser preenchido.", CorFundo.Vermelho);

				this.senhaTextBox.Focus();
			}
			else
			{
				#endregion Verificação dos campos

				string login = this.loginTextBox.Text.Trim();
				// Trimming and uppercasing make " abc " and "ABC" encrypt to the same text, so
				// only a password stored from that normalized form can match.
				string senha = this.senhaTextBox.Password.Trim().ToUpper();

				Titanium.Utilitarios.ValrazoCrypto crypto = new Titanium.Utilitarios.ValrazoCrypto();

				senha = crypto.Criptografa(senha);

				#region Verifica se existe usuário cadastrado

				TitaniumEntidades mill = new TitaniumEntidades(Login.ConexaoStringTitanium);

				// The login and the encrypted password must both match the same row, otherwise the
				// result is null and the invalid-credentials branch runs.
				Titanium.sistema_usuario sistemaUsuario = mill.sistema_usuario.FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);

				if (sistemaUsuario != null)
				{
					if (Titanium.Utilitarios.GerenciadorPermissoes.UsuarioPossui(Titanium.Login.EmpresaRegistrada.codi_empresa, sistemaUsuario, this.PermissaoAutorizar))
					{
						#region Solicitação de autorização autorizada

						// The event is raised right after closing and has no null check, so the
						// caller must subscribe before the user can confirm.
						this.Close();

						this.SelecaoSucesso(null, null);

						#endregion Solicitação de autorização autorizada
					}
					else
					{
						// No message is shown here when the permission is missing; focus simply
						// returns to the login field.
						this.loginTextBox.Focus();
					}
				}
				else
				{
					MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Login e/ou senha inválidos.", CorFundo.Vermelho);

					this.loginTextBox.Focus();
				}

				#endregion Verifica se existe usuário cadastrado
			}
		}

		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		#region Teclas de controle no foco dos controles

		/// <summary>
		/// Marking the key as handled stops Enter and the arrow keys from reaching the control, so
		/// they only move focus.
		/// </summary>
		private void efetuaTabulacao(object sender, KeyEventArgs e)
		{
			UIElement keyboardFocus = e.OriginalSource as UIElement;

			if (e.Key == Key.Up)
			{
				keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));

				e.Handled = true;
			}

			if (e.Key == Key.Down || e.Key == Key.Return)
			{
				keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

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
			// The password is cleared each time the field gets focus, so moving back to it means
			// typing the password again.
			this.senhaTextBox.Clear();
		}

		#endregion Teclas de controle no foco dos controles

		#region Eventos

		/// <summary>
		/// Evento que dispara quando a autorização é concedida
		/// </summary>
		public event System.EventHandler SelecaoSucesso;

		#endregion Eventos

		#endregion Manipuladores de eventos
	}
}
