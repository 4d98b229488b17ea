/*
 * Lets the user pick one of three 13th-salary reports and an employee, period and installment,
 * then loads the report data on a BackgroundWorker and opens it in a report viewer. The
 * constructor fills the report list and combo boxes from SelecaoFiltroDecimoTerceiro's current
 * values. gerarRelatorioButton_Click checks the filters, resets the static ListaFolhaPagamento and
 * wires the worker's DoWork, ProgressChanged and RunWorkerCompleted handlers. Progress text flows
 * from the TarefaAtual setter through TarefaAtualModificada into ReportProgress. The static
 * GeracaoRptEmAndamento flag stops a second generation in any instance of this window while one is
 * running.
 */
using Cash.FolhaPagamento.FolhaMensal.Relatorios;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using Key = System.Windows.Input.Key;
using Titanium;
using System.ComponentModel.DataAnnotations;
using Titanium.Controles;
using Titanium.Utilitarios;
using WpfAnimatedGif;

namespace Cash.FolhaPagamento.DecimoTerceiro.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync
    {
        public List<RelatorioBase> Relatorios { get; set; }
        public RelatorioBase relatorio;

        /// <summary>
        /// Static, so shared by every instance; each generation replaces it with an empty list, and
        /// the completion handler reads it, warning instead of printing when it is empty.
        /// </summary>
        public static List<ItemFichaFuncionarioRelatorio> ListaFolhaPagamento;


        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Static; DoWork sets it to true and RunWorkerCompleted sets it back to false, so while it
        /// is true gerarRelatorioButton_Click refuses to start.
        /// </summary>
        public static bool GeracaoRptEmAndamento;

        public BackgroundWorker RelatorioWorker;
        public Exception ErroOcorrido;

        /// <summary>
        /// Percentage sent with each progress report; it is read whenever TarefaAtual changes, so
        /// it should be updated before the task text.
        /// </summary>
        public int PercentualProgresso;
        private string tarefaAtual;
        /// <summary>
        /// During generation a handler forwards each new value to ReportProgress, and
        /// ProgressChanged splits it on '|', so it must hold a status and an elapsed time, e.g.
        /// "Lendo|00:05" shows "Lendo" and "00:05".
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            sinteticoAnaliticoStackPanel.Visibility = Visibility.Hidden;
            // The progress panel stays hidden until a generation starts.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("13º Salário - Geral", "Relatório Geral da Folha de Pagamentos ", new DecimoTerceiroGeral(), false));
            Relatorios.Add(new RelatorioBase("13º Salário - Ficha de Funcionários", "Ficha Individual de cada Funcionário.", new DecimoTerceiroFichaFuncionario(), false));
            Relatorios.Add(new RelatorioBase("13º Salário por Centro de Custos", "Relatório Agrupado por Centro de Custos", new DecimoTerceiroCentroDeCustos(), false));

            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS", GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros._1059_Outra_Empresa) != "S").ListaItens;
            funcionarioComboBox.SelectedValue = SelecaoFiltroDecimoTerceiro.CodigoFuncionarioAtual;
            // Mirrors the selected employee code into the numeric box;
            // codigoNumericoFuncionario_LostFocus keeps the two in sync the other way.
            codigoNumericoFuncionario.Text = funcionarioComboBox.SelectedValue.ToString();
            periodoComboBox.ItemsSource = new FuncionariosPeriodoItem(0).ListaItens;
            periodoComboBox.SelectedValue = SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual;
            parcelaDecimoTerceiroComboBox.SelectedValue = SelecaoFiltroDecimoTerceiro.ParcelaAtual;
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;
            // Index 0 hides the employee filter and indices 1 and 2 show it; any other index
            // leaves its visibility as it was.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    funcionariosStackPanel.Visibility = Visibility.Hidden;
                    break;
                case 1:
                    funcionariosStackPanel.Visibility = Visibility.Visible;
                    break;
                case 2:
                    funcionariosStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape goes through sairButton_Click so the confirmation for a running worker
                // still applies; F9 runs the same checks as the generate button.
                sairButton_Click(null, null);
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                // Closing while the worker is busy asks for confirmation; the window closes only
                // when the user confirms.
                if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", corFundoJanela: CorFundo.Vermelho, botoes: BotoesVisiveis.Sim_Nao, tempoEspera: 0) == BotaoSelecao.Sim)
                {
                    // CancelAsync only sets CancellationPending; DoWork checks it once
                    // CarregaDadosRelatorio returns, so the completion handler then sees Cancelled
                    // and shows nothing.
                    RelatorioWorker.CancelAsync();
                    RelatorioWorker.Dispose();
                }
                else
                    return;
            }
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter in the report list simulates a Tab key press, moving focus to the next
                // control.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (GeracaoRptEmAndamento)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Amarelo);
                return;
            }

            var classeRelatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            relatorio = classeRelatorio;

            // Null when the selection is not a RelatorioBase or has no report class.
            if (classeRelatorio?.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            DateTime dataInicial, dataFinal;

            // Parameters from an earlier run are dropped here and again before new ones are set in
            // the completion handler.
            classeRelatorio.Parametros.Clear();

            if (funcionarioComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O produto não foi selecionado corretamente .", CorFundo.Vermelho);
                funcionarioComboBox.Focus();
                funcionarioComboBox.IsEnabled = true;
                return;
            }


            dataFinal = Convert.ToDateTime(periodoComboBox.SelectedValue);
            // The selected period is taken as the final date and the initial date is day 1 of the
            // same month and year, e.g. a period on day 31 of month 12 gives day 1 of month 12.
            dataInicial = new DateTime(dataFinal.Year, dataFinal.Month, 1);

            string parcelaSelecionada = parcelaDecimoTerceiroComboBox.SelectedValue.ToString();

            progressoStackPanel.Visibility = Visibility.Visible;

            // Filter values are read on the UI thread before the worker starts, because the DoWork
            // lambda only uses these captured locals and not the controls.
            int codigoFuncionarioSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
            string nomeFuncionario = funcionarioComboBox.Text;

            ListaFolhaPagamento = new List<ItemFichaFuncionarioRelatorio>();

            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            RelatorioWorker.DoWork += (o, args) =>
            {
                GeracaoRptEmAndamento = true;
                // Forwards each TarefaAtual change to ReportProgress, which raises ProgressChanged
                // where the worker was started so the labels can be updated; the handler is
                // attached again on each run.
                TarefaAtualModificada += (o, args) => RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                string resposta = CarregaDadosRelatorio(dataInicial, dataFinal, codigoFuncionarioSelecionado, parcelaSelecionada);
                // Cancellation is checked only after the whole load has finished.
                if (((BackgroundWorker)o).CancellationPending)
                {
                    args.Cancel = true;
                    return;
                }
                // The result's type carries the outcome: true for "Sucesso", otherwise the
                // exception in ErroOcorrido if set, else the reply text; the completion handler
                // branches on these types.
                if (resposta == "Sucesso")
                    args.Result = true;
                else
                    args.Result = ErroOcorrido ?? (object)resposta;
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // Cleared before any branch, so a cancelled or failed run does not block the next
                // generation.
                GeracaoRptEmAndamento = false;
                if (args.Cancelled)
                    return;
                if (args.Result is bool)
                {
                    if (!ListaFolhaPagamento.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
                        return;
                    }

                    // Rows are bound sorted by dataLancamento, then codigoLancamento.
                    classeRelatorio.ClasseRelatorio.SetDataSource(ListaFolhaPagamento.OrderBy(p => p.dataLancamento).ThenBy(r => r.codigoLancamento));

                    relatorio.Parametros.Clear();

                    string filtro = "";
                    // The installment prefix is left out only for the employee card report. For
                    // installment 2 the text becomes "2ª PARCELA - Ano Calendário: <year>" plus a
                    // line "<code> - <name>". The code is read from the combo box now, while the
                    // name was captured at the click.
                    if (!(classeRelatorio.ClasseRelatorio is DecimoTerceiroFichaFuncionario)) filtro += (parcelaDecimoTerceiroComboBox.SelectedValue.ToString()) + "ª PARCELA - ";
                    filtro += "Ano Calendário: " + dataInicial.Year;
                    filtro += "\n" + funcionarioComboBox.SelectedValue + " - " + nomeFuncionario;

                    relatorio.DefineParametro("filtroRelatorio",
                        filtro);

                    relatorio.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);

                    // The report uses the data source bound above; the Report control is created
                    // with this configured RelatorioBase.
                    relatorio.FonteDeDadosLocal = true;
                    new Titanium.Controles.Report(relatorio, true);
                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    // A string result is the reply text from the load, shown as a yellow warning.
                    MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Amarelo);
                }
                else
                {
                    progressoStackPanel.Visibility = Visibility.Hidden;
                    // Any result that is neither bool nor string is cast to Exception and shown as
                    // an error.
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                }

                // Reached after the success, string and error paths; the cancelled and empty-list
                // paths return earlier.
                GerenciadorMemoria.LimpaLixo();
            };

            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner window is dimmed while this window is active and restored to full opacity
            // when it is deactivated.
            if (Owner != null)
                Owner.Opacity = .7;

            funcionarioComboBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void funcionarioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null) return;
            codigoNumericoFuncionario.Text = funcionarioComboBox.SelectedValue.ToString();
        }

        private void codigoNumericoFuncionario_LostFocus(object sender, RoutedEventArgs e)
        {
            if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null) return;
            // Text that is not a number parses to 0, so the combo box is then asked to select
            // value 0.
            int.TryParse(codigoNumericoFuncionario.Text, out int i);
            funcionarioComboBox.SelectedValue = i;
        }
    }
}
