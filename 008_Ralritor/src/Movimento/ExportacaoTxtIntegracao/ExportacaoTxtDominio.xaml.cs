/*
 * WPF window that collects a date range and exports an accounting integration text file into a
 * per-company folder under the configured common files folder. While active it dims its owner
 * window and restores it on deactivation. Esc cancels and F9 confirms through the same click
 * handlers. ExecutaAcao validates the input, builds the folder and file name, then runs
 * GeradorTxtIntegracao.ExecutaGeracaoDominio on a BackgroundWorker, passing progress text to the
 * owner's status and showing the outcome when the work ends.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ExportacaoTxtIntegracao
{
    public partial class ExportacaoTxtDominio
    {
        public ExportacaoTxtDominio()
        {
            InitializeComponent();
            // Both dates default to yesterday, so a single-day export needs no typing.
            dataInicialTextBox.Text = dataFinalTextBox.Text = DateTime.Today.AddDays(-1).ToShortDateString();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.3;
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            dataInicialTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // The handlers ignore their arguments, so passing nulls when they are called from
                // the keyboard is enough.
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmaButton_OnClick(null, null);
            }
        }

        public void ExecutaAcao()
        {
            var horaInicio = DateTime.Now;
            DateTime dataInicial, dataFinal;
            // A failed parse leaves the date at DateTime.MinValue, which the check below treats as
            // invalid input.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicial);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinal);

            // Rejects unparsed dates, reversed ranges and any start before 1 February 2019.
            if (dataInicial == DateTime.MinValue || dataFinal == DateTime.MinValue ||
                dataInicial > dataFinal || dataInicial < new DateTime(2019, 2, 1))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o período informado está inconsistente.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !",
                    CorFundo.Rosa);
                return;
            }

            // cria a subpasta da empresa em Contabil
            var nomeSubPasta = "";
            // The subfolder is named by the CNPJ as stored, or else by the state registration
            // reduced to digits. If the company has neither, the window closes, because no retry
            // on this screen can supply one.
            if (!string.IsNullOrEmpty(EmpresaRegistrada.nume_cnpj))
                nomeSubPasta = EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(EmpresaRegistrada.nume_inscricao_estadual))
                nomeSubPasta = TrataString.RemoveNaoNumeros(EmpresaRegistrada.nume_inscricao_estadual);
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                    ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.",
                    CorFundo.Rosa);
                Close();
                return;
            }

            var pastaPadrao = Path.Combine(PastaArquivosComunsValrazo, "Contabil");
            var pastaArquivoTxt = Path.Combine(pastaPadrao, nomeSubPasta);

            try
            {
                // Any failure creating either folder is reported with the full target path, and
                // the export does not start.
                if (!Directory.Exists(pastaPadrao))
                    Directory.CreateDirectory(pastaPadrao);

                if (!Directory.Exists(pastaArquivoTxt))
                    Directory.CreateDirectory(pastaArquivoTxt);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não consegui acessar a Pasta: \n" + pastaArquivoTxt,
                    CorFundo.Rosa);
                return;
            }

            // cria o nome do arquivo
            var nomeArquivoTxt = "";
            // When the receipts option is not checked, the name starts with the underscore below.
            if (recebtoContasButton.IsChecked.Value)
                nomeArquivoTxt = Settings.Default.nomeBanco.ToUpper() + "_RECEBTO";

            // The name uses the typed text, not the parsed dates, with "/" replaced by "-".
            // Example: bank "abc", receipts checked, 01/03/2019 to 05/03/2019 gives
            // ABC_RECEBTO_01-03-2019-a-05-03-2019.TXT. With equal dates it gives
            // ABC_RECEBTO_01-03-2019.TXT.
            nomeArquivoTxt += "_" + dataInicialTextBox.Text.Replace("/", "-") +
                              (dataFinalTextBox.Text == dataInicialTextBox.Text
                                  ? ""
                                  : "-a-" + dataFinalTextBox.Text.Replace("/", "-")) + ".TXT";

            var arquivoTxt = Path.Combine(pastaArquivoTxt, nomeArquivoTxt);

            // The static flag blocks a second export while one is still running, across all
            // instances of this window.
            if (GeradorTxtIntegracao.ProcessoEmAndamento)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", Já existe uma Geração da Contabilidade em andamento. Aguarde o término e tente novamente.",
                    CorFundo.Rosa);
                return;
            }

            var geradorTxt = new GeradorTxtIntegracao();

            // Cria tarefa paralela para gerar arquivo .txt
            var geracaoWorker = new BackgroundWorker { WorkerReportsProgress = true };
            geracaoWorker.DoWork += (o, args) =>
            {
                // The subscription is made on the worker thread. ReportProgress hands each task
                // description to ProgressChanged, which runs on the thread that started the
                // worker.
                geradorTxt.TarefaAtualModificada += (o, args) => geracaoWorker.ReportProgress(0, geradorTxt.TarefaAtual);
                var resultado = geradorTxt.ExecutaGeracaoDominio(arquivoTxt, dataInicial, dataFinal);
                if (resultado == "Sucesso")
                    args.Result = true;
                else
                {
                    // A captured exception takes precedence over the returned message. The flag is
                    // cleared here only on failure.
                    args.Result = geradorTxt.ErroOcorrido ?? (object)resultado;
                    GeradorTxtIntegracao.ProcessoEmAndamento = false;
                }
            };
            geracaoWorker.ProgressChanged += (o, args) =>
            {
                (Owner as Principal).StatusAtual = args.UserState.ToString();
            };
            geracaoWorker.RunWorkerCompleted += (o, args) =>
            {
                GerenciadorMemoria.LimpaLixo();
                (Owner as Principal).StatusAtual = "";

                var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                // The result type selects the message: a bool means success, a string is a message
                // from the generator, and anything else is treated as the exception.
                if (args.Result is bool)
                {
                    MensagemAlerta.Exibe(arquivoTxt + "\nGravado com sucesso em " + tempoDecorrido + ".",
                        CorFundo.Verde);
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result + "\n Tempo decorrido:" + tempoDecorrido, CorFundo.Rosa);
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Exportar lançamentos para Contabilidade.", null,
                        (Exception)args.Result);
                }
            };
            // The method returns at once, and the outcome is shown later by the completion
            // handler.
            geracaoWorker.RunWorkerAsync();
        }
    }
}
