/*
 * Modal message window whose colour, size limits and visible buttons are set in the constructor
 * from a CorFundo and a BotoesVisiveis layout. The user picks a button by clicking it, by its
 * letter key or with Escape. Each of these paths writes a BotaoSelecao into
 * MensagemAlerta.BotaoRetorno and closes the window, and MensagemAlerta reads that value after
 * ShowDialog returns. An optional one-shot timer closes the window after tempoEspera seconds and
 * leaves NENHUM as the result. BotaoPadrao, set per layout, decides what Escape reports.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using Titanium.Utilitarios;
using System.Timers;
using SystemForms = System.Windows.Forms;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for MensagemAlertaWindow.xaml
    /// </summary>
    public partial class MensagemAlertaWindow : Window
    {
        /// <summary>
        /// Static, so it holds the text of the most recently constructed window, not of each open
        /// one.
        /// </summary>
        public static string TextoMensagem;

        /// <summary>
        /// Static and set only by the layout switch, so with the NENHUM layout it keeps the value
        /// left by an earlier window.
        /// </summary>
        public static BotaoSelecao BotaoPadrao = BotaoSelecao.OK;


        public MensagemAlertaWindow(string textoMensagem, CorFundo corFundoJanela, BotoesVisiveis botoes = BotoesVisiveis.OK, int tempoEspera = 0, DateTime horaInicio = default(DateTime))
        {
            InitializeComponent();

            TextoMensagem = textoMensagem;
            // Keeps the scroll area 200 pixels shorter than the virtual screen and lets the panel
            // be 30 pixels taller than that. For example, a 1080-pixel virtual screen gives 880
            // for the scroll area and 910 for the panel.
            scrollMensagem.MaxHeight = SystemForms.SystemInformation.VirtualScreen.Height - 200;
            PainelMensagem.MaxHeight = scrollMensagem.MaxHeight + 30;

            // Clears any application-wide cursor override, so the default pointer shows over the
            // dialog.
            Mouse.OverrideCursor = null;

            // ToUpper makes the match case-insensitive; messages containing this phrase get
            // minimum heights for the panel, the scroll area and the text box.
            if (textoMensagem.ToUpper().Contains("CONFIRMA A DATA DIGITADA"))
            {
                PainelMensagem.MinHeight = 80;
                scrollMensagem.MinHeight = 90;
                textoAlertaTextBox.MinHeight = 35;
            }

            // Messages under 300 characters are capped at 550 pixels wide; longer ones are not
            // capped here.
            if (textoMensagem.Length < 300)
            {
                PainelMensagem.MaxWidth = 550;
            }

            // NENHUM is kept only when a timer will close the window; otherwise the OK button is
            // shown.
            if (botoes == BotoesVisiveis.NENHUM && tempoEspera == 0) botoes = BotoesVisiveis.OK;

            // Black text is the default; only the BORDO background switches it to yellow.
            textoAlertaTextBox.CorDeFrente = Brushes.Black;

            // Each colour maps to a gradient brush from the window resources; TRANSPARENTE leaves
            // the panel background as it was.
            switch (corFundoJanela)
            {
                case CorFundo.AMARELO:
                    this.PainelMensagem.Background = Resources["FundoAmarelo"] as LinearGradientBrush;
                    break;
                case CorFundo.AZUL:
                    this.PainelMensagem.Background = Resources["FundoAzul"] as LinearGradientBrush;
                    break;
                case CorFundo.BORDO:
                    this.PainelMensagem.Background = Resources["FundoBordo"] as LinearGradientBrush;
                    textoAlertaTextBox.CorDeFrente = Brushes.Yellow;
                    break;
                case CorFundo.ROXO:
                    this.PainelMensagem.Background = Resources["FundoVioleta"] as LinearGradientBrush;
                    break;
                case CorFundo.VERDE:
                    this.PainelMensagem.Background = Resources["FundoVerde"] as LinearGradientBrush;
                    break;
                case CorFundo.VERDECLARO:
                    this.PainelMensagem.Background = Resources["FundoVerdeClaro"] as LinearGradientBrush;
                    break;
                case CorFundo.CINZA:
                    this.PainelMensagem.Background = Resources["FundoCinza"] as LinearGradientBrush;
                    break;
                case CorFundo.CINZACLARO:
                    this.PainelMensagem.Background = Resources["FundoCinzaClaro"] as LinearGradientBrush;
                    break;
                case CorFundo.LARANJA:
                    this.PainelMensagem.Background = Resources["FundoLaranja"] as LinearGradientBrush;
                    break;
                case CorFundo.VERMELHO:
                    this.PainelMensagem.Background = Resources["FundoVermelho"] as LinearGradientBrush;
                    break;
                case CorFundo.TRANSPARENTE:
                    break;
            }

            // Esconde todos os botoes
            okButton.Visibility = Visibility.Hidden;
            simButton.Visibility = Visibility.Hidden;
            naoButton.Visibility = Visibility.Hidden;
            continuarButton.Visibility = Visibility.Hidden;
            cancelarButton.Visibility = Visibility.Hidden;
            visualizarButton.Visibility = Visibility.Hidden;
            imprimirButton.Visibility = Visibility.Hidden;

            // With every button hidden, each layout shows its own buttons, records the default
            // button for Escape and focuses it.
            switch (botoes)
            {
                case BotoesVisiveis.NENHUM:
                    break;

                case BotoesVisiveis.OK:
                    okButton.Visibility = Visibility.Visible;
                    BotaoPadrao = BotaoSelecao.OK; okButton.Focus();
                    break;

                case BotoesVisiveis.SIM_NAO:
                    simButton.Visibility = Visibility.Visible;
                    naoButton.Visibility = Visibility.Visible;
                    BotaoPadrao = BotaoSelecao.SIM; simButton.Focus();
                    break;

                case BotoesVisiveis.CONTINUAR_CANCELAR:
                    continuarButton.Visibility = Visibility.Visible;
                    cancelarButton.Visibility = Visibility.Visible;
                    BotaoPadrao = BotaoSelecao.CONTINUAR; continuarButton.Focus();
                    break;

                case BotoesVisiveis.VISUALIZAR_IMPRIMIR:
                    visualizarButton.Visibility = imprimirButton.Visibility = Visibility.Visible;
                    BotaoPadrao = BotaoSelecao.VISUALIZAR; visualizarButton.Focus();
                    break;

                case BotoesVisiveis.VISUALIZAR_IMPRIMIR_SAIR:
                    // This layout reuses the cancel button retitled "_Sair", so choosing it
                    // returns CANCELAR.
                    visualizarButton.Visibility = imprimirButton.Visibility = cancelarButton.Visibility = Visibility.Visible;
                    cancelarButton.Titulo = "_Sair";
                    BotaoPadrao = BotaoSelecao.VISUALIZAR; visualizarButton.Focus();
                    break;
            }

            textoAlertaTextBox.Text = textoMensagem;

            if (tempoEspera > 0)
            {
                // AutoReset false makes Elapsed fire once; for example, tempoEspera 5 gives 5000
                // ms. Stopping the timer on Closed keeps it from acting after the user has already
                // closed the window.
                var t = new Timer { Interval = tempoEspera * 1000, AutoReset = false };
                t.Elapsed += t_Elapsed;
                Closed += (s, a) => t.Stop();
                t.Start();
            }
        }

        /// <summary>
        /// Runs on a pool thread, so it hops to the UI thread. The IsVisible check skips a window
        /// that is already closed, and NENHUM tells the caller the dialog timed out.
        /// </summary>
        private void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (!IsVisible) return;
                MensagemAlerta.BotaoRetorno = BotaoSelecao.NENHUM;
                Close();
            }));
        }
     
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Has an effect only in the OK layout, because WPF does not focus a hidden element.
            okButton.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handling the preview event lets the shortcut keys act before the focused control
            // sees them. Once a key closes the window, setting e.Handled stops it from going any
            // further.
            bool fecha = false;

            //-Se apertou o ESC
            if (e.Key == Key.Escape)
            {
                // Escape turns the default button into its dismiss answer: OK stays OK, SIM gives
                // NAO and CONTINUAR gives CANCELAR. With VISUALIZAR as the default, the result is
                // left as it was, so through Pergunta it stays NENHUM. Escape closes the window in
                // every layout.
                if (BotaoPadrao == BotaoSelecao.OK) MensagemAlerta.BotaoRetorno = BotaoSelecao.OK;
                else if (BotaoPadrao == BotaoSelecao.SIM) MensagemAlerta.BotaoRetorno = BotaoSelecao.NAO;
                else if (BotaoPadrao == BotaoSelecao.CONTINUAR) MensagemAlerta.BotaoRetorno = BotaoSelecao.CANCELAR;
                fecha = true;
            }

            if (e.Key == Key.O && okButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.OK;
                fecha = true;
            }

            if (e.Key == Key.A && cancelarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.CANCELAR;
                fecha = true;
            }

            if (e.Key == Key.C && continuarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.CONTINUAR;
                fecha = true;
            }

            if (e.Key == Key.S && simButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.SIM;
                fecha = true;
            }

            if (e.Key == Key.N && naoButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.NAO;
                fecha = true;
            }

            if (e.Key == Key.V && visualizarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.VISUALIZAR;
                fecha = true;
            }

            if (e.Key == Key.I && imprimirButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.BotaoRetorno = BotaoSelecao.IMPRIMIR;
                fecha = true;
            }
            
            if (fecha)
            {
                e.Handled = true;
                Close();
            }
        }
        
        /// <summary>
        /// Each click handler writes its button to the shared result before closing, because Close
        /// ends ShowDialog and the caller reads the result right after.
        /// </summary>
        private void okButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.OK;
            Close();

        }
        private void simButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.SIM;
            Close();
        }

        private void naoButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.NAO;
            Close();
        }

        private void continuarButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.CONTINUAR;
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.CANCELAR;
            Close();
        }

        private void visualizarButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.VISUALIZAR;
            Close();
        }
        
        private void imprimirButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.BotaoRetorno = BotaoSelecao.IMPRIMIR;
            Close();
        }

        private void Button_OnGotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void OkButton_OnLostFocus(object sender, RoutedEventArgs e)
        {
        }



    }
}
