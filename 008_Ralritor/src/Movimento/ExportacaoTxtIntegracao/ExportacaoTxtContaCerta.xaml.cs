/*
 * A dialog that picks an export type, a date range and, for some types, a cost center or a monthly
 * period, then writes a TXT file for the accounting integration. The confirm button or F9 checks
 * the fields that are currently visible and calls ExecutaAcao. ExecutaAcao checks the dates, the
 * common folder and the company's tax id, builds the folder and file name, and runs
 * GeradorTxtIntegracao on a BackgroundWorker. Progress goes to the owner's StatusAtual, and a
 * message is shown at the end. The Checked/Unchecked handlers set which controls are visible, and
 * the confirm checks depend on that visibility.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.ExportacaoTxtIntegracao
{
    public partial class ExportacaoTxtContaCerta
    {
        public ExportacaoTxtContaCerta()
        {
            InitializeComponent();
            // The chained assignment gives both date boxes yesterday's date in the current
            // culture's short format.
            dataInicialTextBox.Text =
                dataFinalTextBox.Text = DateTime.Today.AddDays(-1).ToShortDateString();
            // The cost center combo starts hidden, so confirmaButton_OnClick skips the cost center
            // check until a button that needs it shows the combo.
            centroCustoComboBox.Visibility = Visibility.Hidden;
            periodoMensaStackPanel.Visibility = Visibility.Collapsed;
            centroCustoComboBox.SelectedIndex = 0;
        }

        void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void Window_OnDeactivated(object sender, EventArgs e)
        {
            // Restores the owner window that Window_Activated dimmed to 0.3.
            Owner.Opacity = 1;
        }

        void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var codigoCentroDeCusto = (short) 0;
            // If the value doesn't parse, TryParse leaves 0, and 0 is treated below as no cost
            // center chosen.
            short.TryParse(centroCustoComboBox.SelectedValue.ToString(), out codigoCentroDeCusto);

            if (centroCustoComboBox.Visibility == Visibility.Visible)
            {
                if (codigoCentroDeCusto == 0)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Centro de Custos.",
                        CorFundo.Vermelho);
                    centroCustoComboBox.Focus();
                    return;
                }
            }

            if (periodoMensaStackPanel.Visibility == Visibility.Visible)
            {
                var data = new DateTime();
                // The period combo's value must parse as a date. Its month and year give the first
                // day of the month as the start, and the date itself is the end. For month M of
                // year Y, the start text is "01/M/Y".
                if (!DateTime.TryParse(periodoComboBox.SelectedValue.ToString(), out data))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Período.",
                        CorFundo.Vermelho);
                    periodoComboBox.Focus();
                    return;
                }
                dataInicialTextBox.Text = "01/" + data.Month + "/" + data.Year;
                dataFinalTextBox.Text = data.ToShortDateString();
            }

            ExecutaAcao(codigoCentroDeCusto);
        }

        void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.3;
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            dataInicialTextBox.Focus();
        }

        void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled keeps Escape and F9 from reaching other controls. The
                // handlers get null arguments, which they don't use.
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmaButton_OnClick(null, null);
            }
        }

        public void ExecutaAcao(short codigoCentroDeCustoss)
        {
            var entidades = new CashEntidades(Login.ConexaoStringCash);
            var horaInicio = DateTime.Now;
            DateTime dataInicial = new DateTime(), dataFinal = new DateTime();
            
            // For payroll, the range is worked out again from the selected item's chaveData: start
            // on that date, end on the last day of its month. This also covers callers that reach
            // the public ExecutaAcao without going through the confirm button.
            if (TrataBooleano.EhVerdadeiro(folhaPagamentoButton.IsChecked) && periodoComboBox.SelectedValue != null)
            {
                var datachave = (periodoComboBox.SelectedItem as ItemCaixaCombinacao).chaveData;
                dataInicialTextBox.Text = datachave.ToShortDateString();
                dataFinalTextBox.Text = GerenciadorData.UltimoDiaDoMes(datachave).ToShortDateString();
            }

            // A date that fails to parse stays at DateTime.MinValue, and the next check catches
            // it.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicial);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinal);

            // Rejects a missing date, a start after the end, or a start before the fixed lower
            // limit.
            if (dataInicial == DateTime.MinValue || dataFinal == DateTime.MinValue ||
                dataInicial > dataFinal || dataInicial < new DateTime(2019, 02, 1))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o período informado está inconsistente.",
                    CorFundo.Laranja);
                dataInicialTextBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !",
                    CorFundo.Amarelo);
                return;
            }

            var cnpj = "";
            // The CNPJ is used if present; if not, the state registration with only its digits
            // kept. If neither is set, the dialog closes, because the folder name depends on this
            // value.
            if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                cnpj = Login.EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                cnpj = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.",
                    CorFundo.Amarelo);
                Close();
                return;
            }

            // Files go under <common folder>/Contabil/<cnpj>. The base folder is created before
            // the company folder inside it.
            var pastaBase = Path.Combine(Login.PastaArquivosComunsValrazo, "Contabil");
            var pastaEmpresa = Path.Combine(pastaBase, cnpj);
            try
            {
                if (!Directory.Exists(pastaBase)) Directory.CreateDirectory(pastaBase);
                if (!Directory.Exists(pastaEmpresa)) Directory.CreateDirectory(pastaEmpresa);
            }
            catch (Exception)
            {
                // Any failure to check or create either folder ends here, and the message shows
                // the company folder's path.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", não consegui acessar a Pasta: \n" + pastaEmpresa, CorFundo.Amarelo);
                return;
            }

            // The company code is padded to two digits, so company 5 gives "05-".
            var nomeArquivo =
                Login.EmpresaRegistrada.codi_empresa.ToString().PadLeft(2, '0') + "-";

            // The first checked button in this order sets the file name part. If none is checked,
            // nothing is added and only the date part follows.
            if (TrataBooleano.EhVerdadeiro(transferenciasButton.IsChecked)) nomeArquivo += "TRANSF";
            else if (TrataBooleano.EhVerdadeiro(vendasButton.IsChecked)) nomeArquivo += "VENDAS";
            else if (TrataBooleano.EhVerdadeiro(recebtoContasButton.IsChecked)) nomeArquivo += "RECEBTOS";
            else if (TrataBooleano.EhVerdadeiro(baixaChequesRecebidosButton.IsChecked)) nomeArquivo += "BAIXACHEQUESREC";
            else if (TrataBooleano.EhVerdadeiro(contasPagarButton.IsChecked)) nomeArquivo += "C_PAGAR";
            else if (TrataBooleano.EhVerdadeiro(pagtoContasButton.IsChecked)) nomeArquivo += "PAGTOS";
            else if (TrataBooleano.EhVerdadeiro(caixaDiarioButton.IsChecked)) nomeArquivo += "CAIXADIARIO";
            else if (TrataBooleano.EhVerdadeiro(contasReceberButton.IsChecked))
            {
                // The code read from the combo must match an existing cost center. Code 0 from an
                // empty selection finds none and stops here.
                var centroCusto = entidades.cash_centro_custo
                    .FirstOrDefault(p => p.codi_centro_custo == codigoCentroDeCustoss);

                if (centroCusto == null)
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", você não selecionou um Centro de Custos válido.",
                        CorFundo.Amarelo);
                    return;
                }

                // The file name uses the cost center's reduced code.
                nomeArquivo += "C_REC_" + centroCusto.nume_codigo_reduzido;
            }
            else if (TrataBooleano.EhVerdadeiro(valeHaverButton.IsChecked)) nomeArquivo += "VALE_HAVER";
            else if (TrataBooleano.EhVerdadeiro(folhaPagamentoButton.IsChecked))
            {
                var centroCusto = entidades.cash_centro_custo
                    .FirstOrDefault(p => p.codi_centro_custo == codigoCentroDeCustoss);

                if (centroCusto == null)
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", você não selecionou um Centro de Custos válido.",
                        CorFundo.Amarelo);
                    return;
                }

                // Unlike the receivables case, payroll puts the combo's display text in the file
                // name.
                nomeArquivo += "FOLHA_PAGTO_" + centroCustoComboBox.Text;
            }


            // Slashes become hyphens. Equal dates give one date; otherwise "-a-" joins them.
            // Company 5 exporting sales over A to B gives "05-VENDAS_A-a-B.TXT", with the slashes
            // in A and B replaced.
            nomeArquivo += "_" + dataInicialTextBox.Text.Replace("/", "-") +
                           (dataFinalTextBox.Text == dataInicialTextBox.Text
                               ? ""
                               : "-a-" + dataFinalTextBox.Text.Replace("/", "-")) + ".TXT";

            var arquivoTxt = Path.Combine(pastaEmpresa, nomeArquivo);

            ////---------- Inicio do BackgroundWorker - Executa em segundo plano -------------------      

            if (GeradorTxtIntegracao.ProcessoEmAndamento)
            {
                // ProcessoEmAndamento is static, so it blocks a second generation from any
                // instance of this dialog while one is running.
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", Já existe uma Geração da Contabilidade em andamento. Aguarde o término e tente novamente.",
                    CorFundo.Amarelo);
                return;
            }

            var geradorTxt = new GeradorTxtIntegracao();
            var geracaoWorker = new BackgroundWorker();

            geracaoWorker.WorkerReportsProgress = true;
            geracaoWorker.DoWork += (o, args) =>
            {
                // Each change of TarefaAtual is passed through ReportProgress, so the status text
                // is written on the UI thread in ProgressChanged.
                geradorTxt.TarefaAtualModificada += delegate { geracaoWorker.ReportProgress(0, geradorTxt.TarefaAtual); };
                var resultado = geradorTxt.ExecutaGeracaoContabil(arquivoTxt, dataInicial, dataFinal,
                    codigoCentroDeCustoss);
                // The result type tells RunWorkerCompleted how it ended: true for "Sucesso", the
                // generator's stored exception if there is one, or else the returned text.
                args.Result = resultado == "Sucesso" ? true :
                    (geradorTxt.ErroOcorrido != null ? geradorTxt.ErroOcorrido : resultado);

                // On any result other than "Sucesso" the flag is cleared here, so a new generation
                // can start.
                if (resultado != "Sucesso") GeradorTxtIntegracao.ProcessoEmAndamento = false;
            };

            // Assumes the owner is a Principal window, whose status line shows the current task.
            geracaoWorker.ProgressChanged += (o, args) => { (Owner as Principal).StatusAtual = args.UserState.ToString(); };
            geracaoWorker.RunWorkerCompleted += (o, args) =>
            {
                GerenciadorMemoria.LimpaLixo();

                (Owner as Principal).StatusAtual = "";
                var resumoTempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                // bool means success; a string is a message from the generator; anything else is
                // cast to Exception and shown as an error.
                if (args.Result is bool)
                {
                    MensagemAlerta.Exibe(arquivoTxt + "\nGravado com sucesso em " + resumoTempo + ".",
                        CorFundo.Verde);
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result + "\n Tempo decorrido:" + resumoTempo,
                        CorFundo.Amarelo);
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Exportar lançamentos para Contabilidade.",
                        null, (Exception)args.Result);
                }
            };

            geracaoWorker.RunWorkerAsync();

            ////---------- Fim do BackgroundWorker - Executa em segundo plano ---------------------
        }

        void contasReceberButton_Checked(object sender, RoutedEventArgs e)
        {
            // Showing the combo makes confirmaButton_OnClick require a cost center for
            // receivables.
            centroCustoComboBox.Visibility = Visibility.Visible; // centro de custo
            centroCustoComboBox.Focus();
        }

        void contasReceberButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hiding the combo again turns off the cost center check in confirmaButton_OnClick.
            centroCustoComboBox.Visibility = Visibility.Hidden;
        }

        void folhaPagamentoButton_Checked(object sender, RoutedEventArgs e)
        {
            // Payroll needs a cost center and a monthly period, so the daily date fields are
            // hidden and the second period entry is selected.
            centroCustoComboBox.Visibility = periodoMensaStackPanel.Visibility = Visibility.Visible;
            periodoDiarioStackPanel.Visibility = Visibility.Collapsed;
            periodoComboBox.SelectedIndex = 1;
            centroCustoComboBox.Focus();
        }

        void folhaPagamentoButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Returns to daily dates and hides both payroll controls, which turns off their checks
            // on confirm.
            periodoDiarioStackPanel.Visibility = Visibility.Visible;
            centroCustoComboBox.Visibility = periodoMensaStackPanel.Visibility= Visibility.Hidden;
        }
    }
}
