/*
 * Lets the user cancel a transmitted MDF-e by entering a justification and passing it to the
 * transmission dialog with the cancel action. The caller supplies both the manifest and the Entity
 * Framework context. This window saves that context and then hands it on, so both windows work on
 * the same pending changes. The constructor decides whether the manifest can be edited from
 * situ_mdfe, and the F9 shortcut respects that by checking the confirm button's visibility before
 * calling the click handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Entity;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoCancelamentoMDFe : Window
    {
        public RalritorEntidades Contexto;
        private fiscal_mdfe MDFe;
        public event EventHandler SelecaoSucesso;



        public SelecaoCancelamentoMDFe(fiscal_mdfe mdfe, RalritorEntidades contexto)
        {
            this.MDFe = mdfe;
            this.Contexto = contexto;
            this.InitializeComponent();
            this.DataContext = this.MDFe;

            // Only a manifest in the TRANSMITIDO state can be cancelled; any other state leaves
            // the window read-only, with no confirm button.
            if (mdfe.situ_mdfe != "TRANSMITIDO")
            {
                this.confirmarButton.Visibility = Visibility.Hidden;
                foreach (var caixaTexto in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    caixaTexto.defineEditavel(false);
            }

            this.justificativaTextBox.Focus();
        }
        
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {                     
            if (justificativaTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher uma justificativa para o cancelamento.", CorFundo.Vermelho, 0);
                justificativaTextBox.Focus();
                return;
            }

            // This check runs after the empty check, so empty text gets its own message and only 1
            // to 14 characters reach this one.
            if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Vermelho, 0);
                justificativaTextBox.Focus();
                return;
            }


            if (MensagemAlerta.Pergunta("Confirma o cancelamento da MDF-e selecionado?", CorFundo.Verde) == BotaoSelecao.Nao)
            {
                justificativaTextBox.Focus();
                return;
            }

            // Commits pending changes in the shared context before the transmission dialog works
            // with it.
            Contexto.SaveChanges();

			// The window closes whether the transmission dialog returns normally or throws.
			try {
				new SelecaoTransmissaoMDFe(MDFe, Contexto, AcaoMDFe.CANCELAR, justificativaTextBox.Text, 0, 0, "") {
                    Owner = Window.GetWindow(this)
                }.ShowDialog();
			}
			catch (Exception) { 
			}

            this.Close();        
        }
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region Eventos 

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
                if (this.confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double x = SystemParameters.PrimaryScreenWidth;
            double y = SystemParameters.PrimaryScreenHeight;

            // Centers the window horizontally and places its top at 10% of screen height: on a
            // 1920x1080 screen with a 600-wide window, Left is 660 and Top is 108.
            this.Left = (x / 2.0) - (this.Width / 2.0);
            this.Top = (y / 100.0) * 10.0;
        }

        #endregion
    }
}
