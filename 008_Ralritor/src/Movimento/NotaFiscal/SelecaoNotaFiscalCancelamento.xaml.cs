/*
 * Collects a justification for cancelling one fiscal note and hands it to SelecaoTransmissaoNFe
 * with AcaoNfe.CANCELAR. Cancelling is offered only for notes in "TRANSMITIDA" state or to the
 * "SUPORTE" login; otherwise the confirm button is hidden and text boxes are locked. Confirming
 * checks the justification length and asks for confirmation. It then opens the transmission dialog
 * modally, raises SelecaoSucesso when the dialog's result contains "Sucesso", and closes this
 * window.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;


namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoNotaFiscalCancelamento
    {
        public RalritorEntidades Contexto;
        private fiscal_nfe NotaFiscal;
        /// <summary>
        /// Raised with null sender and null arguments, and only from the transmission dialog's
        /// Closed handler.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public SelecaoNotaFiscalCancelamento(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            NotaFiscal = notaFiscal;
            Contexto = contexto;

            InitializeComponent();
            DataContext = NotaFiscal;

            // Any other state locks the form unless the logged user is "SUPORTE", who can confirm
            // in every state.
            if (notaFiscal.situ_nfe != "TRANSMITIDA" && UsuarioRegistrado.logi_usuario != "SUPORTE")
            {
                confirmarButton.Visibility = Visibility.Collapsed;

                foreach (TextBox box in TreeHelper.FindChildren<TextBox>(this)) box.defineEditavel(false);
            }

            this.justificativaTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (justificativaTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário preencher uma justificativa para o cancelamento.", CorFundo.Erro);
                justificativaTextBox.Focus();
                return;
            }

            // A justification of 1 to 14 characters gets its own message. Text of 15 characters or
            // more goes on to the confirmation question.
            if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Erro);
                justificativaTextBox.Focus();
                return;
            }

            // Answering with the second button returns focus to the text box without transmitting.
            if (MensagemAlerta.Pergunta("Confirma o cancelamento da Nota Fiscal selecionada?", CorFundo.Alerta, BotoesVisiveis.Sim_Nao) ==
                BotaoSelecao.Botao_2)
            {
                justificativaTextBox.Focus();
                return;
            }

            var selecaoGeracaoXml = new SelecaoTransmissaoNFe(NotaFiscal, Contexto, AcaoNfe.CANCELAR, justificativaTextBox.Text, 0, 0,
                "", false, TipoManifestacaoNFe.Ciencia, null);

            selecaoGeracaoXml.Owner = GetWindow(this);
            // The handler is attached before ShowDialog, so it runs when the modal dialog closes.
            // It disables the text box whatever the outcome.
            selecaoGeracaoXml.Closed += (origem, argumentos) =>
            {
                justificativaTextBox.IsEnabled = false;

                if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                    this.SelecaoSucesso?.Invoke(null, null);
            };

            // Any exception from the transmission dialog is shown to the user, and this window still
            // closes below.
            try
            {
                selecaoGeracaoXml.ShowDialog();
            }
            catch (Exception exception)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ocorreu um erro ao processar o cancelamento: " + exception.Message, CorFundo.Erro);
            }

            // Reached after success, failure or a caught exception, so the window never stays open
            // after a confirm attempt.
            this.Close();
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

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the button is visible, so locked notes cannot be
                // cancelled through the keyboard either.
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double screenWidth = SystemParameters.PrimaryScreenWidth;
            double screenHeight = SystemParameters.PrimaryScreenHeight;

            // Centres the window horizontally on the primary screen and places it 10% down from
            // the top.
            Left = (screenWidth / 2) - (Width / 2);
            Top = screenHeight * 0.1;
        }
    }
}
