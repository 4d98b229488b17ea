/*
 * Lets the user pick one of the management reports listed in the window, set its period and
 * filters, and load its data on a BackgroundWorker while a progress panel shows the loader's
 * current task and elapsed time. The constructor fills the report list, which depends on the
 * system name and on how many cost centers exist, and sets default filter values. Choosing a
 * report shows or hides the filter panels that report uses. The generate button (or F9) checks the
 * choices, packs them into a ContextoGeracaoRelatorio and starts the worker, and the exit button
 * (or Escape) asks before cancelling a running load. Static fields hold the selected report, the
 * cancel flag and other run data, so every instance of the window sees the same values, including
 * the hidden one the worker loads through.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using MouseKeyboardLibrary;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Size = System.Windows.Size;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace Cash.Movimento.RelatoriosGerenciais
{
    public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
    {
        #region ***  Propriedades e Campos

        /// <summary>
        /// Reports offered in the list box; the constructor replaces the first, empty list with a
        /// filled one and binds the list box to it again.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Static: the report chosen by the latest generate click, shared by every instance,
        /// including the loader instance created for the run.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// While true, a new generate click is refused with a warning.
        /// </summary>
        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Static cancel flag: cleared at the start of every run and set by NotificadorProgresso
        /// when the worker has a cancel request.
        /// </summary>
        public static bool OperacaoAsyncCancelada;

        /// <summary>
        /// Created anew on each generate click, replacing the previous reference; the exit button
        /// checks IsBusy on it before closing.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        public static List<BDRItem> Colecao;
        public Exception ErroOcorrido;
        /// <summary>
        /// Read together with TarefaAtual at each task change and passed to ReportProgress as the
        /// percentage.
        /// </summary>
        public int PercentualProgresso;

        public static decimal TotalVencido;

        private string tarefaAtual;
        /// <summary>
        /// Every set raises TarefaAtualModificada, even when the value is unchanged; during a run
        /// each such event becomes one progress report.
        /// </summary>
        public string TarefaAtual
        {
            get => tarefaAtual;
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler TarefaAtualModificada;

        public static string SituacaoAtual { get; set; }
        /// <summary>
        /// Instance view of the static SituacaoAtual: writing it on any instance changes the value
        /// every instance reads, and the setter raises PropertyChanged so bindings refresh.
        /// </summary>
        public string Situacao
        {
            get => SituacaoAtual;
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Situacao)));
            }
        }

        #endregion

        #region ***  Construtor RelatorioWindow

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            // The window is its own binding source, which is what the Situacao notifications rely
            // on.
            DataContext = this;

            // Hidden rather than collapsed, so its space stays reserved in the layout until a run
            // makes it visible.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;

            #region ***  Construtor de itens do listbox

            // A fresh list is built here and bound at the end of this block; the binding above
            // pointed at the earlier empty list.
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("DRE-Resultado do Exercício por Centro de Custos", "Exibe o resultado pelo Regime de Competência de um período, agrupado por Centro de Custos.", new DREPorCentroDeCustos(), true));
            Relatorios.Add(new RelatorioBase("DFC-Fluxo de Caixa por Centro de Custos", "Exibe o resultado pelo Regime de Caixa de um período, agrupado por Centro de Custos.", new DFCPorCentroDeCustos(), true));

            // DFCGeral is offered only when the cost-center combo already holds more than one item
            // at this point.
            if (centroCustosComboBox.Items.Count > 1)
                Relatorios.Add(new RelatorioBase("Fluxo de Caixa (DFC) Geral", "Exibe o resultado pelo Regime de Caixa de um período, agrupado por centro de custo.", new DFCGeral(), true));

            // Hyphens are removed and case is ignored before comparing, so "frota" and "FRO-TA"
            // both match "FROTA".
            if (Login.NomeSistema.Replace("-", "").ToUpper() == "FROTA" || Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS")
                Relatorios.Add(new RelatorioBase("Fluxo de Caixa (DFC) por Veículo / Máquina", "Exibe o resultado financeiro (de caixa) de um período, agrupado por veículo ou máquina.", new DFCPorMaquina(), true));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            #endregion

            #region Construtor dos campos

            // Both dates start as today, so the default period is a single day.
            diaInicialTextBox.Text = diaFinalTextBox.Text = DateTime.Today.ToShortDateString();
            bancoCaixaListBox.SelectedIndex = 0;
            veiculoMaquinaComboBox.SelectedIndex = 0;
            centroCustosComboBox.SelectedIndex = 0;

            var safraItens = new SafraItem().ListaItens;
            // Each of these combos gets a "TODAS" entry at the top and starts on it.
            safraItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            safraSelecaoComboBox.ItemsSource = safraItens;
            safraSelecaoComboBox.SelectedIndex = 0;

            var contaOperacionalItens = new ContaOperacionalItem().ListaItens;
            contaOperacionalItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            contaOperacionalComboBox.ItemsSource = contaOperacionalItens;
            contaOperacionalComboBox.SelectedIndex = 0;

            // gerarRelatorioButton_Click reads index 1 as the analytic layout, so that layout is
            // the default.
            TipoRelatorioComboBox.SelectedIndex = 1;

            var itens = new BancoCaixaItem().ListaItens;
            if (itens.Count > 1) itens.Add(new ItemCaixaCombinacao(null, 0, "TODAS"));
            selecaoRelatorioListBox.Focus();

            #endregion

        }
        #endregion

        /// <summary>
        /// Reconfigures the filter panels for the chosen report; a selection that is not a
        /// RelatorioBase with a report class is ignored and leaves the panels as they were.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!((selecaoRelatorioListBox.SelectedItem is RelatorioBase rel) && rel.ClasseRelatorio != null)) return;

            // The harvest filter appears only for the FARMS system, and the generate click sends
            // its code only while this panel is visible.
            safraStackPanel.Visibility = Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS" ? Visibility.Visible : Visibility.Collapsed;

            // Set from the company parameter, but every case in the switch below sets this panel
            // again, so the parameter only counts for a report class that no case names.
            veiculoMaquinaStackPanel.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.USO_IMPLEMENTOS_FROTA) == "S"
                    ? Visibility.Visible
                    : Visibility.Collapsed;

            produtoDeptoStackPanel.Visibility = clientesVendaStackPanel.Visibility = Visibility.Collapsed;
            // Collapsed panels give up their space while Hidden ones keep it, so showing the
            // hidden group later does not shift the layout.
            receitasResumidoDetalhadoStackPanel.Visibility = despesasResumidoDetalhadoStackPanel.Visibility = relatorioTipoRelatorioStackPanel.Visibility = Visibility.Hidden;

            diaInicialTextBox.Visibility = Visibility.Visible; // exibir novamente sem perguntar

            // The switch matches the short type name: a value such as "Relatorios.DFCGeral" is cut
            // to "DFCGeral", and a name with no dot is used as it is.
            string relString = rel.ClasseRelatorio.ToString();
            if (relString.Contains("."))
                relString = relString.Split('.').Last();

            switch (relString)
            {
                case "DREPorCentroDeCustos":
                case "DFCPorCentroDeCustos":
                    // Per-cost-center reports use the cost center, operational account and
                    // revenue/expense detail filters; the bank/cash choice is reset to its first
                    // item.
                    bancoCaixaStackPanel.Visibility = veiculoMaquinaStackPanel.Visibility = Visibility.Collapsed;
                    receitasResumidoDetalhadoStackPanel.Visibility = despesasResumidoDetalhadoStackPanel.Visibility = centroCustosStackPanel.Visibility = contaOperacionalStackPanel.Visibility = Visibility.Visible;
                    bancoCaixaListBox.SelectedIndex = 0;
                    break;
                case "MapaFinanceiro":
                    produtoDeptoStackPanel.Visibility = clientesVendaStackPanel.Visibility = Visibility.Visible;
                    bancoCaixaStackPanel.Visibility = veiculoMaquinaStackPanel.Visibility = centroCustosStackPanel.Visibility = contaOperacionalStackPanel.Visibility = Visibility.Collapsed;
                    bancoCaixaListBox.SelectedIndex = 0;
                    break;
                case "BalancoFinanceiro":
                    bancoCaixaStackPanel.Visibility = veiculoMaquinaStackPanel.Visibility = centroCustosStackPanel.Visibility = contaOperacionalStackPanel.Visibility = Visibility.Collapsed;
                    bancoCaixaListBox.SelectedIndex = 0;
                    break;
                case "DFCGeral":
                    bancoCaixaStackPanel.Visibility = veiculoMaquinaStackPanel.Visibility = centroCustosStackPanel.Visibility = contaOperacionalStackPanel.Visibility = Visibility.Collapsed;
                    bancoCaixaListBox.SelectedIndex = 0;
                    relatorioTipoRelatorioStackPanel.Visibility = Visibility.Visible;
                    break;
                case "DFCPorMaquina":
                    bancoCaixaStackPanel.Visibility = centroCustosStackPanel.Visibility = contaOperacionalStackPanel.Visibility = Visibility.Collapsed;
                    bancoCaixaListBox.SelectedIndex = 0;
                    // Only this report shows the vehicle/machine filter whatever the company
                    // parameter says, along with the period and the layout choice.
                    periodoStackPanel.Visibility = veiculoMaquinaStackPanel.Visibility = relatorioTipoRelatorioStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Escape acts like the exit button and F9 like the generate button; the handlers are
        /// called with null arguments, which they do not read.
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

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // While a load runs, closing needs confirmation; answering no keeps the window open
            // and the load going.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", botoes: BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim)
                {
                    // CancelAsync only sets CancellationPending; the load stops when
                    // NotificadorProgresso sees it at the next task change.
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
            if (e.Key == Key.Enter)
            {
                e.Handled = true;

                // Enter is turned into a simulated Tab, so it moves focus to the next field.
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
        }

        /// <summary>
        /// Checks the choices, then loads the report's data on a worker (ContextoGeracaoRelatorio:
        /// ProcessarGeracao on a second, hidden instance, FinalizarGeracao back on this window), with
        /// the loader's task changes shown as progress. F9 comes here too.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in this order and each stops at the first problem, moving focus to
            // the field that needs correcting.
            if (GeracaoRptEmAndamento)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Laranja);
                return;
            }

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                selecaoRelatorioListBox.Focus();
                return;
            }

            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(diaInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(diaFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido.", CorFundo.Vermelho);
                diaInicialTextBox.Focus();
                return;
            }
            // Equal dates are allowed and give a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data inicial deve ser menor ou igual à Data final.", CorFundo.Vermelho);
                diaInicialTextBox.Focus();
                return;
            }
            // Only the two per-cost-center reports require a cost center; for the others a missing
            // choice becomes code 0 through CodigoSelecionado.
            if ((relatorio.ClasseRelatorio is DFCPorCentroDeCustos || relatorio.ClasseRelatorio is DREPorCentroDeCustos) && centroCustosComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Centro de Custos não foi selecionado.", CorFundo.Vermelho);
                centroCustosComboBox.Focus();
                return;
            }

            // The cancel flag is static, so without this reset a run cancelled earlier would make
            // the new one look cancelled too.
            TextoFiltro = TextoInconsistencia = "";
            OperacaoAsyncCancelada = false;
            // ProcessarGeracao works from the values copied here rather than from the controls;
            // codigoSafra is sent as 0 whenever the harvest panel is hidden.
            var contexto = new ContextoGeracaoRelatorio
            {
                dataInicial = dataInicial,
                dataFinal = dataFinal,
                codigoContaOperacional = CodigoSelecionado(contaOperacionalComboBox.SelectedValue),
                codigoCentroDeCustos = CodigoSelecionado(centroCustosComboBox.SelectedValue),
                codigoSafra = safraStackPanel.Visibility == Visibility.Visible ? CodigoSelecionado(safraSelecaoComboBox.SelectedValue) : (short)0,
                codigoMaquina = CodigoSelecionado(veiculoMaquinaComboBox.SelectedValue),
                relatorioAnalitico = TipoRelatorioComboBox.SelectedIndex == 1,
                receitasDetalhadas = receitasDetalhadasCheckBox.IsChecked == true,
                despesasDetalhadas = despesasDetalhadasCheckBox.IsChecked == true,
                clientesVendasDetalhadas = clientesVendasDetalhadasCheckBox.IsChecked == true,
                produtosDetalhadosPorDepartamento = produtosPorDepartamentoCheckBox.IsChecked == true,
                geradorRelatorio = new RelatorioWindowAsync(),
                janela = this
            };

            progressoStackPanel.Visibility = Visibility.Visible;
            // A new worker is made for each run; WorkerReportsProgress must be true or the
            // ReportProgress calls in NotificadorProgresso throw InvalidOperationException.
            RelatorioWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            RelatorioWorker.DoWork += contexto.ProcessarGeracao;
            // BackgroundWorker raises ProgressChanged on the thread that started it, here the UI
            // thread, so the labels can be set directly.
            RelatorioWorker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                // The loader's task text is "status|elapsed".
                var partes = (args.UserState ?? "").ToString().Split('|');
                // Example: a state of "Lendo dados|00:12" shows "Lendo dados" and "00:12"; a state
                // with no '|' leaves the elapsed label empty, and a null state blanks both.
                statusAtualLabel.Content = partes[0];
                tempoDecorridoLabel.Content = partes.Length > 1 ? partes[1] : "";
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            // FinalizarGeracao runs once ProcessarGeracao has returned, thrown or been cancelled.
            RelatorioWorker.RunWorkerCompleted += contexto.FinalizarGeracao;
            RelatorioWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Turns a combo's SelectedValue into a short code: "12" gives 12, while null, text that is
        /// not a number, or a value outside the short range such as 40000 gives 0.
        /// </summary>
        private static short CodigoSelecionado(object valorSelecionado)
        {
            short codigo;
            return valorSelecionado != null && short.TryParse(valorSelecionado.ToString(), out codigo) ? codigo : (short)0;
        }

        /// <summary>
        /// Hooked to the loader's TarefaAtualModificada while ProcessarGeracao runs: hands each task
        /// change on to the worker as progress, and on a cancel request marks the run cancelled so
        /// the loader stops at its next check.
        /// </summary>
        private sealed class NotificadorProgresso
        {
            public ContextoGeracaoRelatorio contexto;
            public DoWorkEventArgs args;

            public void RepassaProgresso(object sender, EventArgs e)
            {
                // The worker is read from the window, so it is the one started by the latest
                // click.
                var worker = contexto.janela.RelatorioWorker;
                // On a cancel request no progress is reported; setting args.Cancel makes the
                // completed event report Cancelled once DoWork returns.
                if (worker.CancellationPending)
                {
                    OperacaoAsyncCancelada = true;
                    args.Cancel = true;
                    return;
                }
                // The percentage and the task text come from the loader instance, not from this
                // window.
                worker.ReportProgress(contexto.geradorRelatorio.PercentualProgresso, contexto.geradorRelatorio.TarefaAtual);
            }
        }

        /// <summary>The allocation filter of one operational account within a run's choices.</summary>
        private sealed partial class FiltroRateioConta
        {
            public ContextoGeracaoRelatorio contexto;
            public short codigoConta;
        }

        /// <summary>An operational account with its summed allocations.</summary>
        private sealed class TotalPorConta<TConta, TValor>
        {
            /// <summary>
            /// Both values are fixed here and the properties have no setter, so a total cannot
            /// change after it is built.
            /// </summary>
            public TotalPorConta(TConta conta, TValor valor)
            {
                Conta = conta;
                Valor = valor;
            }

            public TConta Conta { get; }
            public TValor Valor { get; }
        }

        /// <summary>A launch code with its summed allocations.</summary>
        private sealed class TotalPorLancamento<TCodigo, TValor>
        {
            /// <summary>
            /// Same fixed pair shape as TotalPorConta, keyed by a launch code instead of an
            /// account.
            /// </summary>
            public TotalPorLancamento(TCodigo codigo, TValor valor)
            {
                Codigo = codigo;
                Valor = valor;
            }

            public TCodigo Codigo { get; }
            public TValor Valor { get; }
        }
    }
}
