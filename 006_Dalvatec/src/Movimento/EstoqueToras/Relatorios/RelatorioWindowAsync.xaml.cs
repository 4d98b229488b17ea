/*
 * Builds a log-stock report window. The constructor picks which reports to offer from company
 * parameters and fills the filter controls, and the selection handler shows only the filters the
 * chosen report uses. The generate action checks the filters, copies them into locals and runs
 * CarregaDadosRelatorio on a BackgroundWorker inside a second instance of this window, which is
 * created but not shown. The two instances share the static fields relatorio, ListaEstoqueTora and
 * OperacaoAsyncCancelada, so rows built on the worker reach the completion handler of the visible
 * window. Progress comes back through the TarefaAtual setter, whose event reports progress and
 * checks for a pending cancel. On success the completion handler binds the rows, builds the filter
 * title and the report parameters, and opens the report.
 */
using System.Windows.Controls;
using System.Windows.Forms;

using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace Dalvatec.Movimento.EstoqueToras.Relatorios
{
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Reports listed in selecaoRelatorioListBox. Their order fixes the indices that
        /// selecaoRelatorioListBox_SelectionChanged switches on: 0 control, 1 pátio, 2 mato, 3 and
        /// 4 the two ambiental reports.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Static so that the worker-side instance created in gerarRelatorioButton_Click sees the
        /// report chosen in the visible window. CarregaDadosRelatorio branches on its
        /// ClasseRelatorio type, and the completion handler fills its Parametros.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// Static row buffer shared by both instances. It is replaced with an empty list before
        /// each run, filled by CarregaDadosRelatorio on the worker, and read by RunWorkerCompleted
        /// as the report data source.
        /// </summary>
        public static List<ItemEstoqueTora1> ListaEstoqueTora;
        /// <summary>
        /// Set in the constructor from E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN. It decides which
        /// reports are listed and which filter panels may show. In CarregaDadosRelatorio it also
        /// selects which queries feed the pátio reports.
        /// </summary>
        public bool UtilizaNumeracaoDeToras = false;
        /// <summary>
        /// Cancellation flag checked once per record by the loops in CarregaDadosRelatorio. The
        /// progress handler sets it when a cancel is pending, and each generation clears it before
        /// starting. It is static so the worker-side instance sees the same flag.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Worker of the latest generation; each click creates a new one. Its IsBusy state blocks a
        /// second generation and triggers the cancel question when the window is closed.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Exception caught by CarregaDadosRelatorio. DoWork passes it on as the worker result so
        /// the completion handler can show it.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Percentage (0 to 100) of the record being processed. It is updated between the two
        /// TarefaAtual assignments of each record, so only the second report of that record carries
        /// the new value.
        /// </summary>
        public int PercentualProgresso;
        /// <summary>
        /// Raised by the TarefaAtual setter. gerarRelatorioButton_Click subscribes to it on the
        /// worker-side instance and forwards each change as worker progress.
        /// </summary>
        public event EventHandler TarefaAtualModificada;
        private string tarefaAtual;
        /// <summary>
        /// Progress text of the form "task|elapsed and counts". ProgressChanged shows the part
        /// before the '|' in statusAtualLabel and the part after it in tempoDecorridoLabel. Every
        /// assignment, including +=, raises TarefaAtualModificada, so one record normally produces
        /// two progress reports.
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Raised on the thread that assigns the value, which during a generation is the
                // worker thread.
                TarefaAtualModificada(null, null);
            }
        }

        /// <summary>
        /// Reads the company parameters, builds the report list, loads the filter lists and then
        /// restores the filter values kept in SelecaoFiltroEstoqueToras.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();
            // Only the exact text "S" turns numbering on. Any other value leaves it off and
            // collapses the status panel right away.
            UtilizaNumeracaoDeToras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";
            if (!UtilizaNumeracaoDeToras)
                statusToraStackPanel.Visibility = Visibility.Collapsed;
            // Hidden rather than collapsed, so the layout keeps its space while no generation
            // runs.
            progressoStackPanel.Visibility = Visibility.Hidden;
            // The first two reports are always added, so indices 0 and 1 always exist. The control
            // report's description mentions plates only when numbering is on.
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Controle de Toras", $"Lista as toras para conferência{(UtilizaNumeracaoDeToras ? " por nº de PLAQUETA" : "")} c/ as respectivas\n medidas", new RelatorioControleToras(), false),
                new RelatorioBase("Estoque do Pátio por Espécie", "Lista o Estoque Físico do pátio agrupado por ESPÉCIE", new RelatorioEstoqueTorasPatio(), false)
            };
            // With numbering on, the mato report takes index 2. When
            // E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN is also "S", the ambiental
            // reports take indices 3 and 4. With numbering off, only indices 0 and 1 exist.
            if (UtilizaNumeracaoDeToras)
            {
                Relatorios.Add(new RelatorioBase("Estoque do Mato por Espécie", "Lista o Estoque Físico do Mato agrupado por ESPÉCIE", new RelatorioEstoqueTorasMato(), false));
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) == "S")
                {
                    Relatorios.Add(new RelatorioBase("Estoque do Pátio por Espécie - Ambiental", "Lista o Estoque Físico do pátio agrupado por ESPÉCIE p/ Controle\n Ambiental", new RelatorioEstoqueTorasPatioAmbiental(), false));
                    Relatorios.Add(new RelatorioBase("Estoque do Pátio por Espécie - Ambiental 3 Colunas", "Lista o Estoque Físico do pátio agrupado por ESPÉCIE p/ Controle\n Ambiental em 3 Colunas", new RelatorioEstoqueTorasPatioAmbiental3Col(), false));
                }
            }
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Loads every filter list before the SelectedValue assignments below, which need the
            // item sources in place. The null arguments are fine because the handler ignores its
            // parameters.
            limpaFiltrosButton_Click(null, null);
            // Choosing index 0 normally raises SelectionChanged, which shows the control report's
            // panels and resets its dates.
            selecaoRelatorioListBox.SelectedIndex = 0;
            // These values override the defaults just set by limpaFiltrosButton_Click, so the
            // window opens with the filter values kept in SelecaoFiltroEstoqueToras.
            dataInicialTextBox.Text = SelecaoFiltroEstoqueToras.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroEstoqueToras.DataFinalAtual.ToShortDateString();
            patioEstoqueSelecaoComboBox.SelectedValue = SelecaoFiltroEstoqueToras.PatioAtual;
            especieSelecaoComboBox.SelectedValue = SelecaoFiltroEstoqueToras.EspecieAtual;
            tipoBaixaToraSelecaoComboBox.SelectedValue = SelecaoFiltroEstoqueToras.TipoBaixaAtual;
            origemToraSelecaoComboBox.SelectedValue = SelecaoFiltroEstoqueToras.OrigemAtual;
            statusToraSelecaoComboBox.SelectedValue = SelecaoFiltroEstoqueToras.StatusAtual;
            selecaoRelatorioListBox.Focus();
        }
        #region Event Handlers

        /// <summary>
        /// Shows or hides filter panels for the chosen report index and forces the status combo
        /// where the report implies a status. The numbering rule after the switch is applied last,
        /// so it wins.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                // Control report: every panel and the inconsistency check box are shown, and the
                // dates are restored from SelecaoFiltroEstoqueToras each time it is chosen again.
                case 0:
                    tipoBaixaStackPanel.Visibility = Visibility.Visible;
                    statusToraStackPanel.Visibility = Visibility.Visible;
                    confirmacaoPatioStackPanel.Visibility = Visibility.Visible;
                    patioStackPanel.Visibility = Visibility.Visible;
                    origemStackPanel.Visibility = Visibility.Visible;
                    matoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroEstoqueToras.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroEstoqueToras.DataFinalAtual.ToShortDateString();
                    inconsistenciasCheckBox.Visibility = Visibility.Visible;
                    break;
                // Pátio reports (plain and both ambiental ones) use only the period and species.
                // Status is set to "P" and the mato panel is hidden, so no mato keys are collected
                // for them.
                case 1:
                case 3:
                case 4:
                    tipoBaixaStackPanel.Visibility = Visibility.Collapsed;
                    statusToraStackPanel.Visibility = Visibility.Collapsed;
                    confirmacaoPatioStackPanel.Visibility = Visibility.Collapsed;
                    statusToraSelecaoComboBox.SelectedValue = "P";
                    patioStackPanel.Visibility = Visibility.Collapsed;
                    inconsistenciasCheckBox.Visibility = Visibility.Collapsed;
                    origemStackPanel.Visibility = Visibility.Collapsed;
                    matoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                // Mato report: only mato, period and species remain, and status is set to "M". The
                // mato panel stays visible, so at least one mato must be picked before generating.
                case 2:
                    tipoBaixaStackPanel.Visibility = Visibility.Collapsed;
                    statusToraStackPanel.Visibility = Visibility.Collapsed;
                    confirmacaoPatioStackPanel.Visibility = Visibility.Collapsed;
                    patioStackPanel.Visibility = Visibility.Collapsed;
                    origemStackPanel.Visibility = Visibility.Collapsed;
                    statusToraSelecaoComboBox.SelectedValue = "M";
                    matoStackPanel.Visibility = Visibility.Visible;
                    inconsistenciasCheckBox.Visibility = Visibility.Collapsed;
                    break;
            }
            // Without numbering these panels stay hidden whatever case ran. Their combos are still
            // checked for a selection in gerarRelatorioButton_Click.
            if (!UtilizaNumeracaoDeToras)
            {
                statusToraStackPanel.Visibility = Visibility.Collapsed;
                confirmacaoPatioStackPanel.Visibility = Visibility.Collapsed;
                tipoBaixaStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Esc leaves through the same path as the exit button, including the cancel question. F9
        /// generates through the same path as the generate button, including its busy guard.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }
            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Asks only while a generation is running, and Botao1 requests the cancel. The window
        /// closes whether or not the user cancels.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta("Deseja Cancelar a geração do Relatório") ==
                    BotaoSelecao.Botao1)
                {
                    // CancelAsync only sets CancellationPending. The work stops at the next
                    // TarefaAtual assignment, when the handler sets OperacaoAsyncCancelada and the
                    // current loop breaks.
                    RelatorioWorker.CancelAsync();
                }
            }
            Close();
        }

        /// <summary>
        /// Enter on the report list is swallowed and turned into a simulated Tab press, so focus
        /// moves on to the next control instead of triggering a default action.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
        }

        /// <summary>
        /// Checks the filters, captures their values and starts the worker. The work runs on the
        /// worker-side instance, and the report is opened in RunWorkerCompleted.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Only one generation at a time; a second click while the worker is busy only shows a
            // message.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe("Já existe um Relatório em processamento.");
                return;
            }
            // Cleared here and again just before starting, so a cancel from an earlier run cannot
            // stop this one.
            OperacaoAsyncCancelada = false;
            // Stored in the static field so the worker-side instance can branch on the same
            // report. A null selection or a report without a class stops here.
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.");
                return;
            }
            // Parameters from an earlier run are dropped. They are set again in RunWorkerCompleted
            // after a successful run.
            relatorio.Parametros.Clear();
            // Stays empty when the mato panel is hidden. CarregaDadosRelatorio reads it only in
            // the control and mato branches, where an empty list would skip every record; that is
            // why at least one mato is required whenever the panel shows.
            var listaMatoSelecionado = new List<short>();
            if (matoStackPanel.Visibility == Visibility.Visible)
            {
                listaMatoSelecionado.AddRange(matoSelecaoListBox.SelectedItems.Cast<ItemCaixaCombinacao>().Select(item => item.chaveNumerica));
                if (listaMatoSelecionado.Count < 1)
                {
                    MensagemAlerta.Exibe("Opa! Faltou selecionar ao menos 1 Mato.");
                    matoSelecaoListBox.Focus();
                    return;
                }
            }
            // Each combo needs a selection. The first combo without one gets focus, and the method
            // returns before any worker is created.
            if (especieSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa! A espécie não foi selecionada corretamente .");
                especieSelecaoComboBox.Focus();
                return;
            }
            if (patioEstoqueSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa! O pátio não foi selecionado corretamente .");
                patioEstoqueSelecaoComboBox.Focus();
                return;
            }
            if (origemToraSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa! A origem não foi selecionada corretamente .");
                origemToraSelecaoComboBox.Focus();
                return;
            }
            if (tipoBaixaToraSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa! O tipo de baixa não foi selecionada corretamente .");
                tipoBaixaToraSelecaoComboBox.Focus();
                return;
            }
            if (statusToraSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Status da Tora recusado !");
                statusToraSelecaoComboBox.Focus();
                return;
            }
            if (confirmacaoPatioComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Opção de Confirmação no Pátio recusada !");
                confirmacaoPatioComboBox.Focus();
                return;
            }
            DateTime dataInicial, dataFinal;
            // Both dates are parsed with the current culture. dataFinal is parsed only when
            // dataInicial succeeds, and either failure returns with focus on the initial date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido");
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates are accepted and give a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }
            OperacaoAsyncCancelada = false;
            progressoStackPanel.Visibility = Visibility.Visible;
            // SelectedValue is parsed as an integer, so a non-numeric value throws here on the UI
            // thread. The queries treat 0 as no species or pátio filter.
            var especieSelecionada = int.Parse(especieSelecaoComboBox.SelectedValue.ToString());
            var patioEstoqueSelecionado = int.Parse(patioEstoqueSelecaoComboBox.SelectedValue.ToString());
            // The control values are copied into locals because WPF controls belong to the UI
            // thread. The worker lambda below uses these copies, not the controls.
            var origemToraSelecionado = origemToraSelecaoComboBox.SelectedValue;
            var tipoBaixaToraSelecionado = tipoBaixaToraSelecaoComboBox.SelectedValue;
            var statusToraSelecionado = statusToraSelecaoComboBox.SelectedValue;
            var confirmacaoPatioSelecionado = confirmacaoPatioComboBox.SelectedValue;
            var checarInconsistencias = inconsistenciasCheckBox.IsChecked.Value;
            // A new empty list is assigned to the shared static field before the worker starts, so
            // rows from an earlier run are not carried into this one.
            ListaEstoqueTora = new List<ItemEstoqueTora1>();
            // A second instance of this window runs the generation. Its constructor repeats the
            // parameter reads and the filter-list loading, its UtilizaNumeracaoDeToras comes from
            // the same parameter, and RunWorkerCompleted closes it.
            RelatorioWindowAsync geradorRelatorio = new RelatorioWindowAsync();
            // Both features are turned on because the progress handler calls ReportProgress and
            // sairButton_Click calls CancelAsync.
            RelatorioWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            RelatorioWorker.DoWork += (o, args) =>
            {
                // Subscribed inside DoWork, so each report comes from the worker thread.
                // BackgroundWorker delivers ProgressChanged on the thread that called
                // RunWorkerAsync.
                geradorRelatorio.TarefaAtualModificada += (by, q) =>
                {
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                    // args.Cancel makes RunWorkerCompleted see Cancelled and return early.
                    // OperacaoAsyncCancelada makes the loops in CarregaDadosRelatorio break at
                    // their next check.
                    if (RelatorioWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };
                // The captured SelectedValue objects are turned into strings, so the codes reach
                // the queries as text such as "T" for all.
                string retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, listaMatoSelecionado, especieSelecionada, patioEstoqueSelecionado, origemToraSelecionado.ToString(), tipoBaixaToraSelecionado.ToString(), statusToraSelecionado.ToString(), confirmacaoPatioSelecionado.ToString(), checarInconsistencias);
                // The result type tells the completion handler what happened: true for success,
                // the stored Exception when CarregaDadosRelatorio caught one, and otherwise the
                // returned text.
                if (retorno == "Sucesso")
                    args.Result = true;
                else
                {
                    if (geradorRelatorio.ErroOcorrido != null)
                        args.Result = geradorRelatorio.ErroOcorrido;
                    else
                        args.Result = retorno;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
                GerenciadorMemoria.LimpaLixo();
            };
            // Runs on the UI thread. Owner must be a Principal, and UserState must hold a '|' for
            // index 1 to exist; every TarefaAtual text here has one. For "Processando Entradas ...
            // 42|<elapsed>  Processando 3 de 8 itens", the status label gets "Processando Entradas
            // ...  42" and the elapsed label gets the rest.
            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                ((Principal)Owner).StatusAtual = "Gerando o Relatório de Estoque de Toras em segundo plano...";
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + @"%";
                // ProgressPercentage comes from PercentualProgresso, so the bar moves in the same
                // whole-number steps.
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // The worker-side instance is closed first, whatever the outcome, and the owner's
                // status text is cleared.
                geradorRelatorio.Close();
                ((Principal)Owner).StatusAtual = "";
                // On cancel nothing is shown or opened. ListaEstoqueTora keeps the rows built up
                // to that point until the next run replaces it.
                if (args.Cancelled)
                    return;
                if (args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                else if (args.Result is bool)
                {
                    // A successful run with no rows only shows a message; the report is not opened
                    // and the progress panel stays as it was.
                    if (!ListaEstoqueTora.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe("Sem Lançamentos para imprimir.");
                        return;
                    }
                    // The shared rows become the data source of the Crystal Reports class of the
                    // selected report.
                    classeRelatorio.SetDataSource(ListaEstoqueTora);
                    relatorio.Parametros.Clear();
                    // The title starts with the period label: the log registration date for the
                    // control report, the movement date for all others. When both dates are the
                    // same day only one date is written; otherwise it reads "<inicial> a <final>".
                    var tituloFiltroRelatorio = classeRelatorio is RelatorioControleToras
                        ? $"Período de CADASTRO DAS TORAS: " : $"Período do Movimento: ";
                    tituloFiltroRelatorio += $"{dataInicial.ToShortDateString()}" +
                                             $"{(dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}")}";
                    // The mato report has no pátio filter, so only that report leaves out the
                    // pátio name.
                    if (!(classeRelatorio is RelatorioEstoqueTorasMato))
                        tituloFiltroRelatorio += $" Pátio:{patioEstoqueSelecaoComboBox.Text}";

                    tituloFiltroRelatorio += $"\n Espécie:{especieSelecaoComboBox.Text}";
                    // Status is named only for the control report with numbering on, the only case
                    // in which its panel can be visible.
                    if (selecaoRelatorioListBox.SelectedIndex == 0 && UtilizaNumeracaoDeToras)
                        tituloFiltroRelatorio += $" Status das Toras:{statusToraSelecaoComboBox.Text}";
                    // Adds the mato header when the panel is visible. The loop below then appends
                    // the text of each selected mato followed by a space.
                    if (matoStackPanel.Visibility == Visibility.Visible)
                        tituloFiltroRelatorio += $"\nMato(s): ";
                    foreach (ItemCaixaCombinacao matoSelecionado in matoSelecaoListBox.SelectedItems)
                    {
                        tituloFiltroRelatorio += $"{matoSelecionado.texto} ";
                    }
                    // Index 0 of these combos is the "TODAS" entry added by
                    // limpaFiltrosButton_Click, so an index above 0 means a real filter. One line
                    // break is added when either of them appears.
                    if (origemToraSelecaoComboBox.SelectedIndex > 0 || tipoBaixaToraSelecaoComboBox.SelectedIndex > 0)
                        tituloFiltroRelatorio += "\n";
                    if (origemToraSelecaoComboBox.SelectedIndex > 0)
                        tituloFiltroRelatorio += $" Origem das Toras:{origemToraSelecaoComboBox.Text}";
                    // Tipo de baixa is named only for the control report, the one that shows that
                    // panel.
                    if (tipoBaixaToraSelecaoComboBox.SelectedIndex > 0 && selecaoRelatorioListBox.SelectedIndex == 0)
                        tituloFiltroRelatorio += $" Tipo de Baixa:{tipoBaixaToraSelecaoComboBox.Text}";
                    // For the control report, any confirmation choice other than all adds a line
                    // saying whether the logs were confirmed or not confirmed in the pátio.
                    if (classeRelatorio is RelatorioControleToras && confirmacaoPatioComboBox.SelectedValue != "T")
                        tituloFiltroRelatorio += "\n Toras " + (confirmacaoPatioComboBox.SelectedValue == "C" ? "CONFIRMADAS NO PÁTIO" : "NÃO CONFIRMADAS NO PÁTIO");
                    relatorio.DefineParametro("tituloFiltroRelatorio", tituloFiltroRelatorio);
                    // dataEstoqueInicial is the day before dataInicial, matching the rows the
                    // branches place in the anterior columns (dates before dataInicial). A period
                    // starting on the 10th labels the opening stock with the 9th. dataEstoqueFinal
                    // is the raw text of the final date box.
                    relatorio.DefineParametro("dataEstoqueInicial", dataInicial.AddDays(-1).ToShortDateString());
                    relatorio.DefineParametro("dataEstoqueFinal", dataFinalTextBox.Text);
                    relatorio.DefineParametro("utilizaNumeracao", UtilizaNumeracaoDeToras);
                    relatorio.DefineParametro("subTitulo", UtilizaNumeracaoDeToras ? $" - por Plaqueta" : "");
                    relatorio.FonteDeDadosLocal = true;
                    // Hands the fully configured report to Report. The progress panel is hidden
                    // only on this success path.
                    new Report(relatorio);
                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    // Any other text from CarregaDadosRelatorio is shown as an alert with
                    // CorFundo.Amarelo.
                    MensagemAlerta.Exibe((string)args.Result, CorFundo.Amarelo);
                }
                else
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
            };
            // Returns at once. Everything after this happens in the three handlers above.
            RelatorioWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Each activation hides the progress panel, dims the owner to 30% opacity and puts focus
        /// on the initial date. RelatorioWindow_Deactivated brings the owner back to full opacity.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            progressoStackPanel.Visibility = Visibility.Hidden;
            if (Owner != null)
                Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Rebuilds every filter list and resets its selection; the constructor also calls it. The
        /// pátio, mato and species lists keep only the entries used by at least one registered log,
        /// and each candidate is checked with Any against dalvatec_cadastro_tora.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // The context is needed only for the three narrowed lists, so it is disposed before
            // the fixed lists are built.
            using (var entidades = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var listaCadastroTora = entidades.dalvatec_cadastro_tora;

                #region Filtro do Patio de Estoque da Tora
                var listaFiltradasPatios = new PatioEstoqueToraItem().ListaItens
                    .Where(item => listaCadastroTora.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica)).ToList();

                // An all-entry with key 0 goes first in each narrowed list; CarregaDadosRelatorio
                // reads 0 as no filter for pátio, species and mato.
                listaFiltradasPatios.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                patioEstoqueSelecaoComboBox.ItemsSource = listaFiltradasPatios;
                patioEstoqueSelecaoComboBox.SelectedIndex = 0;
                #endregion

                #region Filtro de Mato
                var listaFiltradasMatos = new MatoExtracaoItem().ListaItens
                    .Where(item => listaCadastroTora.Any(p => p.codi_mato_extracao == item.chaveNumerica)).ToList();

                listaFiltradasMatos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                // The mato list gets no default selection, so a mato must be picked before
                // generating any report that shows the mato panel.
                matoSelecaoListBox.ItemsSource = listaFiltradasMatos;
                #endregion

                #region Filtro Especie Madeira
                var listaFiltradasEspecies = new EspecieMadeiraItem().ListaItens
                    .Where(item => listaCadastroTora.Any(p => p.codi_especie_madeira == item.chaveNumerica)).ToList();

                listaFiltradasEspecies.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                especieSelecaoComboBox.ItemsSource = listaFiltradasEspecies;
                especieSelecaoComboBox.SelectedIndex = 0;
                #endregion
            }
            #region Filtro Status Toras
            var listaStatusToras = new StatusToraItem().ListaItens;
            // The "T" code of the added entry is the value the control query treats as any status.
            listaStatusToras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            statusToraSelecaoComboBox.ItemsSource = listaStatusToras;
            // With numbering on, index 3 is preselected, and which status sits there depends on
            // the order of StatusToraItem. Otherwise index 0, the "TODAS" entry, is selected.
            statusToraSelecaoComboBox.SelectedIndex = UtilizaNumeracaoDeToras ? 3 : 0;
            #endregion
            #region ConfirmacaoPatio
            // The codes T, C and N match the confirmation test in the control query: C keeps logs
            // whose confirmation code is above zero, and N keeps those with zero or null.
            var listaConfirmacaoPatioStackPanel = new List<ItemCaixaCombinacao>();
            listaConfirmacaoPatioStackPanel.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            listaConfirmacaoPatioStackPanel.Insert(1, new ItemCaixaCombinacao("C", 0, "CONFIRMADAS"));
            listaConfirmacaoPatioStackPanel.Insert(2, new ItemCaixaCombinacao("N", 0, "NÃO CONFIRMADAS"));
            confirmacaoPatioComboBox.ItemsSource = listaConfirmacaoPatioStackPanel;
            confirmacaoPatioComboBox.SelectedIndex = 0;
            #endregion
            #region Filtro Origem Toras
            // As with status, "T" is the code the control query treats as any origin.
            var listaOrigemTora = new OrigemToraItem().ListaItens;
            listaOrigemTora.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            origemToraSelecaoComboBox.ItemsSource = listaOrigemTora;
            origemToraSelecaoComboBox.SelectedIndex = 0;
            #endregion
            #region Filtro Tipo Baixa Toras
            // "T" is again the code for no tipo de baixa filter in the control query.
            var listaTipoBaixaToras = new TipoBaixaToraItem().ListaItens;
            listaTipoBaixaToras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            tipoBaixaToraSelecaoComboBox.ItemsSource = listaTipoBaixaToras;
            tipoBaixaToraSelecaoComboBox.SelectedIndex = 0;
            #endregion
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }
        #endregion

        #region Metodos Auxiliares
        /// <summary>
        /// Fills ListaEstoqueTora for the report in the static relatorio and branches on its class.
        /// The control report gets one row per log; the pátio reports get signed rows for entradas,
        /// serragens and outras saídas; the mato report gets extractions and, with negative sign,
        /// transports. It updates TarefaAtual and PercentualProgresso, checks
        /// OperacaoAsyncCancelada once per outer record, and returns "Sucesso", or "ERRO" with
        /// ErroOcorrido set.
        /// </summary>
        private string CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, List<short> listaMatoSelecionado, int especieSelecionada, int patioEstoqueSelecionado, string origemToraSelecionado, string tipoBaixaToraSelecionado, string statusToraSelecionado, string confirmacaoPatioSelecionado, bool checarInconsistencias)
        {
            try
            {
                // Start time for the elapsed text shown with every progress update.
                var horaInicio = DateTime.Now;
                int totalItens = 0;
                using (DalvatecEntidades entidades = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // CommandTimeout is in seconds, so each query may run for up to eight minutes
                    // before failing.
                    entidades.CommandTimeout = 480;
                    // A decimal counter starting at 1, so the last record gives 100%. For example,
                    // 8 of 8 gives 100, and 1 of 8 gives 12.5, which Math.Round's default
                    // half-to-even rounding turns into 12.
                    decimal numeroItemAtual = 1;
                    if (relatorio.ClasseRelatorio is RelatorioControleToras)
                    {
                        // All filters run in the database. The registration date must lie within
                        // the period, both ends included, and species, pátio, status,
                        // confirmation, origin and tipo de baixa are each skipped when they hold
                        // their all-value (0 or "T").
                        var listaOperacoes = (from p in
                                entidades.dalvatec_cadastro_tora
                                where
                                    p.data_cadastro_tora >= dataInicial && p.data_cadastro_tora <= dataFinal
                                    && (especieSelecionada == 0 || p.codi_especie_madeira == especieSelecionada)
                                    && (patioEstoqueSelecionado == 0 || p.codi_patio_estoque_tora == patioEstoqueSelecionado)
                                    && (statusToraSelecionado == "T" || p.stat_tora == statusToraSelecionado)
                                    && (confirmacaoPatioSelecionado == "T" || confirmacaoPatioSelecionado == "C" && p.codi_confirmacao_tora_patio > 0 || confirmacaoPatioSelecionado == "N" && (p.codi_confirmacao_tora_patio == 0 || p.codi_confirmacao_tora_patio == null))
                                    && (origemToraSelecionado == "T" || origemToraSelecionado == p.tipo_origem_tora)
                                    && (tipoBaixaToraSelecionado == "T" || tipoBaixaToraSelecionado == p.tipo_baixa_tora)
                                select p).ToList();
                        decimal numeroTotalItens = listaOperacoes.Count;
                        foreach (var tora in listaOperacoes)
                        {
                            if (OperacaoAsyncCancelada)
                            {
                                break;
                            }
                            // The first assignment reports the previous percentage with an empty
                            // elapsed part. The second one, after PercentualProgresso is updated,
                            // reports the new percentage with elapsed time and counts.
                            TarefaAtual = $"Processando Relátorio ...  {tora.codi_tora}|";
                            PercentualProgresso = (int)Math.Round((numeroItemAtual / numeroTotalItens) * 100, 0);
                            var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            TarefaAtual += $"{tempoDecorrido}  Processando {numeroItemAtual} de {numeroTotalItens} itens";
                            // Incremented before the skips below, so skipped logs still move the
                            // progress forward.
                            numeroItemAtual++;

                            // Logs with zero geometric volume are left out of the listing.
                            if (tora.metr_cubico_geometrico == 0)
                            {
                                continue;
                            }
                            // A log passes when the list holds 0 or its own mato code. With keys
                            // {3, 7}, only logs from mato 3 or 7 pass, and a log with no mato
                            // counts as 0 and is dropped unless 0 is selected.
                            bool pular = true;
                            foreach (short codigoMatoSelecionado in listaMatoSelecionado)
                            {
                                if (codigoMatoSelecionado == 0 || codigoMatoSelecionado == (tora.codi_mato_extracao ?? 0))
                                {
                                    pular = false;
                                    break;
                                }
                            }
                            if (pular)
                            {
                                continue;
                            }
                            // Missing values get placeholders: number 0, species "???" and
                            // DateTime.MinValue as the registration date.
                            ItemEstoqueTora1 item = new ItemEstoqueTora1
                            {
                                numeroTora = tora.nume_tora ?? 0,
                                nomeEspecieMadeira = tora.dalvatec_especie_madeira == null ? "???" : tora.dalvatec_especie_madeira.nome_especie_madeira,
                                dataCadastroTora = tora.data_cadastro_tora ?? DateTime.MinValue
                            };
                            // The baixa date is set only when present, so unbaixadas logs keep the
                            // default of the item.
                            if (tora.data_baixa_tora != null)
                                item.dataBaixaTora = tora.data_baixa_tora ?? DateTime.MinValue;

                            // With no linked mato, the log's entry record is looked up. If it has
                            // a relationship, the name becomes "COMPRA " plus its razão social;
                            // otherwise "?? NÃO LOCALIZADO" stays.
                            if (tora.dalvatec_mato_extracao == null)
                            {
                                item.nomeMatoExtracao = "?? NÃO LOCALIZADO";
                                var entrada =
                                    entidades.dalvatec_entrada_tora.FirstOrDefault(p =>
                                    p.codi_entrada_tora == tora.codi_entrada_tora);
                                if (entrada != null && entrada.geral_relacionamento != null)
                                    item.nomeMatoExtracao =
                                        $"COMPRA {entrada.geral_relacionamento.nome_razao_social}";
                            }
                            else
                                item.nomeMatoExtracao = tora.dalvatec_mato_extracao.nome_mato_extracao;

                            // Location is taken from the status: B, N and M get fixed labels, and
                            // any other status uses the pátio name, or a no-pátio label when there
                            // is no linked pátio.
                            item.nomeLocalizacaoTora = " ?? TORAS NÃO LOCALIZADAS";
                            if (tora.stat_tora == "B")
                                item.nomeLocalizacaoTora = $" TORAS BAIXADAS";
                            else if (tora.stat_tora == "N")
                                item.nomeLocalizacaoTora = $" TORAS EM TRÂNSITO";
                            else if (tora.stat_tora == "M")
                                item.nomeLocalizacaoTora = $" TORAS NO MATO";
                            else
                                item.nomeLocalizacaoTora = tora.dalvatec_patio_estoque_tora != null
                                    ? tora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora
                                    : $" ?? TORAS SEM PÁTIO INFORMADO";

                            // Only with the check box ticked. The checks overwrite the location
                            // and mato texts with diagnostic text, and within each status the
                            // first matching case wins.
                            if (checarInconsistencias)
                            {
                                #region Logica para checar Inconsistencias
                                #region Tora Pátio está BAIXADA
                                // A log still marked P is flagged when any outra saída or serragem
                                // item refers to it.
                                if (tora.stat_tora == "P")
                                {
                                    var outraSaidaPatio = entidades.dalvatec_outra_saida_tora_item.Any(p =>
                                        p.codi_tora == tora.codi_tora);
                                    var serragemPatio = entidades.dalvatec_serragem_tora_item.Any(p =>
                                        p.codi_tora == tora.codi_tora);
                                    // Two FirstOrDefault lookups then fetch one code of each kind.
                                    // With both present the text becomes "Outra
                                    // Saída:<code>Serragem:<code>".
                                    if (outraSaidaPatio || serragemPatio)
                                    {
                                        item.nomeLocalizacaoTora = " ?? TORAS JA BAIXADAS QUE CONSTAM NO PATIO";
                                        item.nomeMatoExtracao = "";
                                        var outraSaida = entidades.dalvatec_outra_saida_tora_item.FirstOrDefault(p =>
                                            p.codi_tora == tora.codi_tora);
                                        if (outraSaida != null)
                                            item.nomeMatoExtracao = $"Outra Saída:{outraSaida.codi_outra_saida_tora}";
                                        var serragem =
                                            entidades.dalvatec_serragem_tora_item.FirstOrDefault(p =>
                                                p.codi_tora == tora.codi_tora);
                                        if (serragem != null)
                                            item.nomeMatoExtracao = $"{item.nomeMatoExtracao}Serragem:{serragem.codi_serragem_tora}";
                                    }
                                    #region Verifica repetição de Entrada Tora em Tora já baixada Pátio
                                    else if (entidades.dalvatec_entrada_tora_item.Count(p => p.codi_tora == tora.codi_tora) > 1)
                                    {
                                        // Reached only for P logs with no exit but more than one
                                        // entry item. Each entry code is appended followed by ",
                                        // ", giving for example "Entrada:12, 15, ".
                                        item.nomeLocalizacaoTora = " ?? TORAS COM ENTRADA DUPLICADA";
                                        item.nomeMatoExtracao = "Entrada:";
                                        var entradasTora =
                                            entidades.dalvatec_entrada_tora_item.Where(p => p.codi_tora == tora.codi_tora);
                                        foreach (var entradaTora in entradasTora)
                                        {
                                            item.nomeMatoExtracao = $"{item.nomeMatoExtracao}{entradaTora.codi_entrada_tora}, ";
                                        }
                                    }
                                    #endregion
                                }
                                #endregion
                                #region Tora está BAIXADA
                                else if (tora.stat_tora == "B")
                                {
                                    // A B log with neither an outra saída nor a serragem item is
                                    // flagged first; the duplicate checks below run only when some
                                    // exit exists.
                                    if (!entidades.dalvatec_outra_saida_tora_item.Any(p => p.codi_tora == tora.codi_tora) && !entidades.dalvatec_serragem_tora_item.Any(p => p.codi_tora == tora.codi_tora))
                                        item.nomeLocalizacaoTora = " ?? TORAS COM SERRAGEM NÃO LOCALIZADA";
                                    #region Verifica repetição de Serragem Tora em Tora já baixada
                                    else if (entidades.dalvatec_serragem_tora_item.Count(p => p.codi_tora == tora.codi_tora) > 1)
                                    {
                                        // More than one serragem item for the log: every serragem
                                        // code is listed after "Serragem:".
                                        item.nomeLocalizacaoTora = " ?? TORAS COM SERRAGEM DUPLICADA";
                                        item.nomeMatoExtracao = "Serragem:";
                                        var serragensTora =
                                            entidades.dalvatec_serragem_tora_item.Where(p => p.codi_tora == tora.codi_tora);
                                        foreach (var serragemTora in serragensTora)
                                        {
                                            item.nomeMatoExtracao += $"{serragemTora.codi_serragem_tora}, ";
                                        }
                                    }
                                    #endregion
                                    #region Verifica repetição de Outra Saida Tora em Tora já baixada
                                    else if (entidades.dalvatec_outra_saida_tora_item.Count(p => p.codi_tora == tora.codi_tora) > 1)
                                    {
                                        // Reached only when there is at most one serragem item.
                                        // More than one outra saída item: every code is listed
                                        // after "Outra Saída:".
                                        item.nomeLocalizacaoTora = " ?? TORAS COM OUTRAS SAIDAS DUPLICADA";
                                        item.nomeMatoExtracao = "Outra Saída:";
                                        var outrasSaidasTora =
                                            entidades.dalvatec_outra_saida_tora_item.Where(p => p.codi_tora == tora.codi_tora);
                                        foreach (var outraSaidaTora in outrasSaidasTora)
                                        {
                                            item.nomeMatoExtracao += $"{outraSaidaTora.codi_outra_saida_tora}, ";
                                        }
                                    }
                                    #endregion
                                    #region Verifica Tora Serrada e tambem tem outra saida simultanea
                                    else if (entidades.dalvatec_outra_saida_tora_item.Any(p => p.codi_tora == tora.codi_tora) &&
                                             entidades.dalvatec_serragem_tora_item.Any(p => p.codi_tora == tora.codi_tora))
                                    {
                                        // Reached only when each kind of exit appears at most once
                                        // but both are present. Outra saída codes are listed
                                        // first, then serragem codes, in one text.
                                        item.nomeLocalizacaoTora = " ?? TORAS SERRADA E EM OUTRAS SAIDA SIMULTANEA";
                                        item.nomeMatoExtracao = "Outra Saída:";
                                        var outrasSaidasTora =
                                            entidades.dalvatec_outra_saida_tora_item.Where(p => p.codi_tora == tora.codi_tora);
                                        foreach (var outraSaidaTora in outrasSaidasTora)
                                        {
                                            item.nomeMatoExtracao += $"{outraSaidaTora.codi_outra_saida_tora}, ";
                                        }
                                        var serragensTora =
                                            entidades.dalvatec_serragem_tora_item.Where(p => p.codi_tora == tora.codi_tora);
                                        foreach (var serragemTora in serragensTora)
                                        {
                                            item.nomeMatoExtracao += $"{serragemTora.codi_serragem_tora}, ";
                                        }
                                    }
                                    #endregion
                                }
                                #endregion
                                #endregion
                            }
                            // Null measures become 0. Each row stands for one log, and both
                            // volumes are rounded to four decimals.
                            item.comprimentoTora = tora.comp_tora_metro ?? 0;
                            item.alturaTora = tora.altu_tora_metro ?? 0;
                            item.larguraTora = tora.larg_tora_metro ?? 0;
                            item.quantidadeToras = 1;
                            item.metroCubicoAritmetico = Math.Round(tora.metr_cubico_aritmetico, 4);
                            item.metroCubicoGeometrico = Math.Round(tora.metr_cubico_geometrico, 4);
                            item.raioTora = tora.raio_tora_metro ?? 0;
                            ListaEstoqueTora.Add(item);
                        }

                        // Replaces the shared list with a copy ordered by the species name joined
                        // with the log number as one key.
                        ListaEstoqueTora = new List<ItemEstoqueTora1>(ListaEstoqueTora.OrderBy(p => p.nomeEspecieMadeira + p.numeroTora));
                    }
                    else if (relatorio.ClasseRelatorio is RelatorioEstoqueTorasPatio || relatorio.ClasseRelatorio is RelatorioEstoqueTorasPatioAmbiental || relatorio.ClasseRelatorio is RelatorioEstoqueTorasPatioAmbiental3Col)
                    {
                        // Both ambiental reports use the ambiental geometric volume and skip
                        // movements of logs that have no number.
                        var usaAmbiental = relatorio.ClasseRelatorio is RelatorioEstoqueTorasPatioAmbiental || relatorio.ClasseRelatorio is RelatorioEstoqueTorasPatioAmbiental3Col;
                        // Percentage 0 is reported while the source lists load, since no record
                        // count is known yet.
                        TarefaAtual = $"Minerando Entradas ...  |";
                        PercentualProgresso = 0;
                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        TarefaAtual += $"{tempoDecorrido}  Aguarde...";
                        List<dalvatec_entrada_tora> listaEntrada = new List<dalvatec_entrada_tora>();
                        var listaSerragens = new List<dalvatec_serragem_tora>();
                        var listaSerragensItens = new List<dalvatec_serragem_tora_item>();
                        var listaOutrasSaidas = new List<dalvatec_outra_saida_tora>();
                        #region Numeração Controlada de Toras
                        // With numbering, each movement is tied to a registered log, so species
                        // filters go through the linked dalvatec_cadastro_tora.
                        if (UtilizaNumeracaoDeToras)
                        {
                            // Every entrada up to dataFinal is loaded with no species filter.
                            // Species filtering happens in listaEntradaItem, so an entrada with no
                            // matching items adds no rows but still counts in the progress total.
                            listaEntrada = (from entradaTora in entidades.dalvatec_entrada_tora
                                            where
                                                 entradaTora.data_entrada_tora <= dataFinal
                                            select entradaTora).ToList();
                            TarefaAtual = $"Minerando Serragens e Saídas...  |";
                            PercentualProgresso = 0;
                            tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            TarefaAtual += $"{tempoDecorrido}  Aguarde...";
                            listaSerragens = (from serragemTora in entidades.dalvatec_serragem_tora
                                              where
                                                  serragemTora.data_serragem_tora <= dataFinal
                                              select serragemTora).ToList();

                            // Serragem items have no date limit here; only those of a loaded
                            // serragem are used below. Items without a linked log are excluded.
                            listaSerragensItens = (from itemSerragem in entidades.dalvatec_serragem_tora_item
                                                   where
                                                       ((itemSerragem.dalvatec_cadastro_tora != null)) &&
                                                       (especieSelecionada == 0 || itemSerragem.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada)
                                                   select itemSerragem).ToList();
                            // An outra saída is kept when any of its items belongs to a log of the
                            // chosen species.
                            listaOutrasSaidas = (from outraSaidaTora in entidades.dalvatec_outra_saida_tora
                                                 where
                                                     outraSaidaTora.data_outra_saida_tora <= dataFinal
                                                              &&
                                                              (especieSelecionada == 0 ||
                                                               outraSaidaTora.dalvatec_outra_saida_tora_item.Any(
                                                                   p => p.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada))
                                                 select outraSaidaTora).ToList();
                        }
                        #endregion
                        #region Numeração Sequencial de Toras
                        else
                        {
                            // Without numbering, entradas still filter through their items' logs.
                            // Serragens and outras saídas filter on the item's own
                            // codi_especie_madeira, since their items may have no linked log.
                            listaEntrada = (from entradaTora in entidades.dalvatec_entrada_tora
                                            where
                                                entradaTora.data_entrada_tora <= dataFinal
                                                &&
                                                   (especieSelecionada == 0 ||
                                                    entradaTora.dalvatec_entrada_tora_item.Any(
                                                        p => p.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada))
                                            select entradaTora).ToList();
                            listaSerragens = (from serragemTora in entidades.dalvatec_serragem_tora
                                              where
                                                  serragemTora.data_serragem_tora <= dataFinal
                                              && (especieSelecionada == 0 || serragemTora.dalvatec_serragem_tora_item.Any(p => p.codi_especie_madeira == especieSelecionada))
                                              select serragemTora).ToList();
                            listaOutrasSaidas = (from outraSaidaTora in entidades.dalvatec_outra_saida_tora
                                                 where
                                                     outraSaidaTora.data_outra_saida_tora <= dataFinal
                                                              &&
                                                              (especieSelecionada == 0 ||
                                                               outraSaidaTora.dalvatec_outra_saida_tora_item.Any(
                                                                   p => p.codi_especie_madeira == especieSelecionada))
                                                 select outraSaidaTora).ToList();

                            // All serragem items of the species, with no date limit; the serragem
                            // loop picks those of each loaded serragem.
                            listaSerragensItens = (from itemSerragem in entidades.dalvatec_serragem_tora_item
                                                   where
                                                       (especieSelecionada == 0 || itemSerragem.codi_especie_madeira == especieSelecionada)
                                                   select itemSerragem).ToList();
                        }
                        #endregion
                        // The '|' with nothing after it leaves the elapsed label empty for this
                        // step.
                        TarefaAtual = $"Selecionando Toras das Entradas ...  |";
                        // Only entry items with a linked log of the chosen species are kept, in
                        // both modes. AsParallel().ToList() loads the list once, and each entrada
                        // then scans it in memory.
                        var listaEntradaItem =
                            (from entradaToraItem in entidades.dalvatec_entrada_tora_item
                             where
                                 entradaToraItem.dalvatec_cadastro_tora != null
                                 && (especieSelecionada == 0 || (entradaToraItem.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada))
                             select entradaToraItem).AsParallel().ToList();

                        // Progress spans all three loops, because numeroItemAtual is not reset
                        // between them. With 4 entradas, 3 serragens and 1 outra saída the total
                        // is 8; the first serragem is number 5, and 5/8 gives 62.5, rounded
                        // half-to-even to 62.
                        decimal numeroTotalItens = listaEntrada.Count + listaSerragens.Count + listaOutrasSaidas.Count;
                        // Declared outside the loops so each catch block can name the log number
                        // of the last row built.
                        ItemEstoqueTora1 item = new ItemEstoqueTora1();
                        try
                        {
                            foreach (var entradaTora in listaEntrada)
                            {
                                if (OperacaoAsyncCancelada)
                                {
                                    break;
                                }
                                TarefaAtual = $"Processando Entradas ...  {entradaTora.codi_entrada_tora}|";
                                PercentualProgresso = (int)Math.Round((numeroItemAtual / numeroTotalItens) * 100, 0);
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                                TarefaAtual += $"{tempoDecorrido}  Processando {numeroItemAtual} de {numeroTotalItens} itens";
                                numeroItemAtual++;
                                // Items of this entrada from the in-memory list; the entrada code
                                // is the link.
                                var itensEntrada = listaEntradaItem.Where(p => p.codi_entrada_tora == entradaTora.codi_entrada_tora);
                                var dataEntradaTora = entradaTora.data_entrada_tora;
                                foreach (var itemEntradaTora in itensEntrada)
                                {
                                    // Ambiental reports skip items whose log is missing or has no
                                    // number.
                                    if (usaAmbiental && (itemEntradaTora.dalvatec_cadastro_tora == null || itemEntradaTora.dalvatec_cadastro_tora.nume_tora.EstaNuloOuZero())) continue;
                                    item = new ItemEstoqueTora1
                                    {
                                        numeroTora = itemEntradaTora.dalvatec_cadastro_tora.nume_tora ?? 0,
                                        codigoEntrada = entradaTora.codi_entrada_tora,
                                        nomeEspecieMadeira = itemEntradaTora.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira
                                    };
                                    // An entrada before dataInicial goes into the anterior
                                    // (opening) columns; one on or after it, or with a null date,
                                    // goes into the period's entry columns.
                                    if (dataEntradaTora != null && dataEntradaTora < dataInicial)
                                    {
                                        item.anteriorToras = 1;
                                        item.anteriorMetroCubicoAritmetico = Math.Round(itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                        item.anteriorMetroCubicoGeometrico = Math.Round(usaAmbiental ? itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                    }
                                    else
                                    {
                                        item.entradasToras = 1;
                                        item.entradasMetroCubicoAritmetico = Math.Round(itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                        item.entradasMetroCubicoGeometrico = Math.Round(usaAmbiental ? itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                    }
                                    // quantidadeToras and the two volume columns hold the signed
                                    // amount that adds up to the final balance: +1 and positive
                                    // volumes here, -1 and negative volumes for exits.
                                    item.quantidadeToras = 1;
                                    item.metroCubicoAritmetico = Math.Round(itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                    item.metroCubicoGeometrico = Math.Round(usaAmbiental ? itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                    item.nomeLocalizacaoTora = itemEntradaTora.dalvatec_cadastro_tora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
                                    item.statusTora = itemEntradaTora.dalvatec_cadastro_tora.stat_tora;
                                    item.codigoTora = itemEntradaTora.dalvatec_cadastro_tora.codi_tora;
                                    totalItens++;
                                    ListaEstoqueTora.Add(item);
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Shows the message with the number of the last row built, then
                            // rethrows. The outer catch stores the exception and returns "ERRO".
                            MessageBox.Show($"{err.Message}\nEntrada da Tora nº{item.numeroTora}");
                            throw;
                        }
                        try
                        {
                            foreach (var serragemTora in listaSerragens)
                            {
                                if (OperacaoAsyncCancelada)
                                {
                                    break;
                                }
                                TarefaAtual = $"Processando Serragem ...  {serragemTora.codi_serragem_tora}|";
                                PercentualProgresso = (int)Math.Round((numeroItemAtual / numeroTotalItens) * 100, 0);
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                                TarefaAtual +=
                                    $"{tempoDecorrido}  Processando {numeroItemAtual} de {numeroTotalItens} itens.";
                                numeroItemAtual++;
                                // Items of this serragem, taken from the preloaded list by
                                // serragem code.
                                var itensSerragem =
                                    listaSerragensItens.Where(p => p.codi_serragem_tora == serragemTora.codi_serragem_tora).ToList();
                                var dataSerragemTora = serragemTora.data_serragem_tora;
                                foreach (var itemSerragem in itensSerragem)
                                {
                                    // Same ambiental rule as for entradas. When it is off, items
                                    // without a linked log fall to the else branch and use their
                                    // own values.
                                    if (usaAmbiental && (itemSerragem.dalvatec_cadastro_tora == null || itemSerragem.dalvatec_cadastro_tora.nume_tora.EstaNuloOuZero())) continue;
                                    item = new ItemEstoqueTora1()
                                    {
                                        codigoSerragem = serragemTora.codi_serragem_tora
                                    };
                                    if (itemSerragem.dalvatec_cadastro_tora != null)
                                    {
                                        item.numeroTora = itemSerragem.dalvatec_cadastro_tora.nume_tora ?? 0;
                                        item.nomeEspecieMadeira = itemSerragem.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                                        // A serragem before dataInicial lowers the opening balance
                                        // with -1 and negative volumes. Inside the period it adds
                                        // 1 and a positive volume to the exit columns, while
                                        // quantidadeToras stays -1. A 0.5 m³ log entered before
                                        // the period and sawn inside it gives anterior 1 / 0.5,
                                        // saídas 1 / 0.5 and net quantidadeToras 0.
                                        if (dataSerragemTora != null && dataSerragemTora < dataInicial)
                                        {
                                            item.anteriorToras = -1;
                                            item.anteriorMetroCubicoAritmetico = -Math.Round(itemSerragem.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                            item.anteriorMetroCubicoGeometrico = -Math.Round(usaAmbiental ? itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                        }
                                        else
                                        {
                                            item.saidasToras = 1;
                                            item.saidasMetroCubicoAritmetico = Math.Round(itemSerragem.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);

                                            item.saidasMetroCubicoGeometrico = Math.Round(usaAmbiental ? itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);

                                        }
                                        item.quantidadeToras = -1;
                                        item.metroCubicoAritmetico = -Math.Round(itemSerragem.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                        item.metroCubicoGeometrico = -Math.Round(usaAmbiental ? itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico_amb : itemSerragem.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                        // Location and status come from the linked log, as for
                                        // entradas.
                                        item.nomeLocalizacaoTora = itemSerragem.dalvatec_cadastro_tora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
                                        item.statusTora = itemSerragem.dalvatec_cadastro_tora.stat_tora;
                                    }
                                    else
                                    {
                                        // Without a linked log the species, or "???" when absent,
                                        // and the volumes come from the serragem item itself. No
                                        // location or status is set.
                                        item.nomeEspecieMadeira = itemSerragem.dalvatec_especie_madeira == null ? "???" : itemSerragem.dalvatec_especie_madeira.nome_especie_madeira;
                                        if (dataSerragemTora != null && dataSerragemTora < dataInicial)
                                        {
                                            item.anteriorToras = -1;
                                            item.anteriorMetroCubicoAritmetico = -Math.Round(itemSerragem.metr_cubico_aritmetico, 4);
                                            item.anteriorMetroCubicoGeometrico = -Math.Round(itemSerragem.metr_cubico_geometrico, 4);
                                        }
                                        else
                                        {
                                            item.saidasToras = 1;
                                            item.saidasMetroCubicoAritmetico =
                                                Math.Round(itemSerragem.metr_cubico_aritmetico, 4);

                                            item.saidasMetroCubicoGeometrico =
                                                Math.Round(itemSerragem.metr_cubico_geometrico, 4);

                                        }
                                        item.quantidadeToras = -1;
                                        item.metroCubicoAritmetico = -Math.Round(itemSerragem.metr_cubico_aritmetico, 4);
                                        item.metroCubicoGeometrico = -Math.Round(itemSerragem.metr_cubico_geometrico, 4);
                                    }
                                    // One row per serragem item, signed as above.
                                    ListaEstoqueTora.Add(item);
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Same pattern as the entry loop: report the number of the last row
                            // built, then rethrow to the outer catch.
                            MessageBox.Show($"{err.Message}\nSerragem da Tora nº{item.numeroTora}");
                            throw;
                        }
                        try
                        {
                            foreach (var outraSaidaTora in listaOutrasSaidas)
                            {
                                if (OperacaoAsyncCancelada)
                                {
                                    break;
                                }
                                TarefaAtual = $"Processando outras saidas ...  {outraSaidaTora.codi_outra_saida_tora}|";
                                PercentualProgresso = (int)Math.Round((numeroItemAtual / numeroTotalItens) * 100, 0);
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                                TarefaAtual +=
                                    $"{tempoDecorrido}  Processando {numeroItemAtual} de {numeroTotalItens} itens";
                                numeroItemAtual++;
                                // Items of this outra saída are read through its navigation
                                // collection. With numbering the species is checked on the linked
                                // log; without it, on the item's own species code.
                                List<dalvatec_outra_saida_tora_item> itensOutraSaida = new List<dalvatec_outra_saida_tora_item>();
                                if (UtilizaNumeracaoDeToras)
                                    itensOutraSaida = outraSaidaTora.dalvatec_outra_saida_tora_item
                                    .Where(
                                        p =>
                                            (p.dalvatec_cadastro_tora != null)
                                            && (especieSelecionada == 0 || p.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada)).ToList();
                                else
                                    itensOutraSaida = outraSaidaTora.dalvatec_outra_saida_tora_item
                                    .Where(
                                        p => (especieSelecionada == 0 || p.codi_especie_madeira == especieSelecionada)).ToList();
                                var dataOutraSaida = outraSaidaTora.data_outra_saida_tora;
                                foreach (var itemOutraSaida in itensOutraSaida)
                                {
                                    // Same ambiental skip as in the other two loops.
                                    if (usaAmbiental && (itemOutraSaida.dalvatec_cadastro_tora == null || itemOutraSaida.dalvatec_cadastro_tora.nume_tora.EstaNuloOuZero())) continue;
                                    item = new ItemEstoqueTora1
                                    {
                                        codigoOutraSaida = outraSaidaTora.codi_outra_saida_tora
                                    };
                                    if (itemOutraSaida.dalvatec_cadastro_tora != null)
                                    {
                                        item.numeroTora = itemOutraSaida.dalvatec_cadastro_tora.nume_tora ?? 0;
                                        item.nomeEspecieMadeira = itemOutraSaida.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                                        // Same sign rules as serragem: -1 in the anterior columns
                                        // before dataInicial, otherwise +1 in the exit columns,
                                        // with quantidadeToras always -1.
                                        if (dataOutraSaida != null && dataOutraSaida < dataInicial)
                                        {
                                            item.anteriorToras = -1;
                                            item.anteriorMetroCubicoAritmetico = -Math.Round(itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                            item.anteriorMetroCubicoGeometrico = -Math.Round(usaAmbiental
                                               ? itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico_amb
                                               : itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                        }
                                        else
                                        {
                                            item.saidasToras = 1;
                                            item.saidasMetroCubicoAritmetico = Math.Round(itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                            item.saidasMetroCubicoGeometrico =
                                                Math.Round(usaAmbiental
                                                    ? itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico_amb
                                                    : itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);

                                        }
                                        item.quantidadeToras = -1;
                                        item.metroCubicoAritmetico = -Math.Round(itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                                        item.metroCubicoGeometrico = -Math.Round(usaAmbiental
                                            ? itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico_amb
                                            : itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
                                        item.nomeLocalizacaoTora = itemOutraSaida.dalvatec_cadastro_tora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
                                        item.statusTora = itemOutraSaida.dalvatec_cadastro_tora.stat_tora;
                                    }
                                    else
                                    {
                                        // Without a linked log, species and volumes come from the
                                        // outra saída item itself, and no location or status is
                                        // set.
                                        item.nomeEspecieMadeira = itemOutraSaida.dalvatec_especie_madeira.nome_especie_madeira;
                                        if (dataOutraSaida != null && dataOutraSaida < dataInicial)
                                        {
                                            item.anteriorToras = -1;
                                            item.anteriorMetroCubicoAritmetico = -Math.Round(itemOutraSaida.metr_cubico_aritmetico, 4);
                                            item.anteriorMetroCubicoGeometrico = -Math.Round(itemOutraSaida.metr_cubico_geometrico, 4);
                                        }
                                        else
                                        {
                                            item.saidasToras = 1;
                                            item.saidasMetroCubicoAritmetico = Math.Round(itemOutraSaida.metr_cubico_aritmetico, 4);
                                            item.saidasMetroCubicoGeometrico = Math.Round(itemOutraSaida.metr_cubico_geometrico, 4);
                                        }
                                        item.quantidadeToras = -1;
                                        item.metroCubicoAritmetico = -Math.Round(itemOutraSaida.metr_cubico_aritmetico, 4);
                                        item.metroCubicoGeometrico = -Math.Round(itemOutraSaida.metr_cubico_geometrico, 4);
                                    }
                                    ListaEstoqueTora.Add(item);
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Names the last log number, then rethrows to the outer catch.
                            MessageBox.Show($"{err.Message}\nOutras Saídas da Tora nº{item.numeroTora}");
                            throw;
                        }
                    }
                    else if (relatorio.ClasseRelatorio is RelatorioEstoqueTorasMato)
                    {
                        #region Entrada de Toras pela Extração
                        // Extractions with a cut date up to dataFinal are the mato entries; the
                        // species is checked through the linked log.
                        var listaOperacoes = (from p in
                                entidades.dalvatec_extracao_tora
                                              where
                                                  p.data_corte_tora <= dataFinal
                                                  && (especieSelecionada == 0 || p.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada)
                                              select p).ToList();
                        // Progress counts only extractions; the transport loop below does not
                        // update TarefaAtual or the percentage.
                        decimal numeroTotalItens = listaOperacoes.Count;
                        foreach (var operacaoTora in listaOperacoes)
                        {
                            if (OperacaoAsyncCancelada)
                            {
                                break;
                            }
                            TarefaAtual = $"Processando Relátorio ...  {operacaoTora.codi_extracao_tora}|";
                            PercentualProgresso = (int)Math.Round((numeroItemAtual / numeroTotalItens) * 100, 0);
                            var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            TarefaAtual += $"{tempoDecorrido}  Processando {numeroItemAtual} de {numeroTotalItens} itens";
                            numeroItemAtual++;
                            // Extractions without a linked log or with zero geometric volume are
                            // skipped, after the counter has moved.
                            if (operacaoTora.dalvatec_cadastro_tora == null || operacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico == 0)
                            {
                                continue;
                            }
                            // Same mato rule as the control report: key 0 passes all, otherwise
                            // the log's mato code must be among the selected keys.
                            bool pular = true;
                            foreach (short codigoMatoSelecionado in listaMatoSelecionado)
                            {
                                if (codigoMatoSelecionado == 0 || codigoMatoSelecionado == (operacaoTora.dalvatec_cadastro_tora.codi_mato_extracao ?? 0))
                                {
                                    pular = false;
                                    break;
                                }
                            }
                            if (pular)
                            {
                                continue;
                            }
                            // The cut date is stored in dataCadastroTora, with DateTime.MinValue
                            // when it is missing.
                            var item = new ItemEstoqueTora1
                            {
                                dataCadastroTora = operacaoTora.data_corte_tora ?? DateTime.MinValue
                            };
                            // When species or mato is missing, the label names the log number
                            // instead, such as "TORA 15 ESPÉCIE ??".
                            item.nomeEspecieMadeira = operacaoTora.dalvatec_cadastro_tora.dalvatec_especie_madeira == null ? $"TORA {operacaoTora.dalvatec_cadastro_tora.nume_tora} ESPÉCIE ??" : operacaoTora.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                            item.nomeLocalizacaoTora = operacaoTora.dalvatec_cadastro_tora.dalvatec_mato_extracao == null ? $"TORA {operacaoTora.dalvatec_cadastro_tora.nume_tora} MATO ??" : operacaoTora.dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao;

                            // Cuts before dataInicial go into the anterior columns, others into
                            // the entry columns. Volumes are copied unrounded, unlike in the pátio
                            // branch.
                            if (operacaoTora.data_corte_tora != null && operacaoTora.data_corte_tora < dataInicial)
                            {
                                item.anteriorToras = 1;
                                item.anteriorMetroCubicoAritmetico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                item.anteriorMetroCubicoGeometrico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            }
                            else
                            {
                                item.entradasToras = 1;
                                item.entradasMetroCubicoAritmetico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                item.entradasMetroCubicoGeometrico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            }
                            item.quantidadeToras = 1;
                            item.metroCubicoAritmetico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                            item.metroCubicoGeometrico = operacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            ListaEstoqueTora.Add(item);
                        }
                        #endregion
                        #region Saida de Toras por Transporte
                        // Transports up to dataFinal are the mato exits. With a species filter, a
                        // transport is kept when any item's log has that species.
                        var listaTransporteOperacoes = (from p in entidades.dalvatec_transporte_tora where
                            p.data_transporte_tora <= dataFinal
                            && (especieSelecionada == 0 ||
                                p.dalvatec_transporte_tora_item.Any(q => q.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada))
                                                        select p).ToList();

                        foreach (var transporteOperacaoTora in listaTransporteOperacoes)
                        {
                            if (OperacaoAsyncCancelada)
                            {
                                break;
                            }
                            // First a transport-level filter: keep it when 0 is selected or any
                            // item's log comes from a selected mato. Each item is then checked
                            // again below.
                            bool pular = true;
                            foreach (short codigoMatoSelecionado in listaMatoSelecionado)
                            {
                                if (codigoMatoSelecionado == 0 || transporteOperacaoTora.dalvatec_transporte_tora_item.Any(
                                    q => q.dalvatec_cadastro_tora.codi_mato_extracao == codigoMatoSelecionado))
                                {
                                    pular = false;
                                    break;
                                }
                            }
                            if (pular)
                            {
                                continue;
                            }
                            // With a species filter, items without a linked log are dropped here.
                            var itensOperacaoTora = transporteOperacaoTora.dalvatec_transporte_tora_item
                                .Where(p => (especieSelecionada == 0 || p.dalvatec_cadastro_tora != null && p.dalvatec_cadastro_tora.codi_especie_madeira == especieSelecionada)).ToList();
                            var dataOperacao = transporteOperacaoTora.data_transporte_tora;
                            foreach (var itemOperacaoTora in itensOperacaoTora)
                            {
                                // Items without a linked log or with zero geometric volume add
                                // nothing, as with extractions.
                                if (itemOperacaoTora.dalvatec_cadastro_tora == null || itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico == 0)
                                {
                                    continue;
                                }
                                // The item-level mato check keeps only items from a selected mato;
                                // a transport carrying logs from several matos contributes just
                                // the matching ones.
                                pular = true;
                                foreach (short codigoMatoSelecionado in listaMatoSelecionado)
                                {
                                    if (codigoMatoSelecionado == 0 || codigoMatoSelecionado == (itemOperacaoTora.dalvatec_cadastro_tora.codi_mato_extracao ?? 0))
                                    {
                                        pular = false;
                                        break;
                                    }
                                }
                                if (pular)
                                {
                                    continue;
                                }
                                // Location is the log's mato name, so rows group by mato as the
                                // extraction rows do.
                                var item = new ItemEstoqueTora1
                                {
                                    nomeEspecieMadeira = itemOperacaoTora.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira,
                                    nomeLocalizacaoTora = itemOperacaoTora.dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao
                                };
                                // Transports before dataInicial lower the opening balance with -1
                                // and negative volumes; later ones add 1 to the exit columns.
                                // quantidadeToras is always -1, so one log cut and transported
                                // gives a net balance of 0.
                                if (dataOperacao != null && dataOperacao < dataInicial)
                                {
                                    item.anteriorToras = -1;
                                    item.anteriorMetroCubicoAritmetico = -itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                    item.anteriorMetroCubicoGeometrico = -itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                                }
                                else
                                {
                                    item.saidasToras = 1;
                                    item.saidasMetroCubicoAritmetico = itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                    item.saidasMetroCubicoGeometrico = itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                                }
                                item.quantidadeToras = -1;
                                item.metroCubicoAritmetico = -itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                item.metroCubicoGeometrico = -itemOperacaoTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                                ListaEstoqueTora.Add(item);
                            }
                        }
                        #endregion


                    }
                }
            }
            catch (Exception err)
            {
                {
                    // Any exception, including those rethrown by the inner catches, is stored for
                    // DoWork, which passes it on as the worker result instead of the text.
                    ErroOcorrido = err;
                    GeracaoRptEmAndamento = false;
                    return "ERRO";
                }
            }
            // Also reached after a cancel, since the loops only break; DoWork then reports success
            // unless args.Cancel was set.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }

        /// <summary>
        /// While not every item is selected, each item reported as newly added is added to
        /// SelectedItems again.
        /// </summary>
        private void matoSelecaoListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (matoSelecaoListBox.SelectedItems.Count != matoSelecaoListBox.Items.Count)
            {
                foreach (var addedItem in e.AddedItems)
                    matoSelecaoListBox.SelectedItems.Add(addedItem);
            }
        }

        /// <summary>
        /// Enter moves focus on by simulating Tab. Space is swallowed, so it does nothing in the
        /// mato list.
        /// </summary>
        private void matoSelecaoListBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
