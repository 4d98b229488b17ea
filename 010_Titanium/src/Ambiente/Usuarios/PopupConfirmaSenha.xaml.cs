/*
 * Prompts for one user's password and reports the result through two events: SelecaoSucesso on a
 * match, SelecaoInvalida on cancel or when attempts run out. Escape closes without raising either
 * event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
	public partial class PopupConfirmaSenha : Window
	{
		private sistema_usuario Usuario;
		/// <summary>
		/// Counts down on each wrong password; with the default of 1, the first mismatch ends the
		/// dialog.
		/// </summary>
		private short TentativasRestantes;

		public PopupConfirmaSenha(Window owner, short codigoUsuario, short maximoTentativas = 1)
		{
			Owner = owner;
			InitializeComponent();
			TentativasRestantes = maximoTentativas;
			// First throws if no user has this code, so construction fails for an unknown code.
			Usuario = Login.ContextoTitanium.sistema_usuario.First(p => p.codi_usuario == codigoUsuario);

			nomeUsuarioLabel.Content = Usuario.nome_usuario;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			senhaPasswordBox.Focus();
		}

		private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
            try
            {
                // The try/catch keeps a null (unsubscribed) event from stopping the close.
                SelecaoInvalida(null, null);
            }
            catch
            {
            }
			
			this.Close();
		}

		private void PopupSenha_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
                Close();
			}
		}
		
		public event EventHandler SelecaoSucesso;
		public event EventHandler SelecaoInvalida;

		private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
		{
			// The entry is upper-cased and trimmed before encryption and comparison with
			// senh_usuario.
			string senhaCompae = senhaPasswordBox.Password.ToUpper().Trim();
			if (string.IsNullOrWhiteSpace(senhaCompae))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher a senha.", CorFundo.CINZA, 0);
                senhaPasswordBox.Focus();
				return;
			}

			if (new ValrazoCrypto(3637, 4515).Criptografa(senhaCompae) != Usuario.senh_usuario)
			{
				TentativasRestantes--;
				// A count that starts below 1 also ends the dialog on the first mismatch.
				if (TentativasRestantes <= 0)
				{
                    try
                    {
                        SelecaoInvalida(null, null);
                    }
                    catch
                    {
                    }
					Close();
					return;
				}
				senhaPasswordBox.Focus();
				return;
			}
			SelecaoSucesso(null, null);
			Close();
		}
	}
}
