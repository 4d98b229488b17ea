/*
 * Static front end for the alert dialog. Each entry point first closes any open status or alert
 * window, then shows a modal MensagemAlertaWindow. Pergunta and ConfirmaExclusao read the button
 * the window stored in BotaoRetorno once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using Titanium.Utilitarios;
using Brushes = System.Windows.Media.Brushes;

namespace Titanium.Controles
{
    public static class MensagemAlerta
    {
        /// <summary>
        /// Shared result slot: the window's button and key handlers write it, and Pergunta reads it
        /// after ShowDialog returns. Pergunta resets it to NENHUM before a dialog opens, so closing a
        /// window without a button or shortcut leaves NENHUM here.
        /// </summary>
        public static BotaoSelecao BotaoRetorno = BotaoSelecao.OK;

        public static void Exibe(String mensagem, CorFundo corFundo = CorFundo.CINZA, short tempoEspera = 0)
        {
            // Any exception raised while building or showing the window is swallowed, so the
            // caller carries on as if the message had been dismissed.
            try
            {   
                FechaJanelaMensagemAberta();

                var mensagemAlertaWindow = new MensagemAlertaWindow(mensagem, corFundo, BotoesVisiveis.OK, tempoEspera);
                mensagemAlertaWindow.ShowDialog();
            }
            catch(Exception ) {
            }

        }

        public static void ExibeTempoDecorrido(DateTime horaInicio)
        {
            FechaJanelaMensagemAberta();

            // Blue, OK only and no timeout; the text is "Executado em ", then the elapsed-time
            // text and a full stop.
            var mensagemAlertaWindow = new MensagemAlertaWindow("Executado em " + GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now) + ".", CorFundo.AZUL, BotoesVisiveis.OK, 0);
            mensagemAlertaWindow.ShowDialog();

        }

        public static BotaoSelecao Pergunta(String mensagem, CorFundo corFundoJanela = CorFundo.CINZA, BotoesVisiveis botoes = BotoesVisiveis.SIM_NAO, int tempoEspera = 0)
        {
            FechaJanelaMensagemAberta();

            BotaoRetorno = BotaoSelecao.NENHUM;
            var mensagemAlertaWindow = new MensagemAlertaWindow(mensagem, corFundoJanela, botoes, tempoEspera);
            mensagemAlertaWindow.ShowDialog();

            return BotaoRetorno;
        }

        public static bool ConfirmaExclusao(String mensagem)
        {
            FechaJanelaMensagemAberta();

            // Yields true only for SIM; NAO, a timeout or a close without a button all give false.
            // The text starts with the logged-in user's name, e.g. "<nome>, deseja
            // excluir\n<mensagem> ?".
            BotaoSelecao botao = Pergunta(Login.UsuarioRegistrado.nome_usuario + ", deseja excluir\n" + mensagem + " ?", CorFundo.ROXO, BotoesVisiveis.SIM_NAO);

            return botao == BotaoSelecao.SIM;
        }

        public static void FechaJanelaMensagemAberta()
        {
            // Closes at most one window of each type: the first one found in
            // Application.Current.Windows.
            Window janela = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is MensagemStatusWindow);
            if (janela != null) janela.Close();

            janela = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is MensagemAlertaWindow);
            if(janela != null) janela.Close();
        }
    }


}
