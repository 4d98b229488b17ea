/*
 * Collects a series, number range and justification for invalidating NF-e numbers, validates them,
 * and after a yes/no confirmation hands them to SelecaoTransmissaoNFe with AcaoNfe.INUTILIZAR,
 * shown modally. When that window closes, a Resultado containing "Sucesso" raises SelecaoSucesso;
 * this dialog then closes whatever happened. Its DataContext is the fiscal_nfe given to the
 * constructor.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;


namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoNotaFiscalInutilizacao
    {
        public RalritorEntidades Contexto;
        fiscal_nfe NotaFiscal;
        public SelecaoNotaFiscalInutilizacao(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            NotaFiscal = notaFiscal;
            Contexto = contexto;
            InitializeComponent();

            DataContext = NotaFiscal;

            numeroInicialTextBox.Focus();
        }

        public event EventHandler SelecaoSucesso;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoTransmissaoNFe selecaoInutilizacao = null;

            var intInicio = 0;
            var intFim = 0;
            var serie = "";

            serie = serieTextBox.Text;
            if (string.IsNullOrEmpty(serie))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar a Série da faixa para a inutilização.", CorFundo.Perigo);
                serieTextBox.Focus();
                return;
            }

            // A failed parse leaves 0. A non-numeric start fails intInicio < 1, and a non-numeric
            // end fails intInicio > intFim.
            int.TryParse(numeroInicialTextBox.Text, out intInicio);
            int.TryParse(numeroFinalTextBox.Text, out intFim);
            if (intInicio < 1 || intInicio > intFim)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Faixa de Numeração inválida.", CorFundo.Perigo);
                numeroInicialTextBox.Focus();
                return;
            }

            // The difference is checked, not the count: 1 to 1001 passes with 1001 numbers, while
            // 1 to 1002 is rejected.
            if (intFim - intInicio > 1000)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é permitido inutilizar no máximo 1.000 números por vez.", CorFundo.Perigo);
                numeroInicialTextBox.Focus();
                return;
            }

            // Length counts every character, spaces included.
            if (justificativaTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Perigo);
                justificativaTextBox.Focus();
                return;
            }
            if (MensagemAlerta.Pergunta("Confirma a inutilização da faixa de numeração informada?", CorFundo.Aviso, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
            {
                justificativaTextBox.Focus();
                return;
            }

            selecaoInutilizacao = new SelecaoTransmissaoNFe(null, Contexto, AcaoNfe.INUTILIZAR, justificativaTextBox.Text, intInicio, intFim, serie);

            selecaoInutilizacao.Owner = GetWindow(this);
            // Runs when the transmission window closes, before ShowDialog returns; the "Sucesso"
            // match is case-sensitive.
            selecaoInutilizacao.Closed += delegate
            {
                justificativaTextBox.IsEnabled = false;

                if (selecaoInutilizacao.Resultado.Contains("Sucesso"))
                    SelecaoSucesso?.Invoke(null, null);
            };

            // Any exception from the transmission window is shown to the user, and this window
            // closes whatever the outcome.
            try
            {
                selecaoInutilizacao.ShowDialog();
            }
            catch (Exception ex)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível inutilizar a faixa de numeração: " + ex.Message, CorFundo.Perigo);
            }
            
            // Reached after success, failure or a caught exception alike.
            Close();
        }

        /// <summary>
        /// Closes this pesquisa composta, nothing is selected
        /// </summary>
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
            // Not an else-if, but Escape and F9 cannot both match one key. F9 only confirms while
            // the confirm button is visible.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            // alturaInicial holds the screen width and larguraInicial the height. On a 1920×1080
            // screen with a 600-wide window, Left is 960 − 300 = 660 and Top is 108.
            var alturaInicial = SystemParameters.PrimaryScreenWidth;
            var larguraInicial = SystemParameters.PrimaryScreenHeight;
            Left = alturaInicial / 2 - Width / 2;
            Top = larguraInicial * 0.1;
        }
    }
}
