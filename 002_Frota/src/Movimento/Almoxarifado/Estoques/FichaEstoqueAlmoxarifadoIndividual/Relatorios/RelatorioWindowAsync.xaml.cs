/*
 * Builds and shows a stock-card report for one spare part in one warehouse. A click, F9 or the
 * constructor takes a snapshot of the current filter values and starts a BackgroundWorker whose
 * DoWork calls CarregaDadosRelatorio. That method loads the part's entries, sales, other exits,
 * maintenance items and stock adjustments into the static ListaEstoque. It then walks them in date
 * order to compute a running stock balance and a weighted average cost, folds earlier movements
 * into one opening row and drops later ones. Progress goes through the static TarefaAtual setter
 * and its event, which the worker relays to the labels. On completion the window sorts the rows,
 * sets a caption parameter and opens the report, or shows a warning or an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Titanium;
using static Titanium.Login;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Entity;
using System.Windows;
using System.Windows.Input;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;
using KeyboardSimulator = MouseKeyboardLibrary.KeyboardSimulator;
using WforForms = System.Windows.Forms;


namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Sets up the single-entry report list, binds it to the list box with the first item
        /// selected and focused, and hides the progress panel until a run begins.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Collapsed;
            this.Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Estoque do Almoxarifado",
                                "Ficha Individual de cada peça movimentada.",
                                new FichaMovimentoEstoqueAlmoxarifadoIndividual(), false)
            };

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // A selection is required because gerarRelatorioButton_Click reads SelectedItem; with
            // nothing selected it would only show the "nenhum relatório válido" message.
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();

            // Starts generation at once with the current filter values, so opening the window is
            // enough to run the report.
            gerarRelatorioButton_Click(null, null);
        }

        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Report chosen at click time; the completion handler fills its parameters and data flag
        /// before handing it to Report.
        /// </summary>
        public RelatorioBase relatorio;

        /// <summary>
        /// Rows for the report. Each click replaces it with a new list, CarregaDadosRelatorio fills
        /// it on the worker thread, and the completion handler sorts and prints it.
        /// </summary>
        public static List<ItemEstoquePeca> ListaEstoque;

        /// <summary>
        /// Set at the start of DoWork and cleared by the completion handler or by a successful
        /// load; while it is set, a new click only shows a warning.
        /// </summary>
        public static bool GeracaoRptEmAndamento;
        public static BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Set by the catch in CarregaDadosRelatorio. DoWork passes it as the result in preference
        /// to the returned string, which sends the completion handler to its exception branch.
        /// </summary>
        public static Exception ErroOcorrido;
        /// <summary>
        /// Percentage sent with the next TarefaAtual change; assigning it does not report anything
        /// by itself.
        /// </summary>
        public static int PercentualProgresso;

        private static string tarefaAtual;

        /// <summary>
        /// Each assignment raises TarefaAtualModificada. During a run, the handler added in DoWork
        /// turns that into a ReportProgress call carrying PercentualProgresso and this text.
        /// </summary>
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada(null, null);
            }
        }

        public static event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Any change of selection shows naoFiltrosLabel; nothing else reads the selection until
        /// the next generation.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Escape leaves through sairButton_Click, with its cancel prompt, and F9 starts a new
        /// generation; both keys are marked handled so they go no further.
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
            // When a worker is still running the user is asked whether to cancel, and the window
            // closes whatever the answer. CancelAsync only sets CancellationPending, which DoWork
            // examines after CarregaDadosRelatorio returns, so the load itself runs to its end.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório") == BotaoSelecao.BtnSim)
                {
                    RelatorioWorker.CancelAsync();
                    RelatorioWorker.Dispose();
                }
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and replaced by a simulated Tab, so it moves focus to the next
            // control.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(WforForms.Keys.Tab);
            }
        }

        /// <summary>
        /// Starts one report run unless one is active. It reads the selected report and the filters
        /// on the UI thread, builds a new BackgroundWorker with its three handlers, and starts it;
        /// all later work happens in those handlers.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (GeracaoRptEmAndamento)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Amarela);
            }
            else
            {
                // The as cast yields null when nothing or something else is selected, and the ?.
                // keeps that null, so both cases end at the message below.
                relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

                var classeRelatorio = relatorio?.ClasseRelatorio;

                if (classeRelatorio == null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
                    return;

                }

                // Parameters left from a previous run are dropped here; the completion handler
                // clears them again before it sets the caption.
                relatorio.Parametros.Clear();

                progressoStackPanel.Visibility = Visibility.Visible;

                // The filter values are read now and captured by the lambdas, so the worker and
                // the caption use this snapshot even if the filters change during the run.
                var dataInicial = SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataInicialAtual;
                var dataFinal = SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataFinalAtual;

                var codigoPecaSelecionada = SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.PecaAtual;

                // The name is read through a new FrotaEntidades context built from
                // ConexaoStringFrota. An unknown code gives the fixed text that appears in the
                // caption.
                var pecaReposicao = new FrotaEntidades(ConexaoStringFrota).frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == codigoPecaSelecionada);
                var nomeProduto = pecaReposicao == null ? "PEÇA NÃO CADASTRADA" : pecaReposicao.nome_peca_reposicao;

                // Each run gets a new list, so rows from an earlier run are not carried over.
                ListaEstoque = new List<ItemEstoquePeca>();

                // Progress reporting feeds ProgressChanged, and cancellation support is what lets
                // sairButton_Click call CancelAsync.
                RelatorioWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };

                RelatorioWorker.DoWork += (o, args) =>
                {
                    GeracaoRptEmAndamento = true;

                    // Relays progress: each TarefaAtual change inside CarregaDadosRelatorio
                    // becomes a ReportProgress call, which reaches ProgressChanged on the thread
                    // that created the worker.
                    TarefaAtualModificada += (o, args) =>
                    {
                        RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    };

                    var resultadoChamChamada = CarregaDadosRelatorio(dataInicial, dataFinal, codigoPecaSelecionada);

                    // Picks the outcome the completion handler tests in order. A pending cancel
                    // sets Cancel, "Sucesso" gives a bool, and anything else gives the stored
                    // exception if there is one, otherwise the returned string.
                    if (((BackgroundWorker)o).CancellationPending)
                        args.Cancel = true;
                    else if (resultadoChamChamada == "Sucesso")
                        args.Result = true;
                    else
                        args.Result = ErroOcorrido ?? (object)resultadoChamChamada;
                };

                RelatorioWorker.ProgressChanged += (o, args) =>
                {
                    // The text is split on '|': the part before goes to the status label and the
                    // part after to the elapsed-time label. The first assignment of each step ends
                    // with '|', so its second part is empty until the second assignment arrives.
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

                // Runs after DoWork ends. The flag is cleared first, so a new run can start even
                // after a cancelled or failed one.
                RelatorioWorker.RunWorkerCompleted += (o, args) =>
                {
                    GeracaoRptEmAndamento = false;
                    if (args.Cancelled) return;
                    if (args.Result is bool)
                    {
                        // Rows are sorted by date, then type, then code. On the same day the
                        // opening row "A" comes before entries "E" and entries before exits "S".
                        if (ListaEstoque.Any())
                        {
                            //Imprimindo
                            classeRelatorio.SetDataSource(ListaEstoque.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento));

                            relatorio.Parametros.Clear();
                            // The warehouse name is looked up by AlmoxarifadoAtual through the
                            // shared Contexto.
                            var nomeAlmoxarifado = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_almoxarifado.
                                                                FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual)
                                                                .nome_almoxarifado;

                            // When both dates are the same day only one date is printed; otherwise
                            // "start a end". A new line then adds "code - part name".
                            var filtroAplicado = nomeAlmoxarifado + "  -  Período:" + dataInicial.ToShortDateString() +
                                                 (dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString()) +
                                                 "\n" + codigoPecaSelecionada +" - "+ nomeProduto;
                            relatorio.DefineParametro("filtroRelatorio", filtroAplicado);
                            relatorio.FonteDeDadosLocal = true; // <= informando driver para acessar dados Ja NA conexao

                            new Report(relatorio, true, false, "", false, "", 1);

                            progressoStackPanel.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelha);
                        }
                    }
                    else if (args.Result is string)
                    {
                        // String result: a message from CarregaDadosRelatorio other than
                        // "Sucesso", passed on because no exception was stored.
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Amarela);
                    }
                    else
                    {
                        progressoStackPanel.Visibility = Visibility.Collapsed;
                        // Exception result: the exception stored in ErroOcorrido, shown with the
                        // generic message.
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                    }
                    // Reached on every outcome except cancel, which returned earlier and skips
                    // this cleanup.
                    GerenciadorMemoria.LimpaLixo();
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                };

                RelatorioWorker.RunWorkerAsync();
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner window is dimmed while this one is active and restored when it loses
            // activation.
            if (Owner != null) Owner.Opacity = 0.3;
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
        /// <summary>
        /// Método que carrega as informações de acordo com os filtros informado.
        /// </summary>
        public static string
            CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int codigoPecaSelecionada)
        {
            // Start time for the elapsed-time text sent with each progress step.
            var inicio = DateTime.Now;

            try
            {
                // None of the five queries filters by date, so the part's full history in the
                // warehouse is loaded; the balance before dataInicial is built from it.
                // AsNoTracking with ToList loads each set now, and the loops below work on these
                // lists in memory.
                var listaEntradaReposicao = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_entrada_peca_reposicao_item
                        .Where(p =>
                            p.frota_entrada_peca_reposicao.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual
                            && p.codi_peca_reposicao == codigoPecaSelecionada
                            && p.frota_entrada_peca_reposicao != null).AsNoTracking().ToList();

                var frotaVendaAlmoxarifadoItem =
                    ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_venda_almoxarifado_item
                        .Where(p =>
                            p.frota_venda_almoxarifado.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual
                            && p.codi_peca_reposicao == codigoPecaSelecionada
                            && p.frota_venda_almoxarifado != null).AsNoTracking().ToList();

                var listaOutraSaidaAlmoxarifado = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_outra_saida_almoxarifado_item
                        .Where(p =>
                            p.frota_outra_saida_almoxarifado.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual
                            && p.codi_peca_reposicao == codigoPecaSelecionada
                            && p.frota_outra_saida_almoxarifado != null).AsNoTracking().ToList();

                var listaManutencao = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_manutencao_item
                        .Where(p =>
                            p.frota_manutencao.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual
                            && p.codi_peca_reposicao == codigoPecaSelecionada
                            && p.frota_manutencao != null).AsNoTracking().ToList();

                var listaAjusteEstoquePeca = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_ajuste_estoque_peca_item
                        .Where(p =>
                            p.frota_ajuste_estoque_peca.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual
                            && p.codi_peca_reposicao == codigoPecaSelecionada
                            && p.frota_ajuste_estoque_peca != null).AsNoTracking().ToList();

                var frotaPecaReposicao = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == codigoPecaSelecionada);
                // One-based count of processed items, shared by all five loops.
                int q = 1;

                // The total includes cancelled entries, which the first loop skips before q
                // advances, so when any exist the percentage ends below 100.
                int qtdeLancamentos = listaEntradaReposicao.Count + listaOutraSaidaAlmoxarifado.Count +
                                    listaManutencao.Count + frotaVendaAlmoxarifadoItem.Count + listaAjusteEstoquePeca.Count;

                #region Entrada por Reposição
                foreach (var i in listaEntradaReposicao.OrderBy(x => x.codi_entrada_peca_reposicao))
                {
                    if (i.frota_entrada_peca_reposicao.situ_entrada_peca == "C") continue; //cancelada

                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    // Example: q = 3 of 8 gives 37.5, and Math.Round's default to-even rule gives
                    // 38.
                    PercentualProgresso = (int)Math.Round(q * 100.0 / qtdeLancamentos, 0);
                    // Two assignments give two progress reports per item: the first carries only
                    // the status part, the second adds the elapsed time and the "x de n" count.
                    TarefaAtual = "Gerando Relatorio nome do produto..." + q + '|';
                    TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + q + " de " + qtdeLancamentos + " itens";
                    q += 1;
                    // Lançamentos
                    var itemRel = new ItemEstoquePeca();
                    itemRel.codigoPeca = (int)i.codi_peca_reposicao;
                    itemRel.nomePeca = i.frota_peca_reposicao.nome_peca_reposicao;
                    itemRel.dataLancamento = (DateTime)i.frota_entrada_peca_reposicao.data_entrada;
                    // qtdePeca drives the cost pass below; the entry quantity and value also go
                    // into the entry total fields.
                    itemRel.tipoLancamento = "E";
                    itemRel.descricaoLancamento = "ENTRADA nº " + i.frota_entrada_peca_reposicao.codi_entrada_peca_reposicao + " - " +
                                        i.frota_entrada_peca_reposicao.geral_relacionamento?.nome_razao_social;
                    itemRel.numeroDocumento = i.frota_entrada_peca_reposicao.nume_documento;
                    itemRel.qtdePeca = (decimal)i.qtde_entrada;
                    itemRel.qtdePecaEntrada += (decimal)i.qtde_entrada;
                    itemRel.valorTotalEntrada += (decimal)i.valo_total;
                    itemRel.precoUnitario = (decimal)i.valo_unitario;
                    itemRel.valorTotal = (decimal)i.valo_total;

                    ListaEstoque.Add(itemRel);
                }
                #endregion

                #region Vendas
                foreach (var i in frotaVendaAlmoxarifadoItem.OrderBy(x => x.codi_venda_almoxarifado))
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    PercentualProgresso = (int)Math.Round(q * 100.0 / qtdeLancamentos, 0);
                    TarefaAtual = "Gerando Relatorio nome do produto..." + q + '|';
                    TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + q + " de " + qtdeLancamentos + " itens";
                    q += 1;
                    // Lançamentos
                    var itemRel = new ItemEstoquePeca();
                    itemRel.codigoPeca = (int)i.codi_peca_reposicao;
                    itemRel.nomePeca = i.frota_peca_reposicao.nome_peca_reposicao;
                    itemRel.dataLancamento = (DateTime)i.frota_venda_almoxarifado.data_venda_almoxarifado;
                    // Sales are exits; their unit and total come from the cost fields and also go
                    // into the exit totals.
                    itemRel.tipoLancamento = "S";
                    itemRel.descricaoLancamento = "Venda Nº "+ i.codi_venda_almoxarifado +" - "+ i.frota_venda_almoxarifado.geral_relacionamento?.nome_razao_social;
                    itemRel.numeroDocumento = i.frota_venda_almoxarifado.nume_documento;
                    itemRel.qtdePeca = (decimal)i.qtde_peca;
                    itemRel.precoUnitario = (decimal)i.cust_unitario;
                    itemRel.valorTotal = (decimal)i.cust_total;
                    itemRel.qtdePecaSaida += (decimal)i.qtde_peca;
                    itemRel.valorTotalSaida += (decimal)i.cust_total;
                    ListaEstoque.Add(itemRel);
                }
                #endregion

                #region Saídas Outras
                foreach (var i in listaOutraSaidaAlmoxarifado.OrderBy(x => x.codi_outra_saida_almoxarifado).ToList())
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    PercentualProgresso = (int)Math.Round(q * 100.0 / qtdeLancamentos, 0);
                    TarefaAtual = "Gerando Relatorio nome do produto..." + q + '|';
                    TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + q + " de " + qtdeLancamentos + " itens";
                    q += 1;
                    // Lançamentos
                    var itemRel = new ItemEstoquePeca();
                    itemRel.codigoPeca = (short)i.codi_peca_reposicao;
                    itemRel.nomePeca = i.frota_peca_reposicao.nome_peca_reposicao;
                    itemRel.dataLancamento = (DateTime)i.frota_outra_saida_almoxarifado.data_outra_saida_almoxarifado;
                    itemRel.tipoLancamento = "S";
                    // The description adds the name of the destination of this exit.
                    itemRel.descricaoLancamento = "SAÍDA nº " + i.codi_outra_saida_almoxarifado + " " + i.frota_outra_saida_almoxarifado.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                    itemRel.numeroDocumento = i.frota_outra_saida_almoxarifado.nume_documento;
                    itemRel.qtdePeca = (decimal)i.qtde_peca;
                    itemRel.precoUnitario = (decimal)i.cust_unitario;
                    itemRel.valorTotal = (decimal)i.cust_total;
                    itemRel.qtdePecaSaida += (decimal)i.qtde_peca;
                    itemRel.valorTotalSaida += (decimal)i.cust_total;
                    ListaEstoque.Add(itemRel);
                }
                #endregion

                #region Manutenção
                foreach (var i in listaManutencao.OrderBy(x => x.codi_manutencao))
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    PercentualProgresso = (int)Math.Round(q * 100.0 / qtdeLancamentos, 0);
                    TarefaAtual = "Gerando Relatorio nome do produto..." + q + '|';
                    TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + q + " de " + qtdeLancamentos + " itens";
                    q += 1;
                    // Lançamentos
                    var itemRel = new ItemEstoquePeca();
                    itemRel.codigoPeca = (short)i.codi_peca_reposicao;
                    itemRel.nomePeca = i.frota_peca_reposicao.nome_peca_reposicao;
                    itemRel.dataLancamento = (DateTime)i.frota_manutencao.data_manutencao;
                    itemRel.tipoLancamento = "S";
                    // The description adds the vehicle or machine of the maintenance.
                    itemRel.descricaoLancamento = "Manutenção nº " + i.codi_manutencao + " "+ i.frota_manutencao.geral_veiculo_maquina.desc_veiculo_maquina;
                    itemRel.numeroDocumento = i.frota_manutencao.nume_documento;
                    itemRel.qtdePeca = (decimal)i.qtde_peca_servico;
                    itemRel.precoUnitario = (decimal)i.valo_unitario;
                    itemRel.valorTotal = (decimal)i.valo_total_manutencao_item;
                    itemRel.qtdePecaSaida += (decimal)i.qtde_peca_servico;
                    itemRel.valorTotalSaida += (decimal)i.valo_total_manutencao_item;
                    ListaEstoque.Add(itemRel);
                }
                #endregion

                #region Ajuste de Estoque
                foreach (var i in listaAjusteEstoquePeca.OrderBy(x => x.codi_ajuste_estoque_peca).ToList())
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    PercentualProgresso = (int)Math.Round(q * 100.0 / qtdeLancamentos, 0);
                    TarefaAtual = "Gerando Relatorio nome do produto..." + q + '|';
                    TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + q + " de " + qtdeLancamentos + " itens";
                    q += 1;
                    // Lançamentos
                    var itemRel = new ItemEstoquePeca();
                    itemRel.codigoPeca = (short)i.codi_peca_reposicao;
                    itemRel.nomePeca = i.frota_peca_reposicao.nome_peca_reposicao;
                    itemRel.dataLancamento = (DateTime)i.frota_ajuste_estoque_peca.data_ajuste;
                    // The type comes from the adjustment header. "S" goes into the exit totals and
                    // any other value into the entry totals; the cost pass below acts only on "E"
                    // and "S".
                    itemRel.tipoLancamento = i.frota_ajuste_estoque_peca.tipo_ajuste;
                    itemRel.descricaoLancamento = "AJUSTE DE ESTOQUE nº " + i.codi_ajuste_estoque_peca + " - " + (itemRel.tipoLancamento == "S" ? "SAÍDA" : "ENTRADA");
                    itemRel.numeroDocumento = i.frota_ajuste_estoque_peca.nume_documento;
                    itemRel.qtdePeca = (decimal)i.qtde_peca;
                    itemRel.precoUnitario = (decimal)i.cust_unitario;
                    itemRel.valorTotal = (decimal)i.cust_total;
                    if (itemRel.tipoLancamento == "S")
                    {
                        itemRel.qtdePecaSaida += (decimal)i.qtde_peca;
                        itemRel.valorTotalSaida += (decimal)i.cust_total;
                    }
                    else
                    {
                        itemRel.qtdePecaEntrada += (decimal)i.qtde_peca;
                        itemRel.valorTotalEntrada += (decimal)i.cust_total;
                    }
                    ListaEstoque.Add(itemRel);
                }
                #endregion

                // Custo Médio Ponderado
                decimal estoqueAnterior = 0;
                decimal custoMedioUnitario = 0;
                decimal custoMedioValorTotal = 0;
                ItemEstoquePeca rowInicial = new ItemEstoquePeca();
                decimal qtdeEstoqueAnterior = 0;

                // A ToList copy is iterated, so rows can be removed from ListaEstoque inside the
                // loop. Date then type puts same-day entries before exits, so stock is added
                // before it is taken out.
                foreach (var i in ListaEstoque.OrderBy(p => p.dataLancamento).ThenBy(x => x.tipoLancamento).ToList())
                {
                    decimal qtdeMovPeca = i.qtdePeca;
                    // An entry adds its quantity to stock and its value to the running value. The
                    // unit cost is that value divided by stock, to 3 decimals. Example: 10 units
                    // for 100 gives 10.000; after 4 go out and 5 come in for 70, the value is 130
                    // over 11 units, so 11.818.
                    if (i.tipoLancamento == "E")
                    {
                        i.estoqueAtualPeca = estoqueAnterior + qtdeMovPeca;
                        custoMedioValorTotal = custoMedioValorTotal + i.valorTotal;

                        if (i.estoqueAtualPeca > 0) custoMedioUnitario = Math.Round(custoMedioValorTotal / i.estoqueAtualPeca, 3);
                    }
                    // An exit takes its quantity from stock and removes quantity times the current
                    // average, to 2 decimals, from the running value. If stock is zero or below,
                    // the value is reset to zero. Exits never change the unit average.
                    if (i.tipoLancamento == "S")
                    {
                        i.estoqueAtualPeca = estoqueAnterior - qtdeMovPeca;
                        if (i.estoqueAtualPeca > 0)
                            custoMedioValorTotal = custoMedioValorTotal - Math.Round(i.qtdePeca * custoMedioUnitario, 2);
                        else
                            custoMedioValorTotal = 0;
                    }

                    // Keeps the running value from going negative and resets it whenever the stock
                    // is zero or below.
                    custoMedioValorTotal = custoMedioValorTotal < 0 || i.estoqueAtualPeca <= 0 ? 0 : custoMedioValorTotal;

                    estoqueAnterior = i.estoqueAtualPeca;

                    i.custoMedio = custoMedioUnitario;
                    // Example: an average of 10.000 and a stock of 6 gives a stock value of 60.00;
                    // zero or negative stock gives zero.
                    i.custoEstoque = i.estoqueAtualPeca > 0 ? Math.Round(i.custoMedio * i.estoqueAtualPeca, 2) : 0;

                    // verifica se é saida, se o custo unitario for 0 pegar o custo médio unitário
                    if (i.tipoLancamento == "S" && i.precoUnitario == 0)
                    {
                        // An exit recorded at zero cost is shown at the average in force at that
                        // moment, with its total rounded to 2 decimals.
                        i.precoUnitario = custoMedioUnitario;
                        i.valorTotal = Math.Round(custoMedioUnitario * i.qtdePeca, 2);
                    }

                    qtdeEstoqueAnterior = i.estoqueAtualPeca;

                    // Movements before the period are copied into rowInicial and removed. The loop
                    // runs in ascending order, so the last one wins and the row holds the balance,
                    // average and value on entering the period, dated dataInicial with type "A".
                    if (i.dataLancamento < dataInicial)
                    {
                        rowInicial.dataLancamento = dataInicial;
                        rowInicial.codigoPeca = i.codigoPeca;
                        rowInicial.nomePeca = i.nomePeca;
                        rowInicial.descricaoLancamento = "E S T O Q U E   A N T E R I O R";
                        rowInicial.tipoLancamento = "A";
                        rowInicial.estoqueAtualPeca = i.estoqueAtualPeca;
                        rowInicial.custoMedio = i.custoMedio;
                        rowInicial.custoEstoque = i.custoEstoque;
                        ListaEstoque.Remove(i);
                    }

                    // Movements after the period are removed but already counted in the running
                    // totals; they come last in order, so the rows kept are not affected.
                    if (i.dataLancamento > dataFinal)
                        ListaEstoque.Remove(i);
                }

                // The opening row is added only when an earlier movement gave it a positive part
                // code; otherwise no "anterior" line appears.
                if (rowInicial != null && rowInicial.codigoPeca > 0)
                    ListaEstoque.Add(rowInicial);
            }
            catch(Exception e)
            {
                // The exception is kept for DoWork, which returns it as the result; the
                // in-progress flag is then cleared by the completion handler.
                ErroOcorrido = e;
                return "Erro:" + e.InnerException;
            }

            // On success the flag is also cleared here, before the completion handler runs.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }
    }
}
