/*
 * A modal prompt that asks for an annotation text and accepts it only once it is at least 15
 * characters long. On success it raises SelecaoSucesso and closes. Escape cancels and F9 confirms
 * through the same click handlers the buttons use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Interop;

namespace Titanium.Cadastro.Relacionamentos
{
	/// <summary>
	/// Interaction logic for SelecaoAnotacaoRelacionamento.xaml
	/// </summary>
	public partial class SelecaoAnotacaoRelacionamento : Window
    {
        /// <summary>
        /// Raised with a null sender and null arguments, so subscribers get no data from the event
        /// itself and must read the text from this window.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public SelecaoAnotacaoRelacionamento()
        {
            InitializeComponent();
            // Focus is set in the constructor so the user can type as soon as the window appears.
            anotacaoTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The empty case is checked first so it gets its own message. For example, a
            // 10-character text skips this branch and gets the 15-character message instead.
            if (anotacaoTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher a Anotação.", CorFundo.VERMELHO);
                anotacaoTextBox.Focus();
            }
            else if (anotacaoTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Anotação deve possuir pelo menos 15 caracteres.", CorFundo.VERMELHO);
                anotacaoTextBox.Focus();
            }
            else
            {
                // The event is raised before Close, so handlers run while the text box still holds
                // the accepted annotation.
                SelecaoSucesso?.Invoke(null, null);
                Close();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fecha a janela com Escape e confirma com F9.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F9 are tested in two independent ifs rather than an else chain. Only one
            // of them can match a given key.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }
    }
}
