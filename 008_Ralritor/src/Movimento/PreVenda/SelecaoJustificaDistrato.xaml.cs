using System;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.PreVenda
{
    /// <summary>
    /// Asks the justification of the distrato (cancellation of the contract) of a pre-sale; the caller records it
    /// and undoes the pre-sale on SelecaoSucesso.
    /// </summary>
    public partial class SelecaoJustificaDistrato
    {
        public RalritorEntidades Contexto;

        private ralritor_prevenda PreVendaAtual;

        public event EventHandler SelecaoSucesso;

        public SelecaoJustificaDistrato(ralritor_prevenda preVenda, RalritorEntidades contexto)
        {
            PreVendaAtual = preVenda;
            Contexto = contexto;

            InitializeComponent();
            DataContext = PreVendaAtual;
            justificativaTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Laranja);
                justificativaTextBox.Focus();
            }
            else if (MensagemAlerta.Pergunta("Posso fazer o DISTRATO da Pré-Venda Nº " + PreVendaAtual.codi_prevenda + " ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Botao2)
            {
                justificativaTextBox.Focus();
            }
            else
            {
                SelecaoSucesso?.Invoke(this, EventArgs.Empty);
                Close();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoJustificaDistrato_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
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
