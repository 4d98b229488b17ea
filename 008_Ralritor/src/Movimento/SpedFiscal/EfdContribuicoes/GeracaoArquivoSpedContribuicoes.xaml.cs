/*
 * Collects a period and options for generating the EFD Contribuições file, checks the company
 * setup and output folder, builds the target path and runs the generator on a BackgroundWorker.
 * The month and year combos and the start-date box are alternatives. A valid typed date hides the
 * combos, and ExecutaAcao reads the combos' visibility to choose between a whole-month range and a
 * single day. An NF number, when given, overrides the file name once more. The generator's task
 * text flows to the owner's status bar, and the result is shown as a green, yellow or exception
 * message when the worker completes.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.SpedFiscal.EfdContribuicoes
{
    /// <summary>
    ///     Janela para geração do Arquivo .TXT - Sped Fiscal -
    /// </summary>
    public partial class JanelaEfdContribuicoes
    {
        public JanelaEfdContribuicoes()
        {
            InitializeComponent();
            // Selects the previous month. In March, Month is 3, giving index 1, which is February
            // under the mapping in the note. In January the index is -1, which leaves no month
            // selected, so ExecutaAcao stops at its "MÊS" alert until one is picked.
            mesComboBox.SelectedIndex = DateTime.Today.Month - 2; //Janeiro Representa o Index 0;
            anoComboBox.SelectedIndex = 0;
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Undoes the dimming applied in the Activated handler, so the owner goes back to full
        /// opacity whenever focus leaves this window.
        /// </summary>
        private void GeracaoArquivoSpedContribuicoes_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void gerarArquivoPVAButton_OnClick(object sender, RoutedEventArgs e)
        {
            // ExecutaAcao returns as soon as the worker starts or a check fails, so the window
            // closes while generation is still running and does not wait for it.
            ExecutaAcao("PVA");
            Close();
        }

        private void geraArquivoExcelButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao("EXCEL");
            Close();
        }

        private void GeracaoArquivoSpedContribuicoes_Activated(object sender, EventArgs e)
        {
            // Dims the owner while this window is active, and reset to 1 on deactivation. Owner
            // must be set before the window is shown, or this line fails.
            Owner.Opacity = 0.3;
            mesComboBox.Focus();
        }

        private void mesComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Returns the label and the loading image to their idle state each time the month
            // combo gets focus.
            labelStatus.Content = "Indique as condições para geração do Sped Contribuições...";
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void dataInicialTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var dia = new DateTime();
            // A failed parse leaves dia at default(DateTime), which equals DateTime.MinValue, so
            // the check below separates a valid date from text that is blank or not a date.
            DateTime.TryParse(dataInicialTextBox.Text, out dia);


            if (dia != DateTime.MinValue)
            {
                // Hiding the combos is the signal ExecutaAcao reads to treat the typed date as a
                // single-day period instead of a month.
                mesComboBox.Visibility = Visibility.Hidden;
                anoComboBox.Visibility = Visibility.Hidden;
                gerarArquivoPVAButton.Focus();
            }
            else
            {
                mesComboBox.Visibility = Visibility.Visible;
                anoComboBox.Visibility = Visibility.Visible;
                mesComboBox.Focus();
            }
        }

        public void ExecutaAcao(string tipoArquivoGerar)
        {
            // The context is created once per call and captured by the worker, so the generator
            // runs all its queries on the background thread.
            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // Captured here so the completion message can report how long the whole run took,
            // including the checks.
            var horaInicio = DateTime.Now;

            if (mesComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O MÊS não foi selecionado corretamente.");
                mesComboBox.Focus();
                return;
            }

            if (anoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ANO não foi selecionado corretamente.");
                anoComboBox.Focus();
                return;
            }

            var numeroNF = 0;
            // Text that is blank or not a number leaves numeroNF at 0, which means no single-NF
            // file below.
            int.TryParse(numeroNFTextBox.Text, out numeroNF);
            
            
            var mes = int.Parse(mesComboBox.SelectedValue.ToString());
            var ano = int.Parse(anoComboBox.SelectedValue.ToString());

            // Generation needs an emissor record for the logged-in company. Without one the user
            // is told and nothing is written.
            if (!contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", Para gerar o arquivo do Sped Fiscal, a empresa " +
                                     Login.EmpresaRegistrada.nome_razao_social + " deve estar cadastrada como emissora NFe / Sped.");
                return;
            }

            var pastaValrazo = Path.Combine(Login.PastaArquivosComunsValrazo, "Efd");

            if (string.IsNullOrEmpty(pastaValrazo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a Pasta p/ Gravação de Arquivos Comuns Veltrio ainda não foi definida !",
                                     CorFundo.Amarelo, 0);
                return;
            }

            // The Any check above guarantees First finds a record here.
            var emissor = contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            // The first registered accountant is used. When the table is empty the result is null
            // and the run stops below.
            var contabilista = contexto.fiscal_contabilista.Any()
                ? contexto.fiscal_contabilista.FirstOrDefault()
                : null;

            if (contabilista == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", Falta cadastrar o Contabilista responsável pelas informações do Sped Fiscal !",
                                     CorFundo.Amarelo, 0);
                return;
            }

            var cnpj = emissor.sistema_empresa.nume_cnpj;
            // Strips accents and swaps every character that cannot appear in a file name for "_".
            // For example, "A/B Ltda" becomes "A_B Ltda".
            var nomeEmpresa = string.Join("_", TrataString.RemoveAcentos(Login.EmpresaRegistrada.nome_razao_social).Split(Path.GetInvalidFileNameChars()));
            // 1 marks a rectifying file and 0 an original one. The same value picks the name
            // prefix and is passed to the generator.
            var tipoArquivo = arquivoRetificacao.IsChecked.Value ? 1 : 0;

            // Output goes in a subfolder named after the company CNPJ, inside the common "Efd"
            // folder.
            var pastaSped = Path.Combine(pastaValrazo, cnpj);

            try
            {
                // Any failure to create either folder shows the path and aborts before the
                // generator starts.
                if (!Directory.Exists(pastaValrazo))
                    Directory.CreateDirectory(pastaValrazo);
                if (!Directory.Exists(pastaSped))
                    Directory.CreateDirectory(pastaSped);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não consegui acessar a Pasta: \n" + pastaSped,
                                     CorFundo.Amarelo, 0);
                return;
            }

            var gerarSemMovimento = arquivoSemMovimento.IsChecked.Value;

            // Default monthly name, built from the first three letters of the month text in upper
            // case and the year text. A month shown as "Março" gives "MAR", so the month text
            // needs at least three characters.
            var nomeArquivo = "Sped_EFD_Contribuicoes_" +
                              (tipoArquivo == 1 ? "Retificador_" : "Original_") +
                              mesComboBox.Text.Substring(0, 3).ToUpper() + "_" + anoComboBox.Text + "-" + nomeEmpresa +
                              (tipoArquivoGerar == "EXCEL" ? ".XLS" : ".TXT");

            var arquivoTxt = Path.Combine(pastaSped, nomeArquivo);

            // If the text is not a valid date, dataInicioEfd stays at DateTime.MinValue. The month
            // branch below then replaces it whenever the combos are visible.
            var dataInicioEfd = new DateTime();
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicioEfd);

            var dataFinalEfd = dataInicioEfd;

            // Visible combos mean no valid start date was typed, so the whole month is used. For
            // month 4 the range runs from day 1 to day 30, and DaysInMonth handles February in
            // leap years.
            if (mesComboBox.Visibility == Visibility.Visible)
            {
                dataInicioEfd = new DateTime(ano, mes, 1);
                dataFinalEfd = new DateTime(ano, mes, DateTime.DaysInMonth(dataInicioEfd.Year, dataInicioEfd.Month));
            }

            // Equal dates occur only in the typed-date case, because a month range always spans at
            // least 28 days. Such a file is named after the day, for example
            // "Sped_EFD_Contrib_Parcial-5-3-<year>-<empresa>.TXT".
            if (dataInicioEfd == dataFinalEfd)
            {
                nomeArquivo = "Sped_EFD_Contrib_Parcial-" + dataInicioEfd.Day + "-" + dataInicioEfd.Month + "-" +
                              dataInicioEfd.Year + "-" + nomeEmpresa +
                              (tipoArquivoGerar == "EXCEL" ? ".XLS" : ".TXT");
                arquivoTxt = Path.Combine(pastaSped, nomeArquivo);
            }

            // A positive NF number replaces any name chosen above, and this name does not include
            // the company.
            if (numeroNF > 0)
            {
                nomeArquivo = "Sped_EFD_Contrib_Parcial-NF-" + numeroNF + (tipoArquivoGerar == "EXCEL" ? ".XLS" : ".TXT");
                arquivoTxt = Path.Combine(pastaSped, nomeArquivo);
            }

            // Only the length is checked. A rectifying file needs at least 41 characters in the
            // earlier receipt box, and an original file ignores the box.
            if (tipoArquivo == 1 && numeroReciboAnteriorTextBox.Text.Length < 41)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº do Recibo de Transmissão deve "
                                                                          + "conter 41 Caracteres (apenas números e letras)"
                                                                          +
                                                                          "\nExemplo:para o Recibo nº F5.3B.BA.03.5D.53.0C.F4.9C.FA.FA.92.C4.C5.02.BA.35.87.47.01-9,"
                                                                          + "\n informar F53BBA035D530CF49CFAFA92C4C502BA358747019 "
                                     , CorFundo.Amarelo, 0);
                return;
            }

            var numeroReciboAnterior = numeroReciboAnteriorTextBox.Text;

            // The flag is static, so it blocks a second run started from any instance of this
            // window. This code clears it only on the failure path inside DoWork.
            if (GeradorEfdContribuicoes.ProcessoEmAndamento)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", Já existe uma Geração de Sped em andamento. Aguarde seu término e tente novamente.",
                                     CorFundo.Amarelo, 0);
                return;
            }

            GeradorEfdContribuicoes geradorEfdContribuicoes = new GeradorEfdContribuicoes();

            var geracaoWorker = new BackgroundWorker();
            //A propriedade WorkerReportsProgress pode ser usada para indicar se um objeto BackgroundWorker usado pelo componente visual suporta relatórios de progresso assíncronos
            //Necessário para reportar progresso via BackgroundWorker
            geracaoWorker.WorkerReportsProgress = true;

            // Runs on a thread-pool thread. Every task change in the generator is forwarded
            // through ReportProgress, because the status bar can only be updated on the UI thread.
            geracaoWorker.DoWork += delegate(object o, DoWorkEventArgs arg)
                {
                    geradorEfdContribuicoes.TarefaAtualModificada += delegate
                        {
                            geracaoWorker.ReportProgress(0, geradorEfdContribuicoes.TarefaAtual);
                        };

                    var resultado = geradorEfdContribuicoes.ExecutaGeracaoEfd(arquivoTxt, tipoArquivo, gerarSemMovimento,
                                                                              dataInicioEfd, dataFinalEfd, contexto, numeroNF,
                                                                              numeroReciboAnterior);


                    // The generator signals success with the exact string "Sucesso". Any other
                    // string counts as failure.
                    if (resultado == "Sucesso")
                        arg.Result = true;
                    else
                    {
                        // An error object from the generator takes priority over the returned
                        // text. RunWorkerCompleted separates the two by type: a string gets a
                        // yellow message and anything else is cast to Exception.
                        arg.Result = geradorEfdContribuicoes.ErroOcorrido ?? (object)resultado;
                        GeradorEfdContribuicoes.ProcessoEmAndamento = false;
                    }
                };

            // Raised on the thread that started the worker, so this can touch the UI. Owner must
            // be a Principal, or the cast yields null and the assignment throws.
            geracaoWorker.ProgressChanged += delegate(object o, ProgressChangedEventArgs args)
                {
                    (Owner as Principal).StatusAtual = args.UserState.ToString();
                };

            geracaoWorker.RunWorkerCompleted += delegate(object o,
                                                         RunWorkerCompletedEventArgs args)
                {
                    // Runs on the UI thread once DoWork finishes. It first clears the status text,
                    // then picks the message from the type of Result.
                    GerenciadorMemoria.LimpaLixo();
                    (Owner as Principal).StatusAtual = "";
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                    // Only the success branch stores a bool, so this branch means the file was
                    // written.
                    if (args.Result is bool)
                    {
                        MensagemAlerta.Exibe(arquivoTxt + "\nGravado com sucesso em " +
                                             tempoDecorrido + ".", CorFundo.Verde, 0);
                        return;
                    }

                    if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result + "\n Tempo decorrido:" + tempoDecorrido,
                                             CorFundo.Amarelo, 0);
                        return;
                    }

                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o SPED CONTRIBUIÇÕES.", null,
                                                 (Exception)args.Result);
                };

            geracaoWorker.RunWorkerAsync();
        }

        private void ArquivoRetificacao_OnChecked(object sender, RoutedEventArgs e)
        {
            // The receipt field is shown only while the rectification box is checked, since only a
            // rectifying file needs it.
            reciboAnteriorStackPanel.Visibility = Visibility.Visible;
        }

        private void ArquivoRetificacao_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Hidden, not Collapsed, so the panel keeps its space and the layout does not shift
            // when the box is toggled.
            reciboAnteriorStackPanel.Visibility = Visibility.Hidden;
        }
    }
}
