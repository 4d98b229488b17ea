/*
 * Runs an NCM table update on a background worker and reports the outcome. ExecutaAcao reads a
 * static in-progress flag on GerenciadorNcm before starting. The worker's DoWork calls AtualizaNcm
 * and turns its returned text into a result value, ProgressChanged forwards TarefaAtual text to
 * the label and the owner's status, and RunWorkerCompleted clears the flag, picks a message by
 * result type, frees memory and closes the window. Enter and the confirm button both start the
 * update, while Escape and the close button close the window.
 */
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Ncm
{
    /// <summary>
    /// Lógica interna para JanelaAtualizaNcm.xaml
    /// </summary>
    public partial class JanelaAtualizaNcm
    {
        public JanelaAtualizaNcm()
        {
            InitializeComponent();
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void ExecutaAcao()
        {
            // The spinner and status text are set before the in-progress check, so they also
            // appear when a second update is refused.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            labelStatus.Content = "Carregando a Tabela Oficial de NCM...";

            if (GerenciadorNcm.AtualizacaoNcmEmAndamento)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Já existe uma Atualização em andamento. Aguarde seu término e tente novamente.", Titanium.Controles.CorFundo.Vermelha);
            }
            else
            {
                DateTime horaInicio = DateTime.Now;

                GerenciadorNcm atualizadorNcm = new GerenciadorNcm();

                BackgroundWorker atualizacaoWorker = new BackgroundWorker();
                atualizacaoWorker.WorkerReportsProgress = true;
                atualizacaoWorker.DoWork += delegate (object o, DoWorkEventArgs args)
                    {
                        // This handler runs on the worker thread. ReportProgress carries
                        // TarefaAtual to ProgressChanged, which is where the label and owner
                        // status are updated.
                        atualizadorNcm.TarefaAtualModificada += delegate
                        {
                            atualizacaoWorker.ReportProgress(0, atualizadorNcm.TarefaAtual);
                        };
                        string resultado = atualizadorNcm.AtualizaNcm();

                        // Only the exact text "Sucesso" counts as success and becomes a bool
                        // result. Any other text yields the recorded ErroOcorrido if set,
                        // otherwise the text itself.
                        if (resultado == "Sucesso") args.Result = true;
                        else
                        {
                            args.Result = atualizadorNcm.ErroOcorrido != null ? atualizadorNcm.ErroOcorrido : resultado;

                            GerenciadorNcm.AtualizacaoNcmEmAndamento = false;
                        }
                    };
                atualizacaoWorker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
                {
                    (Owner as Principal).StatusAtual = args.UserState.ToString();
                    labelStatus.Content = args.UserState.ToString();
                };
                atualizacaoWorker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
                {
                    (Owner as Principal).StatusAtual = "";

                    // The flag is cleared on every completion path, whether the update succeeded,
                    // failed or threw.
                    GerenciadorNcm.AtualizacaoNcmEmAndamento = false;
                    // args.Error holds an exception thrown out of DoWork. The branches below
                    // dispatch on the type of args.Result: bool means success, string is a failure
                    // message, and anything else is treated as the ErroOcorrido exception.
                    if (args.Error != null)
                    {
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao atualizar a Tabela de NCM.", null, args.Error);
                    }
                    else if (args.Result is bool)
                    {
                        string resultado = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        Titanium.Controles.MensagemAlerta.Exibe("Atualização concluída com sucesso em " + resultado + ".\nNCM Adicionados:" + atualizadorNcm.ResultadoAtualizacao, Titanium.Controles.CorFundo.Verde);
                    }
                    else if (args.Result is string)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe(
                            args.Result.ToString(),
                            Titanium.Controles.CorFundo.Vermelha);
                    }
                    else
                    {
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao atualizar a Tabela de NCM.", null, (Exception)args.Result);
                    }
                    GerenciadorMemoria.LimpaLixo();

                    Close();
                };

                // Returns immediately; all feedback arrives through the handlers above.
                atualizacaoWorker.RunWorkerAsync();
            }
        }

        private void AtualizacoTabelaNmc_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled keeps Escape and Enter from reaching other controls in
                // the window.
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                ExecutaAcao();
            }
        }

        private void AtualizacoTabelaNmc_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        private void AtualizacoTabelaNmc_Activated(object sender, EventArgs e)
        {
            // Dims the owner while this window is active, and focuses the confirm button so Enter
            // or Space starts the update.
            Owner.Opacity = 0.3;
            confirmarButton.Focus();
        }
    }
}
