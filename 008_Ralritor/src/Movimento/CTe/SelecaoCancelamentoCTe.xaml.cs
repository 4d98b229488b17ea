/*
 * Asks for a justification and then starts cancelling a CT-e. The constructor binds the record and
 * locks the form unless its situ_cte is "TRANSMITIDO". Confirming checks the text, asks the user
 * to confirm, saves the shared context and hands off to SelecaoTransmissaoCTe with
 * AcaoCTe.CANCELAR, closing once that dialog returns or throws.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.CTe
{
    /// <summary>
    /// Lógica interna para SelecaoCancelamentoCTe.xaml
    /// </summary>
    public partial class SelecaoCancelamentoCTe
    {
        /// <summary>
        /// SaveChanges on this context commits every change it tracks, not only edits made in this
        /// window.
        /// </summary>
        public RalritorEntidades Contexto;

        private fiscal_cte CTe;

        public event EventHandler SelecaoSucesso;
        
        public SelecaoCancelamentoCTe(fiscal_cte cte, RalritorEntidades contexto)
        {
            CTe = cte;
            Contexto = contexto;
            InitializeComponent();

            // Bindings edit the record itself, so closing through the cancel button leaves any
            // such edits pending in the context, unsaved here.
            DataContext = CTe;

            // Only the exact string "TRANSMITIDO" allows cancelling; otherwise the confirm button
            // is hidden, which also disables F9, and every TextBox becomes read-only.
            if (cte.situ_cte != "TRANSMITIDO")
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (TextBox textBox in Titanium.Utilitarios.TreeHelper.FindChildren<TextBox>(this))
                    textBox.defineEditavel(false);
            }

            justificativaTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (justificativaTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher uma justificativa para o cancelamento.");
                justificativaTextBox.Focus();
                return;
            }

            // Text is not trimmed, so spaces count toward the 15-character minimum.
            if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.");
                justificativaTextBox.Focus();
                return;
            }

            // BotaoSelecao.Segundo is taken as the refusal, and nothing is saved.
            if (MensagemAlerta.Pergunta("Confirma o cancelamento da CT-e selecionado?") == BotaoSelecao.Segundo)
            {
                justificativaTextBox.Focus();
                return;
            }

            Contexto.SaveChanges();

            SelecaoTransmissaoCTe altentica = new SelecaoTransmissaoCTe(CTe, Contexto, AcaoCTe.CANCELAR, justificativaTextBox.Text);
            altentica.Owner = GetWindow(this);
            
            try
            {
                altentica.ShowDialog();
            }
            catch (Exception)
            {
                // Every exception from the dialog is caught; a message appears only when Resultado
                // is set, otherwise the window closes silently.
                if (altentica.Resultado != null)
                    MensagemAlerta.Exibe("Não foi possível efetuar o Cancelamento do CT-e.\nMotivo:" + altentica.Resultado);
            }

            Close();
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
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double lArgura = System.Windows.SystemParameters.PrimaryScreenWidth;
            double lAltura = System.Windows.SystemParameters.PrimaryScreenHeight;
            
            // Centres horizontally on the primary screen, with the top at 10% of its height: a
            // 1920x1080 screen and a Width of 600 give Left 660 and Top 108.
            Left = lArgura / 2 - this.Width / 2;
            Top = lAltura * 0.10;
        }
    }
}
