/*
 * Lets the user pick a month and year, then closes all sales and invoices up to that month's last
 * day by calling GerenciadorFechaMes on a BackgroundWorker. ExecutaAcao validates both combo boxes
 * and asks for confirmations. It refuses to start while the static
 * GerenciadorFechaMes.ProcessoEmAndamento flag is set, and clears that flag itself on failure.
 * Worker progress text goes to the owning Principal window's StatusAtual, and a successful run
 * shuts the application down. The owner is dimmed on load and restored on deactivation and at
 * start, so Owner must be set before the window is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Ambiente.FechaMes
{
    public partial class JanelaFechaMes
    {
        public JanelaFechaMes()
        {
            InitializeComponent();

            // Preselects by position: the twelfth month entry and the second year entry of the
            // lists defined in the XAML.
            mesComboBox.SelectedIndex = 11;
            anoComboBox.SelectedIndex = 1;
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void ExecutaAcao()
        {
            // Taken before any prompt, so the elapsed time reported on success also counts the
            // time spent answering the confirmation dialogs.
            var horaInicio = DateTime.Now;

            if (mesComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", O MÊS não foi selecionado corretamente.",
                    CorFundo.Vermelho, 0);
                mesComboBox.Focus();
            }
            else if (anoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", O ANO não foi selecionado corretamente.",
                    CorFundo.Vermelho, 0);
                anoComboBox.Focus();
            }
            else
            {
                // Both selected values go through int.Parse, so a non-numeric value throws
                // FormatException here.
                var mes = int.Parse(mesComboBox.SelectedValue.ToString());
                var ano = int.Parse(anoComboBox.SelectedValue.ToString());

                // Closing inside the current calendar year needs two separate confirmations; the
                // second button on either one cancels and returns focus to the year box.
                if (ano == DateTime.Today.Year)
                {
                    if (MensagemAlerta.Pergunta(
                            $"{UsuarioRegistrado.nome_usuario}, confirma fechamento no ANO atual ?",
                            corFundoJanela: CorFundo.Amarelo, botoes: BotoesVisiveis.SIM_NAO) ==
                        BotaoSelecao.Botao2)
                    {
                        anoComboBox.Focus();
                        return;
                    }

                    if (MensagemAlerta.Pergunta(
                            $"{UsuarioRegistrado.nome_usuario}, você tem mesmo certeza que quer fazer o fechamento no ANO atual ?",
                            corFundoJanela: CorFundo.Cinza, botoes: BotoesVisiveis.SIM_NAO) == BotaoSelecao.Botao2)
                    {
                        anoComboBox.Focus();
                        return;
                    }
                }

                // A month outside 1 to 12 throws here. The last day comes from DaysInMonth, so
                // month 4 gives day 30 and month 12 gives day 31; that date is both the cutoff
                // passed to the closing and the date shown in the prompts.
                var dataReferencia = new DateTime(ano, mes, 1);
                var dataFinalMes = new DateTime(ano, mes,
                    DateTime.DaysInMonth((dataReferencia).Year, (dataReferencia).Month));

                if (MensagemAlerta.Pergunta(
                        $"Confirma a Transferência da VENDAS e NFs emititidas até " +
                        $"{dataFinalMes.ToShortDateString()} para o Arquivo-Morto ?",
                        corFundoJanela: CorFundo.Cinza,
                        botoes: BotoesVisiveis.SIM_NAO) == BotaoSelecao.Botao2)
                {
                    anoComboBox.Focus();
                    return;
                }

                // Checked only after all confirmations have been answered.
                if (GerenciadorFechaMes.ProcessoEmAndamento)
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario +
                        ", Já existe um Fechamento sendo executado. Aguarde seu término e tente novamente.",
                        CorFundo.Amarelo, 0);
                    return;
                }

                Owner.Opacity = 1.0;
                Opacity = 0.5;

                var gerenciadorFechaMes = new GerenciadorFechaMes();

                // WorkerReportsProgress must be true, otherwise ReportProgress throws
                // InvalidOperationException.
                var geracaoWorker = new System.ComponentModel.BackgroundWorker {WorkerReportsProgress = true};

                geracaoWorker.DoWork += (o, args) =>
                {
                    // Subscribed inside DoWork, so the handler runs on the worker thread;
                    // ReportProgress hands the text to ProgressChanged, which updates the UI. The
                    // percentage is always 0; only the message is used.
                    gerenciadorFechaMes.TarefaAtualModificada += (o, args) =>
                    {
                        geracaoWorker.ReportProgress(0,
                            "Fechar até " + dataFinalMes.ToShortDateString() + " -> " +
                            gerenciadorFechaMes.TarefaAtual);
                    };

                    var resultado = gerenciadorFechaMes.ExecutaFechamentoMes(dataFinalMes, true);
                    if (resultado == "Sucesso")
                        args.Result = true;
                    else
                    {
                        // Any result other than "Sucesso" becomes ErroOcorrido when that is set,
                        // or else the returned text itself; the completion handler tells the two
                        // apart by type.
                        args.Result = (object)gerenciadorFechaMes.ErroOcorrido ?? resultado;
                        GerenciadorFechaMes.ProcessoEmAndamento = false;
                    }
                };

                geracaoWorker.ProgressChanged +=
                    (o, args) =>
                    {
                        (Owner as Principal).StatusAtual = args.UserState.ToString();
                    };

                geracaoWorker.RunWorkerCompleted +=
                    (o, args) =>
                    {
                        (Owner as Principal).StatusAtual = "";
                        // Error is tested first because reading Result after DoWork threw would
                        // rethrow the exception.
                        if (args.Error != null)
                        {
                            GerenciadorFechaMes.ProcessoEmAndamento = false;
                            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar o Fechamento.",
                                ex: args.Error);
                        }
                        else if (args.Result is bool)
                        {
                            var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Fechamento executado com " +
                                                 $"sucesso em {tempoDecorrido}.\n" +
                                                 $"Será necessário reiniciar o {NomeSistema} Titanium.",
                                CorFundo.Azul, 0);
                            Application.Current.Shutdown();
                        }
                        else if (args.Result is string)
                        {
                            MensagemAlerta.Exibe(
                                args.Result.ToString(), CorFundo.Amarelo, 0);
                        }
                        else
                        {
                            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar o Fechamento.",
                                ex: (Exception) args.Result);
                        }

                        // Runs for every outcome, after that outcome's message has been shown.
                        GerenciadorMemoria.LimpaLixo();
                        Close();
                    };

                geracaoWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Restores the owner's full opacity whenever this window loses activation, undoing the
        /// dimming done in OnLoaded.
        /// </summary>
        private void JanelaFechaMes_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1.0;
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        private void JanelaFechaMes_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the status line and hides the loading image each time the month box gets focus.
        /// </summary>
        private void mesComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            labelStatus.Content = "Indique o Mês e Ano para TRANSFERIR P/ ARQUIVO MORTO...";
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void JanelaFechaMes_OnLoaded(object sender, RoutedEventArgs e)
        {
            Owner.Opacity = 0.3;
            mesComboBox.Focus();
        }
    }
}
