/*
 * Lets the user pick one of three advance-payment reports, an employee and a period, then gathers
 * the data on a BackgroundWorker and shows the chosen Crystal report. gerarRelatorioButton_Click
 * builds the worker: DoWork calls CarregaDadosRelatorio, progress flows through the TarefaAtual
 * setter to ProgressChanged on the UI thread, and RunWorkerCompleted binds the static
 * ListaAdiantamento and the report parameters. The static GeracaoRptEmAndamento flag is shared by
 * every instance, so a second request is refused while it is set.
 */
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using Cash.FolhaPagamento.FolhaMensal.Relatorios;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MouseKeyboardLibrary;
using CrystalDecisions.CrystalReports.Engine;

namespace Cash.FolhaPagamento.Adiantamento.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        #region Atributos

        public RelatorioBase relatorio;

        /// <summary>
        /// Static, so every window of this type sees the same list; a new empty list is created at
        /// the start of each generation, and RunWorkerCompleted reads it as the report's data
        /// source.
        /// </summary>
        public static List<ItemFichaFuncionarioRelatorio> ListaAdiantamento;

        /// <summary>
        /// Set to true inside DoWork and back to false in RunWorkerCompleted, including after a
        /// cancellation.
        /// </summary>
        public static bool GeracaoRptEmAndamento;

        public BackgroundWorker RelatorioWorker;

        public Exception ErroOcorrido;

        /// <summary>
        /// Raised by the TarefaAtual setter; during a generation, DoWork hooks it to forward each
        /// change to ReportProgress.
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Read together with TarefaAtual when the event fires, so it must already hold the new
        /// percentage before TarefaAtual is assigned.
        /// </summary>
        public int PercentualProgresso;

        private string tarefaAtual;

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                tarefaAtual = value;


                // Each assignment raises the event, even when the value is unchanged.
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        #endregion Atributos

        #region Construtor

        public RelatorioWindowAsync()
        {
            InitializeComponent();

            // Hidden keeps the panel's layout space, unlike Collapsed.
            sinteticoAnaliticoStackPanel.Visibility = Visibility.Hidden;
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();

            // The list title depends on the shared TipoAdiantamento: "Q" gives the fortnightly
            // wording, any other value the general one.
            string descricaoRelatorio = ListaAdiantamentos.TipoAdiantamento == "Q" ? "Adiantamento QUINZENAL" : "Adiantamentos de Salario - Geral";

            RelatorioBase relatorioBase = new RelatorioBase(descricaoRelatorio, "Relatório Geral de Adiantamento de Salários", new AdiantamentosGeral());
            Relatorios.Add(relatorioBase);

            relatorioBase = new RelatorioBase("Ficha de " + descricaoRelatorio, "Ficha Individual de Adiantamentos de cada Funcionário.", new FichaAdiantamentosFuncionario());
            Relatorios.Add(relatorioBase);

            relatorioBase = new RelatorioBase(descricaoRelatorio + " por Centro de Custos", "Relatório Agrupado por Centro de Custos", new AdiantamentosCentroDeCustos());
            Relatorios.Add(relatorioBase);

            // The third argument is true unless the company parameter equals "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.IndPermFiltroFuncAtivos) != "S").ListaItens;
            funcionarioComboBox.SelectedValue = SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual;
            // Assumes the starting employee code matches an item; a null SelectedValue would throw
            // here.
            codigoNumericoFuncionario.Text = funcionarioComboBox.SelectedValue.ToString();

            periodoComboBox.ItemsSource = new Cash.Utilitarios.FuncionariosPeriodoItem(0).ListaItens;
            periodoComboBox.SelectedValue = SelecaoFiltroAdiantamentos.PeriodoInicialAtual;


            // The list order sets the indexes that selecaoRelatorioListBox_SelectionChanged
            // switches on.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            //Seleciona o primeiro relatorio
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();

        }

        #endregion

        #region Eventos

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            // Index 0 is the general report, which needs no employee; indexes 1 and 2 show the
            // employee filter. Any other index leaves the panel as it was.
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
                // A running generation asks for confirmation before it is cancelled; the window
                // closes only when the user confirms.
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
            // A prompt is only needed while the worker is running; otherwise the window closes at
            // once.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório",
                            CorFundo.Laranja, BotoesVisiveis.SimNao) == BotaoSelecao.Primeiro)
                {
                    // CancelAsync only sets CancellationPending; DoWork checks it after
                    // CarregaDadosRelatorio returns, and RunWorkerCompleted then exits early
                    // because Cancelled is true.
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
                // Enter is turned into a simulated Tab so focus moves to the next field instead of
                // activating the list.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The flag is static, so this also blocks a start from another open window of this
            // type.
            if (GeracaoRptEmAndamento)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Vermelha);
                return;
            }

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            CrystalDecisions.CrystalReports.Engine.ReportClass classeRelatorio = relatorio?.ClasseRelatorio;


            if (classeRelatorio == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Laranja);
                return;
            }

            // Parameters are cleared before validation and again in RunWorkerCompleted, so a
            // rejected request leaves no stale values.
            relatorio.Parametros.Clear();
            int codigoFuncionarioSelecionado;
            if (funcionarioComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O produto não foi selecionado corretamente .", CorFundo.Laranja);
                funcionarioComboBox.Focus();
                funcionarioComboBox.IsEnabled = true;
                return;
            }
            else
            {
                // The period combo's value is the last day of the range; the first day is that
                // month's day 1, so a value on day 20 gives day 1 to day 20 of the same month.
                DateTime dataFinal = Convert.ToDateTime(periodoComboBox.SelectedValue);
                DateTime dataInicial = new DateTime(dataFinal.Year, dataFinal.Month, 1);

                progressoStackPanel.Visibility = Visibility.Visible;
                // Parsed on the UI thread and captured by the DoWork closure, because combo boxes
                // cannot be read from the worker thread.
                codigoFuncionarioSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
                string nomeFuncionario = funcionarioComboBox.Text;

                ListaAdiantamento = new List<ItemFichaFuncionarioRelatorio>();

                RelatorioWorker = new BackgroundWorker();

                RelatorioWorker.WorkerReportsProgress = true;
                RelatorioWorker.WorkerSupportsCancellation = true;
                RelatorioWorker.DoWork += (o, args) =>
                {
                    GeracaoRptEmAndamento = true;
                    // Adds a handler on each run; it forwards the current percentage and
                    // TarefaAtual as UserState to the UI thread.
                    TarefaAtualModificada += (o, args) =>
                    {
                        RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    };
                    string resultado = CarregaDadosRelatorio(dataInicial, dataFinal, codigoFuncionarioSelecionado);
                    // Checked only once, after loading finishes, so a cancel requested mid-load
                    // still waits for CarregaDadosRelatorio to return.
                    if (((BackgroundWorker)o).CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    // Result is true on "Sucesso"; otherwise ErroOcorrido is preferred, and the
                    // returned text is the fallback, which RunWorkerCompleted shows as a red
                    // message.
                    if (resultado == "Sucesso")
                        args.Result = true;
                    else
                        args.Result = ErroOcorrido != null ? (object)ErroOcorrido : resultado;
                };
                RelatorioWorker.ProgressChanged += (o, args) =>
                {
                    // UserState must be "status|elapsed": "Loading|00:05" shows "Loading" and
                    // "00:05". Text without a '|' makes index 1 throw.
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };


                RelatorioWorker.RunWorkerCompleted += (o, args) =>
                {
                    // Cleared before any early return so a cancelled or empty run does not block
                    // the next request.
                    GeracaoRptEmAndamento = false;
                    if (args.Cancelled)
                        return;
                    if (args.Result is Exception)
                    {
                        progressoStackPanel.Visibility = Visibility.Hidden;
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    }
                    else if (args.Result is bool)
                    {
                        // An empty list means the load succeeded but found nothing; the return
                        // skips the report and the memory cleanup below.
                        if (!ListaAdiantamento.Any())
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Laranja);
                            return;
                        }

                        // Sorting by launch date, then launch code, fixes the row order the report
                        // receives.
                        classeRelatorio.SetDataSource(ListaAdiantamento.OrderBy(p => p.dataLancamento).ThenBy(r => r.codigoLancamento));

                        //Configura os parâmetros
                        relatorio.Parametros.Clear();

                        var filtroRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                        // The " a <end>" part is dropped only when both dates match, which happens
                        // when the selected period falls on day 1 of its month.
                        filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
                        filtroRelatorio +=
                            $"\n{funcionarioComboBox.SelectedValue} - {nomeFuncionario}";
                        

                        // Mirrors the title choice in the constructor: "Q" prints QUINZENA,
                        // anything else GERAL.
                        relatorio.DefineParametro("tipoAdiantamento", ListaAdiantamentos.TipoAdiantamento == "Q" ? "QUINZENA" : "GERAL");
                        relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
                        // Passes the nullable IsChecked value straight through.
                        relatorio.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);

                        // Set so the report uses the list given to SetDataSource above.
                        relatorio.FonteDeDadosLocal = true;

                        new Titanium.Controles.Report(relatorio, true, false);
                        progressoStackPanel.Visibility = Visibility.Hidden;
                    }
                    else if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Vermelha);
                    }
                    else
                    {
                        progressoStackPanel.Visibility = Visibility.Hidden;
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    }
                    GerenciadorMemoria.LimpaLixo();
                };

                // Start the asynchronous operation.
                RelatorioWorker.RunWorkerAsync();
            }

        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner is dimmed while this window is active and restored in
            // RelatorioWindow_Deactivated.
            if (Owner != null)
                this.Owner.Opacity = 0.7;

            funcionarioComboBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                this.Owner.Opacity = 1;
        }

        private void funcionarioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards calls made while the window is still being initialized and cases where the
            // selection is cleared.
            if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null)
                return;

            codigoNumericoFuncionario.Text = funcionarioComboBox.SelectedValue.ToString();
        }

        private void codigoNumericoFuncionario_LostFocus(object sender, RoutedEventArgs e)
        {
            if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null)
                return;

            int codigoFuncionario;
            // A failed parse leaves codigoFuncionario at 0, so text that is not a number selects
            // the value 0.
            int.TryParse(codigoNumericoFuncionario.Text, out codigoFuncionario);
            funcionarioComboBox.SelectedValue = codigoFuncionario;
        }

        #endregion Eventos

    }
}
