/*
 * Computes a sawn-timber stock balance per yard, species and piece type over a date range, from a
 * WPF filter window that runs the calculation on a BackgroundWorker and shows progress while it
 * runs. confirmarButton_Click validates the typed dates, copies them and the combo selections into
 * static fields, and starts the worker, whose DoWork calls CarregaColecaoAsync with those statics.
 * CarregaColecaoAsync reads seven kinds of movement records, folds them into ListaTemporaria by a
 * key built from names, then fills ListaEstoqueMadeiraSerrada.ListaLancamentos. It reports
 * progress only by assigning TarefaAtual, whose setter raises the static TarefaAtualModificada
 * event that DoWork subscribes to before the call. Filter values, results, progress, cancellation
 * and errors all live in static fields, so they outlive each window instance and are shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.EstoqueMadeiraSerrada
{
    public partial class SelecaoFiltroEstoqueMadeiraSerrada : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Atributos

        /// <summary>
        /// Working list of aggregated stock rows. CarregaColecaoAsync replaces it at the start of
        /// each run, adds or merges one row per distinct name key, then replaces it again with a
        /// sorted copy. It also keeps rows whose cubic metres are all zero, which ListaLancamentos
        /// leaves out.
        /// </summary>
        public static List<ItemEstoqueMadeiraSerrada> ListaTemporaria;
        /// <summary>
        /// Raised with null sender and args by the TarefaAtual setter on every assignment. The
        /// DoWork handler subscribes to it before calling CarregaColecaoAsync and turns each raise
        /// into a ReportProgress call plus a cancellation check. In this code it is the only route
        /// from the calculation to the progress bar and to Cancel.
        /// </summary>
        public static event EventHandler TarefaAtualModificada;
        /// <summary>
        /// Worker of the latest run; a new one is created on each confirmation. Its IsBusy blocks a
        /// second run in confirmarButton_Click and lets cancelarButton_Click request cancellation.
        /// Because the field is static, the event handler added in DoWork reaches the current
        /// worker through it.
        /// </summary>
        public static BackgroundWorker CarregaListaWorker;
        /// <summary>
        /// Set true by the TarefaAtualModificada handler once cancellation is pending, and polled
        /// by CarregaColecaoAsync at the top of each header loop, which then returns "Cancelado".
        /// confirmarButton_Click clears it before a new run, since a cancelled run leaves it true
        /// and the next run would otherwise stop at its first header.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        /// <summary>
        /// Outcome channel of CarregaColecaoAsync: cleared at the start of each run and set only by
        /// its catch block. DoWork copies it into the worker's Result, and RunWorkerCompleted shows
        /// it when it holds an exception.
        /// </summary>
        public static Exception ErroOcorrido;
        /// <summary>
        /// Percentage of the current header loop, at most 100. CarregaColecaoAsync writes it just
        /// before each TarefaAtual assignment, so the report raised by that assignment carries the
        /// new value. It starts again for each of the seven phases.
        /// </summary>
        public static int PercentualProgresso;
        /// <summary>
        /// Start time of the run, set in confirmarButton_Click before RunWorkerAsync; every
        /// progress message measures elapsed time from it.
        /// </summary>
        public static DateTime HoraInicio;

        /// <summary>
        /// Backing field of TarefaAtual; writing it directly skips the event, so no progress would
        /// be reported and no cancellation checked.
        /// </summary>
        public static string tarefaAtual;

        /// <summary>
        /// Progress message in the form "status|detail". ProgressChanged shows the text before the
        /// first '|' as the status and the text after it as the elapsed time and count. Every
        /// message written here must contain a '|', because the handler reads the second part by
        /// index.
        /// </summary>
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Raised on every assignment, including each += in CarregaColecaoAsync, so one
                // header there produces two reports.
                TarefaAtualModificada(null, null);
            }
        }

        /// <summary>
        /// Yard, species and type filter codes. They are written through the Codigo* properties and
        /// the combo bindings, and passed to CarregaColecaoAsync, where 0 means no filter on that
        /// column. Being static, they keep their last values between windows until a constructor
        /// selects the first combo entries again.
        /// </summary>
        public static short PatioAtual { get; set; }
        public static short EspecieAtual { get; set; }
        public static short TipoMadeiraSerradaAtual { get; set; }
        /// <summary>
        /// confirmarButton_Click writes these directly once both dates are valid, bypassing the
        /// DataInicial/DataFinal setters, so no PropertyChanged is raised. DateTime.MinValue, as
        /// before the first run, is treated as unset by the constructor.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        #endregion

        #region Propriedades

        /// <summary>
        /// Bindable view of the static DataInicialAtual; setting it also raises PropertyChanged so
        /// bound controls refresh. The constructor uses it to apply the default date.
        /// </summary>
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        /// <summary>
        /// Same pattern over DataFinalAtual, which the constructor defaults to today while it is
        /// still unset.
        /// </summary>
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        /// <summary>
        /// Instance wrappers over the static filter codes; each setter raises PropertyChanged with
        /// its own property name so bindings refresh.
        /// </summary>
        public short CodigoPatio
        {
            get { return PatioAtual; }
            set
            {
                PatioAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatio"));
            }
        }

        public short CodigoEspecie
        {
            get { return EspecieAtual; }
            set
            {
                EspecieAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoEspecie"));
            }
        }

        public short CodigoTipoMadeiraSerrada
        {
            get { return TipoMadeiraSerradaAtual; }
            set
            {
                TipoMadeiraSerradaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoTipoMadeiraSerrada"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Predicate exposed through IPesquisaComposta; it accepts every object, so this window
        /// applies no row filtering through it.
        /// </summary>
        public Func<object, bool> Filtro => p => true;

        /// <summary>
        /// Set true when a worker run completes without cancellation, including a run that ended
        /// with a stored error; cancelarButton_Click sets it false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        /// <summary>
        /// Raised with null arguments from RunWorkerCompleted when a run was not cancelled, after
        /// SelecionadoComSucesso is set, so a subscriber can read it together with
        /// ListaEstoqueMadeiraSerrada.ListaLancamentos.
        /// </summary>
        public event EventHandler SelecaoSucesso = null;

        #endregion

        #region Construtors

        /// <summary>
        /// Builds the filter form: restores or defaults the dates, fills the three combos and
        /// selects their first entries. Because the date values are static, a new window shows the
        /// dates of the last confirmed run.
        /// </summary>
        public SelecaoFiltroEstoqueMadeiraSerrada()
        {
            // Removes any application-wide cursor override, so the normal cursor shows over this
            // window.
            Mouse.OverrideCursor = null;
            
            // DataContext is set before InitializeComponent so bindings on the window's elements
            // resolve against this instance as they are created.
            DataContext = this;
            InitializeComponent();
            // Progress controls stay hidden until confirmarButton_Click starts a run.
            progressoStackPanel.Visibility = Visibility.Collapsed;
            // DateTime.MinValue means no run has set the date yet, so the first window of the
            // session defaults to the first day of the current month; later windows keep the last
            // confirmed date. For example, a window opened on day 17 of a month starts at day 1 of
            // that month.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
            // The text boxes are filled by hand in the current culture's short date format, and
            // confirmarButton_Click parses them back with DateTime.TryParse, which uses the same
            // culture.
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();
            // The yard list is used as returned, with no TODAS entry added.
            patioEstoqueComboBox.ItemsSource = new PatioEstoqueMadeiraSerradaItem().ListaItens;
            var especies = new EspecieMadeiraItem().ListaItens;
            // A leading TODAS entry with key 0 is inserted; 0 is the value CarregaColecaoAsync
            // reads as no species filter.
            especies.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            especieMadeiraComboBox.ItemsSource = especies;
            var tiposMadeirasSerradas = new MadeiraSerradaItem().ListaItens;
            // Same TODAS entry with key 0 for the type list, read as no type filter.
            tiposMadeirasSerradas.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            tipoMadeiraSerradaComboBox.ItemsSource = tiposMadeirasSerradas;
            // With the two-way SelectedValue bindings, setting the index puts each first entry's
            // chaveNumerica into the static codes. Species and type therefore reset to TODAS with every
            // new window, while the dates persist. The yard list gets no TODAS entry, so whatever
            // it lists first is selected.
            patioEstoqueComboBox.SelectedIndex = 0;
            especieMadeiraComboBox.SelectedIndex = 0;
            tipoMadeiraSerradaComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Window-wide shortcuts: Escape cancels and F9 confirms. Marking the event handled stops
        /// it from reaching the focused control. Both handlers are called with null arguments,
        /// which they do not use.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        /// <summary>
        /// Requests cancellation of a running worker and hides the window. CancelAsync only sets
        /// CancellationPending: the run stops later, when the next TarefaAtual assignment sees the
        /// flag and the header loop then checks OperacaoAsyncCancelada. Hide keeps this instance,
        /// so it can be shown again.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
                CarregaListaWorker.CancelAsync();
            SelecionadoComSucesso = false;
            // Undoes the dimming from Window_Activated; this path requires Owner to be set.
            Owner.Opacity = 1;
            Hide();
        }

        /// <summary>
        /// Restores the owner's opacity when the window is actually closed; unlike the other paths,
        /// this one tests Owner for null.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner!=null)
                Owner.Opacity = 1;
        }

        /// <summary>
        /// Validates the dates and starts a background run of CarregaColecaoAsync with the current
        /// static filters. Only one run at a time: while the previous worker is busy, this only
        /// shows a warning that includes the logged-in user's name.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", já existe um processo em andamento.",
                    CorFundo.Vermelha);
            }
            else
            {
                // Cleared ahead of the date checks, so a cancellation left over from a previous
                // run cannot stop the new one.
                OperacaoAsyncCancelada = false;

                // The dates are parsed into locals and copied to the static fields only once both
                // are valid; otherwise no run starts.
                DateTime dataInicialDigitada, dataFinalDigitada;
                if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
                {
                    MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelha);
                    dataInicialTextBox.Focus();
                    return;
                }

                if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
                {
                    MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelha);
                    dataFinalTextBox.Focus();
                    return;
                }

                // Equal dates pass and give a one-day period; only an initial date later than the
                // final one is rejected, and focus then goes to the final date.
                if (dataInicialDigitada > dataFinalDigitada)
                {
                    MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.",
                        CorFundo.Vermelha);
                    dataFinalTextBox.Focus();
                    return;
                }
                // These statics are what DoWork passes to CarregaColecaoAsync, and what the next
                // window of the session shows.
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;

                // The progress panel is shown before the worker starts; only the non-cancelled
                // completion path collapses it again.
                progressoStackPanel.Visibility = Visibility.Visible;
                HoraInicio = DateTime.Now;

                // WorkerReportsProgress must be true for ReportProgress and
                // WorkerSupportsCancellation for CancelAsync; either call throws
                // InvalidOperationException when its flag is false.
                CarregaListaWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };

                // Runs on a thread-pool thread. It subscribes a handler to the static
                // TarefaAtualModificada first, then runs the whole calculation synchronously, then
                // hands ErroOcorrido back as the worker's Result.
                CarregaListaWorker.DoWork += (o, args) =>
                {
                    // The subscription must come before the call below, because
                    // CarregaColecaoAsync assigns TarefaAtual at its very start and the setter
                    // raises the event directly. Each raise reports the current
                    // PercentualProgresso and message and, once CancelAsync has been called, marks
                    // the run cancelled for the worker and for the header loops.
                    TarefaAtualModificada += (sender1, e1) =>
                    {
                        // Called from the worker thread; BackgroundWorker delivers ProgressChanged
                        // through the synchronization context captured by RunWorkerAsync, here the
                        // UI thread's, so that handler can touch controls.
                        CarregaListaWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                        if (CarregaListaWorker.CancellationPending)
                        {
                            // args.Cancel only makes RunWorkerCompleted see Cancelled and does not
                            // stop the calculation, which is why OperacaoAsyncCancelada is set as
                            // well.
                            args.Cancel = true;
                            OperacaoAsyncCancelada = true;
                        }
                    };

                    // Arguments follow the signature: detail by type on, by length, width and
                    // thickness off, so rows are grouped by yard, species and type only, and the
                    // last true fills ListaLancamentos. The returned string is discarded; the
                    // outcome travels through ErroOcorrido.
                    CarregaColecaoAsync(DataInicialAtual, DataFinalAtual, PatioAtual, EspecieAtual, TipoMadeiraSerradaAtual, true, false, false, false, true);

                    // Null on success or cancellation, the caught exception otherwise.
                    args.Result = ErroOcorrido;
                };

                // Splits the message at '|'. For example, "Minerando OUTRAS SAÍDAS...|" followed
                // by the elapsed time and "  Processando 3 de 10 itens" puts "Minerando OUTRAS
                // SAÍDAS..." in the status label and the rest in the elapsed-time label. For a
                // message ending in '|', as the first one of each header does, the second part is
                // empty.
                CarregaListaWorker.ProgressChanged += (o, args) =>
                {
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

                // Runs on the UI thread after DoWork returns. args.Cancelled is true only when the
                // TarefaAtualModificada handler set args.Cancel. In that case the window stays
                // hidden by cancelarButton_Click, the progress panel is left as it is, and Result
                // is not read, since BackgroundWorker throws when Result is read for a cancelled
                // run.
                CarregaListaWorker.RunWorkerCompleted += (o, args) =>
                {
                    if (args.Cancelled)
                        return;

                    // A cancellation requested after the run's last TarefaAtual assignment is
                    // never observed, so that run arrives here as finished even though the window
                    // was already hidden. A stored error also takes this path:
                    // SelecionadoComSucesso becomes true and SelecaoSucesso fires before the error
                    // message appears.
                    SelecionadoComSucesso = true;
                    SelecaoSucesso(null, null);
                    Owner.Opacity = 1;
                    Hide();

                    // Collapsed after Hide, so the panel is hidden the next time this instance is
                    // shown.
                    progressoStackPanel.Visibility = Visibility.Collapsed;

                    // ErroOcorrido reaches Result as an Exception, so an error message is shown
                    // only after the window is already hidden and subscribers were notified.
                    if (args.Result is Exception)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao calculor o Estoque de Madeira Serrada.",
                            null, (Exception) args.Result, false);
                    else if (args.Result is string)
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Verde);

                    GerenciadorMemoria.LimpaLixo();
                };

                CarregaListaWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds the stock balance synchronously on the calling thread. Seven phases each load
        /// movement headers up to the final date, optionally for one yard, and movement items of
        /// the chosen species and type, then walk each header's items. A header dated before
        /// dataInicialSelecionada adds to the opening columns, positive for entries and negative
        /// for exits. A later header adds to the production columns for entries or to the exit
        /// columns for outflows. The detalha flags decide which names form the grouping key.
        /// Returns "Sucesso", "Cancelado" or the error message.
        /// </summary>
        public static string CarregaColecaoAsync(DateTime dataInicialSelecionada, DateTime dataFinalSelecionada, int patioEstoqueSelecionado, int especieSelecionada, int madeiraSerradaSelecionada, bool detalhaMadeiraSerrada, bool detalhaComprimento, bool detalhaLargura, bool detalhaEspessura, bool ehColecaoListaBase)
        {
            // Both lists are replaced before any query. ListaLancamentos is filled only in the
            // final loop, so a cancelled run leaves it empty, and so does a failed one unless the
            // failure comes within that loop.
            ListaEstoqueMadeiraSerrada.ListaLancamentos = new List<ItemEstoqueMadeiraSerrada>();
            ListaTemporaria = new List<ItemEstoqueMadeiraSerrada>();
            ErroOcorrido = null;
            // First progress message; PercentualProgresso is not reset before it, so this report
            // carries whatever value the static field still holds.
            TarefaAtual = "Minerando lançamentos de Produção do Período... |";

            using (var contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec))
            {
                // Raised because each phase below loads its whole header and item sets in single
                // queries.
                contexto.CommandTimeout = 480;
            
                // Counts headers in the current phase, starting at 1 so the first report reads "1
                // de n". It is a decimal so the percentage division below is not integer division.
                decimal contador1 = 1;
                try
                {
                    // Headers up to the final date with no lower bound, because movements before
                    // the initial date make up the opening balance. A yard code of 0 matches every
                    // yard. ToList runs the query once, and AsNoTracking keeps the rows out of the
                    // context's change tracking.
                    var producoesSerragem = contexto.dalvatec_producao_madeira_serrada.AsNoTracking()
                        .Where(p => p.data_producao_madeira_serrada <= dataFinalSelecionada && (patioEstoqueSelecionado == 0 ||
                                                                                          patioEstoqueSelecionado ==
                                                                                          p
                                                                                              .codi_patio_estoque_madeira_serrada)).ToList();
                    // Items are filtered only by species and type, not by header, and held in
                    // memory; each header then picks its own items with the Where below. Items
                    // whose header falls outside the date or yard filter are loaded but never
                    // visited.
                    var itensProducaoMadeiraSerrada = contexto.dalvatec_producao_madeira_serrada_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    // Header count as a decimal for the percentage. With zero headers the loop
                    // body never runs, so the division never sees a zero.
                    var conjArrLancamentos = (decimal) producoesSerragem.Count;
                    foreach (var producaoSerragem in producoesSerragem)
                    {
                        // Polled once per header; a cancellation seen while a header's items are
                        // processed takes effect at the next header that reaches this check.
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        // Measured from HoraInicio, so the time shown is that of the whole run,
                        // not of the current phase.
                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        // For example, header 3 of 4 gives 3 / 4 × 100 = 75. Math.Round on a
                        // decimal rounds halves to even, so header 1 of 8 (12.5) is reported as 12
                        // and header 3 of 8 (37.5) as 38.
                        PercentualProgresso = (int)Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        // Two assignments, two reports: the first with the status only, the second
                        // with elapsed time and count appended after the '|'.
                        TarefaAtual = "Minerando PRODUÇÃO de Madeira Serrada...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        // The messages above already used the current number; the increment
                        // prepares the next header's report.
                        contador1++;
                        foreach (var item in itensProducaoMadeiraSerrada.Where(p =>
                            p.codi_producao_madeira_serrada == producaoSerragem.codi_producao_madeira_serrada))
                        {
                            // Each item becomes a candidate row. Codes and measurements are copied
                            // from it, but only the name fields take part in grouping, so a merged
                            // row keeps the codes and measurements of its first item.
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            // .Value on a null species or type code throws
                            // InvalidOperationException, which the catch turns into ErroOcorrido,
                            // ending the whole run. Measurements use GetValueOrDefault instead and
                            // never throw here.
                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            // Only the yard reference is tested for null; a header without a yard
                            // is grouped under "NÃO INFORMADO".
                            novoItem.nomePatioEstoque = producaoSerragem.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : producaoSerragem.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            // The species and type references are read without a null test; the
                            // "NÃO INFORMADO" fallback covers only a null name.
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira ?? "NÃO INFORMADO";
                            // When a detail flag is off, its name field is left unassigned on
                            // every item, so all items share the same value there and that
                            // dimension does not split rows. The call from DoWork details only the
                            // type.
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada ??
                                                              "NÃO INFORMADO";
                            }
                            if (detalhaComprimento)
                            {
                                // Nullable ToString gives an empty string for null, so a missing
                                // length becomes five spaces. Padding to five right-aligns short
                                // values, e.g. "3" becomes "    3", so in the final string sort "
                                // 3" comes before "   12". Longer values are not cut.
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }
                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }
                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // Split by header date: strictly before the initial date counts as
                            // opening stock, on or after it as production in the period. For
                            // example, with the period starting on day 10, a header on day 9 goes
                            // to the opening columns and one on day 10 to production.
                            if (producaoSerragem.data_producao_madeira_serrada < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial = item.qtde_pecas_producao.Value;
                                novoItem.metroCubicoInicial = item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaProducao = item.qtde_pecas_producao.Value;
                                novoItem.metroCubicoProducao = item.metr_cubico_total_peca.Value;
                            }

                            // The key is the six names: yard, species, type, length, width and
                            // thickness; codes are not compared. A new key appends the item.
                            // Otherwise the matching row absorbs its quantities. Any and First
                            // each scan the list linearly.
                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                // Only the production and opening fields are summed, since this
                                // phase never assigns the exit fields. For example, a row with 10
                                // pieces in production plus an item of 4 ends with 14.
                                ultimoItemLista.quantidadePecaProducao += novoItem.quantidadePecaProducao;
                                ultimoItemLista.metroCubicoProducao += novoItem.metroCubicoProducao;
                                ultimoItemLista.quantidadePecaInicial += novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial += novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as entradas 
                    var outrasEntradasMadeiraSerrada = contexto.dalvatec_outra_entrada_madeira_serrada.AsNoTracking()
                        .Where(p => p.data_outra_entrada <= dataFinalSelecionada &&
                                    (patioEstoqueSelecionado == 0 ||
                                     patioEstoqueSelecionado == p.codi_patio_estoque_madeira_serrada)).ToList();
                    // Second phase, other entries: same header dates, yard filter and item filters
                    // as the production phase, with quantities from qtde_pecas. They merge into
                    // the same rows and columns as production, so the production column holds all
                    // inflows of the period.
                    var itensOutrasEntradasMadeiraSerrada = contexto.dalvatec_outra_entrada_madeira_serrada_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    // Counter and total restart for each phase, so the progress bar climbs to 100
                    // once per phase rather than once per run.
                    contador1 = 1;
                    conjArrLancamentos = outrasEntradasMadeiraSerrada.Count;
                    foreach (var outraEntrada in outrasEntradasMadeiraSerrada)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso = (int) Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando OUTRAS ENTRADAS...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensOutrasEntradasMadeiraSerrada.Where(p =>
                            p.codi_outra_entrada_madeira_serrada == outraEntrada.codi_outra_entrada_madeira_serrada))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = outraEntrada.dalvatec_patio_estoque_madeira_serrada == null
                                ? "NÃO INFORMADO"
                                : outraEntrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada == null ? "NÃO INFORMADO" : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento = item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura = item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura = item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // Same date split as the production phase: earlier headers raise the
                            // opening balance, later ones the production column.
                            if (outraEntrada.data_outra_entrada < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial = item.qtde_pecas.Value;
                                novoItem.metroCubicoInicial = item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaProducao = item.qtde_pecas.Value;
                                novoItem.metroCubicoProducao = item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                ultimoItemLista.quantidadePecaProducao += novoItem.quantidadePecaProducao;
                                ultimoItemLista.metroCubicoProducao += novoItem.metroCubicoProducao;
                                ultimoItemLista.quantidadePecaInicial += novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial += novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as producoes de refilamento
                    var producoesRefilamentoMadeiraSerrada = contexto.dalvatec_producao_madeira_serrada_refilamento.AsNoTracking()
                        .Where(p => p.data_producao_refilamento <= dataFinalSelecionada && (patioEstoqueSelecionado == 0 ||
                                                                                          patioEstoqueSelecionado ==
                                                                                          p
                                                                                              .codi_patio_estoque_madeira_serrada)).ToList();
                    // Third phase, production from refilamento, handled like the two entry phases
                    // and merged into the same rows and columns.
                    var itensProducaoRefilamentoMadeiraSerrada = contexto.dalvatec_producao_madeira_serrada_refilamento_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    contador1 = 1;
                    conjArrLancamentos = producoesRefilamentoMadeiraSerrada.Count;
                    foreach (var producaoRefilamento in producoesRefilamentoMadeiraSerrada)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido =
                            GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso =
                            (int) Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando PRODUÇÃO de REFILAMENTO...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensProducaoRefilamentoMadeiraSerrada.Where(p =>
                            p.codi_producao_madeira_serrada_refilamento ==
                            producaoRefilamento.codi_producao_madeira_serrada_refilamento))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = producaoRefilamento.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : producaoRefilamento.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada =
                                    item.dalvatec_madeira_serrada.nome_madeira_serrada == null
                                        ? "NÃO INFORMADO"
                                        : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // As in the other inflow phases, the header date alone decides between
                            // opening and production.
                            if (producaoRefilamento.data_producao_refilamento < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial =
                                    item.qtde_pecas.Value;
                                novoItem.metroCubicoInicial =
                                    item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaProducao =
                                    item.qtde_pecas.Value;
                                novoItem.metroCubicoProducao =
                                    item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                ultimoItemLista.quantidadePecaProducao +=
                                    novoItem.quantidadePecaProducao;
                                ultimoItemLista.metroCubicoProducao +=
                                    novoItem.metroCubicoProducao;
                                ultimoItemLista.quantidadePecaInicial +=
                                    novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial +=
                                    novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as saidas atacado
                    var romaneiosAtacado = contexto.dalvatec_romaneio_carga_atacado.AsNoTracking()
                        .Where(p => p.data_romaneio_carga_atacado <= dataFinalSelecionada &&
                                    (patioEstoqueSelecionado == 0 ||
                                     patioEstoqueSelecionado == p.codi_patio_estoque_madeira_serrada)).ToList();
                    // Fourth phase, romaneio atacado, the first of four outflow phases; its items
                    // carry qtde_pecas_carga.
                    var itensRomaneiosAtacado = contexto.dalvatec_romaneio_carga_atacado_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    contador1 = 1;
                    conjArrLancamentos = romaneiosAtacado.Count;
                    foreach (var romaneioCargaAtacado in romaneiosAtacado)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso = (int)Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando ROMANEIOS DE CARGA Atacado...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensRomaneiosAtacado.Where(p =>
                            p.codi_romaneio_carga_atacado ==
                            romaneioCargaAtacado.codi_romaneio_carga_atacado))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = romaneioCargaAtacado.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : romaneioCargaAtacado.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada =
                                    item.dalvatec_madeira_serrada.nome_madeira_serrada == null
                                        ? "NÃO INFORMADO"
                                        : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // Outflows before the initial date are stored negated in the opening
                            // columns, so that the sum there is the opening stock. For example, 10
                            // pieces produced and 3 loaded before the period give an opening of 10
                            // + (−3) = 7.
                            if (romaneioCargaAtacado.data_romaneio_carga_atacado < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial =
                                    -item.qtde_pecas_carga.Value;
                                novoItem.metroCubicoInicial =
                                    -item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                // Outflows within the period go, positive, into the exit columns,
                                // which the final loop subtracts.
                                novoItem.quantidadePecaSaida =
                                    item.qtde_pecas_carga.Value;
                                novoItem.metroCubicoSaida =
                                    item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                // Outflow phases sum the exit and opening fields; these items
                                // never get production values.
                                ultimoItemLista.quantidadePecaSaida +=
                                    novoItem.quantidadePecaSaida;
                                ultimoItemLista.metroCubicoSaida +=
                                    novoItem.metroCubicoSaida;
                                ultimoItemLista.quantidadePecaInicial +=
                                    novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial +=
                                    novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as saidas varejo
                    var romaneiosVarejo = contexto.dalvatec_romaneio_carga_varejo.AsNoTracking()
                        .Where(p => p.data_romaneio_carga_varejo <= dataFinalSelecionada &&
                                    (patioEstoqueSelecionado == 0 ||
                                     patioEstoqueSelecionado == p.codi_patio_estoque_madeira_serrada)).ToList();
                    // Fifth phase, romaneio varejo, treated like romaneio atacado: negative
                    // opening before the period, exit columns within it.
                    var itensRomaneiosVarejo = contexto.dalvatec_romaneio_carga_varejo_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    contador1 = 1;
                    conjArrLancamentos = romaneiosVarejo.Count;
                    foreach (var romaneioCargaVarejo in romaneiosVarejo)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso = (int)Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando ROMANEIOS DE CARGA Varejo...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensRomaneiosVarejo.Where(p =>
                            p.codi_romaneio_carga_varejo ==
                            romaneioCargaVarejo.codi_romaneio_carga_varejo))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = romaneioCargaVarejo.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : romaneioCargaVarejo.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada =
                                    item.dalvatec_madeira_serrada.nome_madeira_serrada == null
                                        ? "NÃO INFORMADO"
                                        : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }
                            
                            // Same split as the other outflow phases, by the header's load date.
                            if (romaneioCargaVarejo.data_romaneio_carga_varejo < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial =
                                    -item.qtde_pecas_carga.Value;
                                novoItem.metroCubicoInicial =
                                    -item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaSaida =
                                    item.qtde_pecas_carga.Value;
                                novoItem.metroCubicoSaida =
                                    item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                ultimoItemLista.quantidadePecaSaida +=
                                    novoItem.quantidadePecaSaida;
                                ultimoItemLista.metroCubicoSaida +=
                                    novoItem.metroCubicoSaida;
                                ultimoItemLista.quantidadePecaInicial +=
                                    novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial +=
                                    novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as saidas refilamento
                    var saidasRefilamentoMadeiraSerrada = contexto.dalvatec_saida_madeira_serrada_refilamento.AsNoTracking()
                        .Where(p => p.data_saida_refilamento <= dataFinalSelecionada &&
                                    (patioEstoqueSelecionado == 0 ||
                                     patioEstoqueSelecionado == p.codi_patio_estoque_madeira_serrada)).ToList();
                    // Sixth phase, saídas do refilamento, another outflow phase, with quantities
                    // from qtde_pecas.
                    var itensSaidaRefilamentoMadeiraSerrada = contexto.dalvatec_saida_madeira_serrada_refilamento_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    contador1 = 1;
                    conjArrLancamentos = saidasRefilamentoMadeiraSerrada.Count;
                    foreach (var saidaRefilamentoMadeiraSerrada in saidasRefilamentoMadeiraSerrada)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso = (int)Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando SAÍDAS DO REFILAMENTO...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensSaidaRefilamentoMadeiraSerrada.Where(p =>
                            p.codi_saida_madeira_serrada_refilamento ==
                            saidaRefilamentoMadeiraSerrada.codi_saida_madeira_serrada_refilamento))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = saidaRefilamentoMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : saidaRefilamentoMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada =
                                    item.dalvatec_madeira_serrada.nome_madeira_serrada == null
                                        ? "NÃO INFORMADO"
                                        : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // Negated into the opening columns before the period, positive exits
                            // within it, as in the romaneio phases.
                            if (saidaRefilamentoMadeiraSerrada.data_saida_refilamento < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial =
                                    -item.qtde_pecas.Value;
                                novoItem.metroCubicoInicial =
                                    -item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaSaida =
                                    item.qtde_pecas.Value;
                                novoItem.metroCubicoSaida =
                                    item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                ultimoItemLista.quantidadePecaSaida +=
                                    novoItem.quantidadePecaSaida;
                                ultimoItemLista.metroCubicoSaida +=
                                    novoItem.metroCubicoSaida;
                                ultimoItemLista.quantidadePecaInicial +=
                                    novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial +=
                                    novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    //Lanca as saidas
                    var outrasSaidasMadeiraSerrada = contexto.dalvatec_outra_saida_madeira_serrada.AsNoTracking()
                        .Where(p => p.data_outra_saida <= dataFinalSelecionada &&
                                    (patioEstoqueSelecionado == 0 ||
                                     patioEstoqueSelecionado == p.codi_patio_estoque_madeira_serrada)).ToList();
                    // Last phase, other exits, handled like the other outflow phases; it is also
                    // the last place where TarefaAtual is assigned.
                    var itensOutrasSaidasMadeiraSerrada = contexto.dalvatec_outra_saida_madeira_serrada_item.AsNoTracking()
                        .Where(
                            p => (especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira)
                                 &&
                                 (madeiraSerradaSelecionada == 0 ||
                                  madeiraSerradaSelecionada == p.codi_madeira_serrada)).ToList();

                    contador1 = 1;
                    conjArrLancamentos = outrasSaidasMadeiraSerrada.Count;
                    foreach (var outraSaidaMadeiraSerrada in outrasSaidasMadeiraSerrada)
                    {
                        if (OperacaoAsyncCancelada)
                            return "Cancelado";

                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        PercentualProgresso = (int)Math.Round((contador1 / conjArrLancamentos) * 100, 0);
                        TarefaAtual = "Minerando OUTRAS SAÍDAS...|";
                        TarefaAtual += tempoDecorrido + "  Processando " + contador1.ToString() + " de " +
                                       conjArrLancamentos.ToString() + " itens";

                        contador1++;
                        foreach (var item in itensOutrasSaidasMadeiraSerrada.Where(p =>
                            p.codi_outra_saida_madeira_serrada ==
                            outraSaidaMadeiraSerrada.codi_outra_saida_madeira_serrada))
                        {
                            var novoItem = new ItemEstoqueMadeiraSerrada();

                            novoItem.codigoEspecie = item.codi_especie_madeira.Value;
                            novoItem.codigoMadeiraSerrada = item.codi_madeira_serrada.Value;
                            novoItem.comprimentoPeca = item.comp_peca_metro.GetValueOrDefault();
                            novoItem.espessuraPeca = item.espe_peca_cm.GetValueOrDefault();
                            novoItem.larguraPeca = item.larg_peca_cm.GetValueOrDefault();
                            novoItem.nomePatioEstoque = outraSaidaMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada == null ? "NÃO INFORMADO" : outraSaidaMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira == null
                                ? "NÃO INFORMADO"
                                : item.dalvatec_especie_madeira.nome_especie_madeira;
                            if (detalhaMadeiraSerrada)
                            {
                                novoItem.nomeMadeiraSerrada =
                                    item.dalvatec_madeira_serrada.nome_madeira_serrada == null
                                        ? "NÃO INFORMADO"
                                        : item.dalvatec_madeira_serrada.nome_madeira_serrada;
                            }

                            if (detalhaComprimento)
                            {
                                novoItem.nomeComprimento =
                                    item.comp_peca_metro.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaLargura)
                            {
                                novoItem.nomeLargura =
                                    item.larg_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            if (detalhaEspessura)
                            {
                                novoItem.nomeEspessura =
                                    item.espe_peca_cm.ToString().PadLeft(5, ' ');
                            }

                            // Same split as the other outflow phases, by data_outra_saida.
                            if (outraSaidaMadeiraSerrada.data_outra_saida < dataInicialSelecionada)
                            {
                                novoItem.quantidadePecaInicial =
                                    -item.qtde_pecas.Value;
                                novoItem.metroCubicoInicial =
                                    -item.metr_cubico_total_peca.Value;
                            }
                            else
                            {
                                novoItem.quantidadePecaSaida =
                                    item.qtde_pecas.Value;
                                novoItem.metroCubicoSaida =
                                    item.metr_cubico_total_peca.Value;
                            }

                            if (!ListaTemporaria.Any(p => p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                                          p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                                          p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                                          p.nomeComprimento == novoItem.nomeComprimento &&
                                                          p.nomeLargura == novoItem.nomeLargura &&
                                                          p.nomeEspessura == novoItem.nomeEspessura))
                                ListaTemporaria.Add(novoItem);
                            else
                            {
                                var ultimoItemLista = ListaTemporaria.First(p =>
                                    p.nomePatioEstoque == novoItem.nomePatioEstoque &&
                                    p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                    p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada &&
                                    p.nomeComprimento == novoItem.nomeComprimento &&
                                    p.nomeLargura == novoItem.nomeLargura &&
                                    p.nomeEspessura == novoItem.nomeEspessura);
                                ultimoItemLista.quantidadePecaSaida +=
                                    novoItem.quantidadePecaSaida;
                                ultimoItemLista.metroCubicoSaida +=
                                    novoItem.metroCubicoSaida;
                                ultimoItemLista.quantidadePecaInicial +=
                                    novoItem.quantidadePecaInicial;
                                ultimoItemLista.metroCubicoInicial +=
                                    novoItem.metroCubicoInicial;
                            }
                        }
                    }

                    // ORDENAÇÃO
                    ListaTemporaria = new List<ItemEstoqueMadeiraSerrada>(ListaTemporaria.OrderBy(p => p.nomeEspecieMadeira + p.nomeMadeiraSerrada + p.nomeComprimento + p.nomeLargura + p.nomeEspessura));

                    // The rows were just sorted by the concatenated species, type, length, width
                    // and thickness names, yard not included, so rows of one species and type from
                    // different yards sit together in insertion order, as OrderBy is stable. Each
                    // closing balance is opening plus production minus exits, e.g. 7 + 5 − 2 = 10
                    // pieces.
                    foreach (var item in ListaTemporaria)
                    {
                        item.quantidadePecaFinal = item.quantidadePecaInicial + item.quantidadePecaProducao -
                                                   item.quantidadePecaSaida;
                        item.metroCubicoFinal = item.metroCubicoInicial + item.metroCubicoProducao -
                                                item.metroCubicoSaida;

                        // A row reaches ListaLancamentos only when some cubic-metre column is
                        // non-zero, so a row with pieces but zero volume everywhere is left out.
                        // With ehColecaoListaBase false nothing is added, and the result stays
                        // only in ListaTemporaria.
                        if ((item.metroCubicoInicial != 0 ||
                            item.metroCubicoProducao != 0) ||
                            item.metroCubicoSaida != 0)
                        {
                            if (ehColecaoListaBase)
                                ListaEstoqueMadeiraSerrada.ListaLancamentos.Add(item);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are not rethrown; the method returns the error's message, and the
                    // caller has to look at ErroOcorrido.
                    ErroOcorrido = e;
                }
            }

            // "Sucesso" when no exception was stored; the cancelled path returns earlier with
            // "Cancelado".
            return ErroOcorrido == null ? "Sucesso" : ErroOcorrido.Message;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Runs each time the window is activated: dims the owner to half opacity, restored on
        /// cancel, on non-cancelled completion and on closing, and puts focus on the species combo.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.5;
            especieMadeiraComboBox.Focus();
        }

        /// <summary>
        /// Resets the hint label's text and colours whenever this text box gains focus.
        /// </summary>
        private void dataInicialTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            labelInserirItem.Content = "Selecione os campos para filtrar...";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Olive;
            labelInserirItem.Background = System.Windows.Media.Brushes.Transparent;
        }
        #endregion
    }
}
