using System;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
    /// <summary>
    /// Troca da senha do usuário: confere a senha atual e devolve a nova em NovaSenha, já na forma
    /// em que o Login a compara (maiúsculas, criptografada)
    /// </summary>
    public partial class PopupAlteraSenha : Window
    {
        private readonly string SenhaAtual;

        public string NovaSenha { get; private set; }

        public event EventHandler SelecaoSucesso;

        public PopupAlteraSenha(Window owner, string senhaAtual)
        {
            Owner = owner;
            SenhaAtual = senhaAtual ?? "";
            InitializeComponent();
            Activated += (sender, args) => senhaAtualPasswordBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (senhaAtualPasswordBox.Password.Trim().ToUpper() != SenhaAtual.Trim().ToUpper())
            {
                MensagemAlerta.Exibe("A Senha Atual não confere.", CorFundo.VERMELHO);
                senhaAtualPasswordBox.Focus();
                return;
            }
            var nova = novaSenhaPasswordBox.Password.Trim().ToUpper();
            if (string.IsNullOrEmpty(nova))
            {
                MensagemAlerta.Exibe("Informe a Nova Senha.", CorFundo.VERMELHO);
                novaSenhaPasswordBox.Focus();
                return;
            }
            if (nova != confirmacaoSenhaPasswordBox.Password.Trim().ToUpper())
            {
                MensagemAlerta.Exibe("A confirmação não confere com a Nova Senha.", CorFundo.VERMELHO);
                confirmacaoSenhaPasswordBox.Focus();
                return;
            }
            NovaSenha = new ValrazoCrypto(3637, 4515).Criptografa(nova);
            if (SelecaoSucesso != null)
                SelecaoSucesso(this, EventArgs.Empty);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
        }
    }
}
