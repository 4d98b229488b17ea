/*
 * Dialog that asks for a justification before a sale is cancelled. It binds to the given sale and
 * raises SelecaoSucesso only when the text has at least 15 characters and the user does not choose
 * the second button of the confirmation question.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoJustificaCancelamento
    {

        public RalritorEntidades Contexto;

        private ralritor_venda VendaAtual;

        public event EventHandler SelecaoSucesso;
        public SelecaoJustificaCancelamento(ralritor_venda venda, RalritorEntidades contexto)
        {
            // The sale and context are stored before InitializeComponent, and DataContext is set
            // after it, so XAML bindings resolve against the sale.
            VendaAtual = venda;
            Contexto = contexto;

            InitializeComponent();
            DataContext = VendaAtual;
            justificativaTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Checks run in order: an empty text gets its own message, then text under 15
            // characters (for example 10) gets the length message. Only after both pass is the
            // cancellation question asked.
            if (justificativaTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário preencher uma justificativa para o cancelamento.", CorFundo.Laranja);
                justificativaTextBox.Focus();
            }
            else if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Laranja);
                justificativaTextBox.Focus();
            }
            else if (MensagemAlerta.Pergunta("Posso CANCELAR a Venda e eventuais parcelas 'Em Aberto' ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Botao2)
            {
                justificativaTextBox.Focus();
            }
            else
            {
                // The event carries null sender and args and is raised before Close.
                SelecaoSucesso?.Invoke(null, null);
                Close();
            }
        }
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }


        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            // F9 acts as confirm only while confirmarButton is visible; Escape always routes to
            // cancel.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {

            // Same placement as the other dialogs: centred horizontally, with Top at 10% of the
            // primary screen height.
            var resolution = SystemParameters.PrimaryScreenWidth;
            var height = SystemParameters.PrimaryScreenHeight;
            Left = resolution / 2 - Width / 2;
            Top = height * 0.1;
        }
    }
}
