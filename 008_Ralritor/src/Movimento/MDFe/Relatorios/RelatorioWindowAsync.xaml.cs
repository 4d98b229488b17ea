/*
 * Provides a WPF window that lets the user choose a report and a date range, then loads the
 * matching MDF-e records on a BackgroundWorker and hands them to a Crystal Reports document. The
 * button click checks the input and creates a second RelatorioWindowAsync instance that only loads
 * data. That instance raises TarefaAtualModificada each time its TarefaAtual text changes, and the
 * click handler turns this into worker progress shown in the labels and bar. Data comes back
 * through the static ListaMDFe list, and cancellation passes through the static
 * OperacaoAsyncCancelada flag. When the worker completes, the handler acts on the result's runtime
 * type: an error, a bool for success, or a message string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Net.Sockets;
using System.Windows;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Window = System.Windows.Window;

namespace Ralritor.Movimento.MDFe.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Bound to selecaoRelatorioListBox in the constructor; every entry must carry a
        /// ClasseRelatorio, or generation stops with a message.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Static, so it holds the report chosen on the last click; the completion handler fills
        /// its parameters.
        /// </summary>
        public static RelatorioBase relatorio;

        public bool GeracaoRptEmAndamento;

        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Static and shared between the window and the loader instance: the progress handler sets
        /// it when CancellationPending is seen, and the loading loop checks it before each record.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        public Exception ErroOcorrido;
        public int PercentualProgresso;
        private string tarefaAtual;

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            // Each assignment, including a += on the property, raises TarefaAtualModificada. The
            // text must follow the "status|detail" form, because ProgressChanged splits on '|' and
            // reads both parts.
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            // Stays hidden until a generation starts.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();

            // This is the only report offered; its RelatorioMDFe instance is the Crystal document
            // that later receives ListaMDFe as its data source.
            Relatorios.Add(new RelatorioBase("Relatório de MDF-e emitidos", "Lista os  MDF-e emitidos em um período.", new RelatorioMDFe(), false));

            // The default period runs from the first day of the current month to today.
            var primeiroDiaMes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dataInicialTextBox.Text = primeiroDiaMes.ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }


        /// <summary>
        /// Static, so records added by the loader instance on the worker thread can be read by this
        /// window once the run completes.
        /// </summary>
        public static List<ItemMDFe> ListaMDFe;
        public static bool NumeracaoDuplicada;

        /// <summary>
        /// Escape closes the window, with the same cancel prompt as the exit button, and F9 starts
        /// generation.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }
            if (e.Key == System.Windows.Input.Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// If a run is active and the user confirms, cancellation is only requested; the window
        /// closes in either case.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null)
            {
                if (RelatorioWorker.IsBusy)
                {
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Opcao1)
                    {
                        RelatorioWorker.CancelAsync();
                    }
                }
            }
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                // Sends a simulated Tab key press so that Enter moves focus out of the list to the
                // next field.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if ((RelatorioWorker != null) && (RelatorioWorker.IsBusy))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.");
                return;
            }

            // Clears any cancel flag left from an earlier run before a new worker starts.
            OperacaoAsyncCancelada = false;

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var classeRelatorio = relatorio?.ClasseRelatorio;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            DateTime dataInicial, dataFinal;
            // Both dates must parse with the current culture; the end date may equal the start
            // date.
            if ((!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial)) ||
                (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal)))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido");
                dataInicialTextBox.Focus();
                return;
            }
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;

            // A new list for each run keeps results from earlier runs out of this one.
            ListaMDFe = new List<ItemMDFe>();
           

            // A separate instance does the loading, so its TarefaAtual and PercentualProgresso are
            // not tied to the labels of this window.
            var geradorRelatorio = new RelatorioWindowAsync();

            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;
            RelatorioWorker.DoWork += (o, args) =>
            {
                // The handler runs on the worker thread whenever the loader changes TarefaAtual.
                // It forwards the text through ReportProgress, which raises ProgressChanged on the
                // UI thread. It also turns a pending cancellation into args.Cancel and the shared
                // flag, which the loop sees on its next record.
                geradorRelatorio.TarefaAtualModificada += (origem, evento) =>
                {
                    RelatorioWorker.ReportProgress(
                        geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);

                    if (RelatorioWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };
                var retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal);
                if (retorno == "Sucesso")
                    args.Result = true;
                else
                {
                    // The loader returns either the string "Sucesso" or the exception it caught.
                    // Unless ErroOcorrido is set, that exception becomes the Result, which selects
                    // the error branch when the run completes.
                    args.Result = (geradorRelatorio.ErroOcorrido == null)
                                      ? retorno
                                      : geradorRelatorio.ErroOcorrido;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // Part [0] is the status line and part [1] is the elapsed time and count; for the
                // "Filtrando" message part [1] is empty.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // Reading Result on a cancelled run would throw, so the handler returns before
                // using it.
                if (args.Cancelled) { return; }

                if (args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                else if (args.Result is bool)
                {
                   

                    // An empty period gives a message and no report.
                    if (!ListaMDFe.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                        return;
                    }

                    classeRelatorio.SetDataSource(ListaMDFe);

                    relatorio.Parametros.Clear();

                    // A single-day range shows one date; otherwise it shows "start a end".
                    var filtroString = "Periodo: " + dataInicial.ToShortDateString();
                    filtroString += ((dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString());

                    relatorio.DefineParametro("filtroRelatorio", filtroString);
                    relatorio.FonteDeDadosLocal = true;
                    new Report(relatorio, true);

                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    MessageBox.Show(args.Result.ToString());
                }
                else
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);

                GerenciadorMemoria.LimpaLixo();
            };

            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.3;

            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Returns "Sucesso" or the caught exception as object, so the DoWork handler can tell the
        /// two apart. Results are added to the static ListaMDFe.
        /// </summary>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal)
        {
            try
            {
                var dataInicio = DateTime.Now;

                TarefaAtual = @"Filtrando os MDF-e...|";

                using (var gerenciadorMDFe = new RalritorEntidades(ConexaoStringRalritor))
                {
                    gerenciadorMDFe.CommandTimeout = 380;
                    // The upper bound is exclusive midnight after the final day, so emissions at
                    // any time on that day are included.
                    var fimDataFinal = dataFinal.Date.AddDays(1);
                    var listaMDFe = gerenciadorMDFe.fiscal_mdfe
                        .Where(p => (p.codi_empresa == EmpresaRegistrada.codi_empresa) &&
                                    (p.ide_dEmi >= dataInicial) &&
                                    (p.ide_dEmi < fimDataFinal)).AsNoTracking().ToList();

                    var totalLancamentos = listaMDFe.Count;
                    // Decimal keeps the division exact: with 3 records, 1/3*100 rounds to 33, 2/3
                    // to 67, and 3/3 to 100. With no records the loop never runs, so nothing is
                    // divided by zero.
                    decimal qtdeMDFe = 1;

                    foreach (var itemMDFe in listaMDFe)
                    {
                        if (OperacaoAsyncCancelada) { break; }

                        // This assignment reports the previous percentage and only the status
                        // part; the += below raises the event again with the updated percentage
                        // and the full detail.
                        TarefaAtual = @"Processando Relatório de MDF-e...  " + itemMDFe.ide_nMDF + '|';
                        PercentualProgresso = (int)Math.Round(qtdeMDFe / totalLancamentos * 100, 0);
                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataInicio, DateTime.Now);
                        TarefaAtual += tempoDecorrido + "  Processando " + qtdeMDFe + " de " + totalLancamentos + " lançamentos";
                        qtdeMDFe++;

                        var itemMdfe = new ItemMDFe();
                        itemMdfe.codigoLancamento = itemMDFe.codi_mdfe;
                        itemMdfe.dataEmissao = itemMDFe.ide_dEmi ?? itemMDFe.ide_dEmi.Value;
                        itemMdfe.numeroMDFe = itemMDFe.ide_nMDF ?? 0;
                        itemMdfe.situacaoMDFe = itemMDFe.situ_mdfe;
                        // Only loading municipalities in the starting state are used, and the last
                        // one is shown as "name/UF". If there is none, municipioOrigem stays null.
                        var listaMunCarrega = itemMDFe.fiscal_mdfe_municipio_carga.Where(p => p.sistema_municipio.esta_municipio == itemMDFe.ide_UFIni).ToList();

                        if (listaMunCarrega.Count > 0)
                            itemMdfe.municipioOrigem = listaMunCarrega.Last().sistema_municipio.nome_municipio + "/" + itemMDFe.ide_UFIni;

                        // The same rule applies to unloading municipalities, matched against the
                        // ending state.
                        var listaMunDescarrega = itemMDFe.fiscal_mdfe_municipio_descarga.Where(p => p.sistema_municipio.esta_municipio == itemMDFe.ide_UFFim).ToList();
                        if (listaMunDescarrega.Count > 0)
                            itemMdfe.municipioDestino = listaMunDescarrega.Last().sistema_municipio.nome_municipio + "/" + itemMDFe.ide_UFFim;

                        itemMdfe.valorProduto = itemMDFe.tot_vCarga;
                        itemMdfe.pesoCarga = itemMDFe.tot_qCarga;
                        ListaMDFe.Add(itemMdfe);
                    }
                }
                GeracaoRptEmAndamento = false;

                return "Sucesso";
            }
            catch (Exception exception)
            {
                return exception;
            }
        }
    }

    /// <summary>
    /// One flat row per MDF-e, built by CarregaDadosRelatorio and passed to the Crystal document
    /// through SetDataSource.
    /// </summary>
    public class ItemMDFe
    {
        public int codigoLancamento { get; set; }
        public DateTime dataEmissao { get; set; }
        public DateTime dataEntradaSaida { get; set; }
        public int numeroMDFe { get; set; }
        public string situacaoMDFe { get; set; }
        public string municipioOrigem { get; set; }
        public string municipioDestino { get; set; }
        public decimal valorProduto { get; set; }
        public decimal pesoCarga { get; set; }
    }
}
