/*
 * Lets the user pick a product and a date range, then rebuilds that product's individual stock
 * record on a BackgroundWorker and exposes the result through the Filtro predicate and the
 * SelecaoSucesso event. The confirm handler checks the dates and the barcode, loads the product's
 * sold items into the static ListaItensVendidos, then calls CarregaColecaoAsync. That method
 * gathers every kind of stock movement into ListaFichaEstoqueProdutos.ListaLancamentos, walks the
 * list in date order to compute running counter and warehouse balances and a moving average cost,
 * and writes daily balance rows and product totals. State is shared through static members, so the
 * chosen dates and product code carry over to the next window instance. Progress reaches the UI
 * through TarefaAtual and its TarefaAtualModificada event, and cancellation sets
 * OperacaoAsyncCancelada, which the processing loops check before each item.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using System.ComponentModel;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto
{
    public partial class SelecaoFiltroFichaEstoqueProduto : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Atributos de classe
        /// <summary>
        /// Set on every confirmation from the chosen product's stat_unidade_fracionavel flag; being
        /// static, it keeps the last confirmed product's value after the window is hidden.
        /// </summary>
        public static bool ProdutoFracionavel = false;
        /// <summary>
        /// Holds the product found by ValidarProduto; ValidarProduto sets it back to null before
        /// each lookup, so it stays null when the barcode matches no active product.
        /// </summary>
        public static ralritor_produto Produto;
        /// <summary>
        /// One worker shared by every instance: its IsBusy state blocks a second run in
        /// confirmarButton_Click, lets cancelarButton_Click request cancellation, and makes
        /// ValidarProduto return true without a lookup.
        /// </summary>
        public static BackgroundWorker CarregaListaWorker;
        /// <summary>
        /// Loaded in DoWork before CarregaColecaoAsync is called, and read by it instead of
        /// querying sales itself; in reprocessing or turnover mode it is filtered again by product
        /// code, so it may hold items of several products.
        /// </summary>
        public static List<ralritor_venda_item> ListaItensVendidos;
        /// <summary>
        /// Cleared at the start of each confirmed run and set by the progress handler when
        /// cancellation is pending; each processing loop returns as soon as it sees true, which
        /// skips the final SaveChanges and leaves ErroOcorrido null.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        /// <summary>
        /// Exceptions caught inside CarregaColecaoAsync land here; DoWork clears it before the call
        /// and passes it on as the worker result.
        /// </summary>
        public static Exception ErroOcorrido = default(Exception);
        /// <summary>
        /// Percentage of the current loop, sent with each ReportProgress; it is left unchanged
        /// while reprocessing, so the bar keeps its last value.
        /// </summary>
        public static int PercentualProgresso;
        /// <summary>
        /// Start time for the elapsed-time text; it must be set before CarregaColecaoAsync runs
        /// because every status line measures from it.
        /// </summary>
        public static DateTime HoraInicio;
        public static string tarefaAtual;
        /// <summary>
        /// Every assignment raises TarefaAtualModificada, so each status update is also the moment
        /// progress is reported and cancellation is polled; code that stops assigning TarefaAtual
        /// stops both.
        /// </summary>
        public static string TarefaAtual { get { return tarefaAtual; } set { tarefaAtual = value; TarefaAtualModificada(null, null); } }

        /// <summary>
        /// Static, so a handler added in one run stays subscribed for later runs as well.
        /// </summary>
        public static event EventHandler TarefaAtualModificada;

        /* Atributos de PesquisaComposta */
        static DateTime dataInicialAtual;
        /// <summary>
        /// The backing fields are static, so the last confirmed filter values survive closing the
        /// window; the constructor only replaces a date that is still DateTime.MinValue.
        /// </summary>
        static DateTime dataFinalAtual;
        /// <summary>
        /// Zero means no product restriction in Filtro; confirmarButton_Click sets it to the
        /// validated product's code.
        /// </summary>
        static int codigoProdutoAtual;
        /// <summary>
        /// Replaced in every constructor call; ValidarProduto, the product popup and the sold-items
        /// query in DoWork use it, while CarregaColecaoAsync opens its own context.
        /// </summary>
        public static RalritorEntidades Contexto;


        /// <summary>
        /// Static accessors let the static CarregaColecaoAsync and other callers read the filter
        /// without a window instance.
        /// </summary>
        public static DateTime DataInicialAtual { get => dataInicialAtual; set => dataInicialAtual = value; }
        public static DateTime DataFinalAtual { get => dataFinalAtual; set => dataFinalAtual = value; }
        public static int CodigoProdutoAtual { get => codigoProdutoAtual; set => codigoProdutoAtual = value; }

        /// <summary>
        /// Instance wrapper over the static value so XAML bindings can use it; the setter raises
        /// PropertyChanged so a bound text box shows a date set from code, such as the default in
        /// the constructor.
        /// </summary>
        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        /// <summary>
        /// Same pattern as DataInicial; confirmarButton_Click checks it is set and not earlier than
        /// DataInicial.
        /// </summary>
        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        /// <summary>
        /// Same pattern; confirmarButton_Click overwrites it with the validated product's code
        /// before the run starts.
        /// </summary>
        public int CodigoProduto
        {
            get => CodigoProdutoAtual;
            set
            {
                CodigoProdutoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoProduto"));
            }
        }
        /// <summary>
        /// Raised by the three filter setters, and by nothing else in this class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region PesquisaComposta


        /// <summary>
        /// Expressão lambda para ser enviada para a lista de lançamentos
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // The properties are read on every call, not captured when Filtro is read, so a
                // later change to the filter affects a predicate already handed out. Both ends are
                // inclusive: with DataInicial and DataFinal on the same day, only postings stamped
                // exactly at that value or between them pass, and CodigoProduto 0 lets every
                // product through.
                return p =>
                       (CodigoProduto == 0 || (p as ItemEstoqueProduto).codigoProduto == CodigoProduto) &&
                       (p as ItemEstoqueProduto).dataLancamento >= DataInicial &&
                       (p as ItemEstoqueProduto).dataLancamento <= DataFinal;
            }
        }

        /// <summary>
        /// A seleção foi feita, retornando com sucesso
        /// </summary>
        private bool selecionadoComSucesso;
        /// <summary>
        /// True only after a run completes without cancellation; the cancel button sets it false
        /// before closing.
        /// </summary>
        public bool SelecionadoComSucesso { get => selecionadoComSucesso; private set => selecionadoComSucesso = value; }

        /// <summary>
        /// Evento ativado quando a pesquisa for bem sucedida
        /// </summary>
        public event EventHandler SelecaoSucesso;
        #endregion

        #region Construtores
        /// <summary>
        /// DataContext is set before InitializeComponent so bindings resolve against this instance
        /// as they are created, and the combo box is filled only afterwards because the control
        /// exists only once InitializeComponent has run.
        /// </summary>
        public SelecaoFiltroFichaEstoqueProduto(RalritorEntidades contexto)
        {
            // A static setting on ListaProduto, so it applies to every product list built
            // afterwards, not only this window's combo box.
            ListaProduto.TipoProdutoMercadoria = "*"; //Mercadoria, MP, Xrx

            // Clearing the override gives back the normal cursor if the caller left a wait cursor
            // on.
            Mouse.OverrideCursor = null;
            DataContext = this;

            // A caller may pass null; then a new context is opened from the login connection
            // string.
            Contexto = contexto ?? new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            InitializeComponent();

            produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_produto > 0).ListaItens;

            // The progress area stays hidden until confirmarButton_Click starts a run.
            progressoStackPanel.Visibility = Visibility.Collapsed;
            // On the first opening the static date is DateTime.MinValue, so the start of the
            // active period is used; on later openings the previously chosen date is kept. The
            // ternary's type is nullable, hence the Value at the end.
            DataInicial = (DataInicial == DateTime.MinValue ? Login.ClienteValrazo.data_periodo_ativo : DataInicial).Value;
            // The end date defaults to today only when none was chosen in an earlier opening.
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // OcultaBotaoVisualizarNaPopUp hides the popup's view button when the current user
            // lacks view permission on the product register.
            ListaProduto produtoPesquisa = new ListaProduto(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            ListaProduto.TipoProdutoMercadoria = "*"; //Mercadoria, MP, Xrx
            Popup popup =
                new Popup(produtoPesquisa, Window.GetWindow(this));
            // ShowDialog blocks until the popup closes, so the lines below see the product chosen
            // there.
            popup.ShowDialog();

            // The selected value is saved before ItemsSource is replaced and written back
            // afterwards, so the rebuilt list does not lose the popup's choice.
            Object itemSelecionado = produtoComboBox.SelectedValue;
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_produto > 0, "TODOS").ListaItens;
            produtoComboBox.SelectedValue = itemSelecionado;
        }
        #endregion

        #region Acessendo Teclas
        /// <summary>
        /// Esc cancels and F9 confirms anywhere in the window; Handled stops the key from reaching
        /// the focused control, and the handlers are called with null arguments because neither
        /// reads them.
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
        #endregion

        #region Ações sobre Botões da Tela
        /// <summary>
        /// Only requests cancellation: the worker notices it at its next TarefaAtual assignment,
        /// and the window closes at once without waiting for the worker.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
                CarregaListaWorker.CancelAsync();

            SelecionadoComSucesso = false;
            Owner.Opacity = 1;
            Close();
        }

        /// <summary>
        /// Puts the owner back to full opacity on any close, including the system close button; the
        /// null check covers a window shown without an owner.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
	        if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Confirma o filtro e gera a ficha individual do produto em segundo plano.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only one run at a time, because the worker, the sold-items list and the result list
            // are all static.
            if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já existe um processo em andamento.", CorFundo.Vermelho, 0);
                return;
            }

            // Cleared here so a cancellation from an earlier run does not stop this one on its
            // first item.
            OperacaoAsyncCancelada = false;
            // Sales are loaded from the start of the active period, not from DataInicial, because
            // balances must be built up from the period start; earlier postings are later folded
            // into one previous-stock line.
            DateTime dataInicialEstoque = Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue;
            if (GerenciadorObjetos.EstaNullOuMinValue(DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial está incorreta.", CorFundo.Vermelho, 0);
                dataInicialTextBox.Focus();
                return;
            }

            if (GerenciadorObjetos.EstaNullOuMinValue(DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final está incorreta.", CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass, giving a one-day record.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // The start date may not precede the active period; for example, a date one day before
            // the period start is rejected and the text box is reset to the period start.
            if (DataInicialAtual < (Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial não pode ser ANTERIOR ao PERÍODO ATIVO (" + (Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue).ToShortDateString() + ").", CorFundo.Vermelho, 0);
                dataInicialTextBox.Text = (Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue).ToShortDateString();
                dataInicialTextBox.Focus();
                return;
            }

            // The text box is checked first so an empty field gets its own message instead of
            // "Produto não localizado".
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Produto.", CorFundo.Vermelho, 0);
                produtoTextBox.Focus();
                return;
            }

            // ValidarProduto also fills the static Produto that the rest of this method and the
            // worker read.
            if (!ValidarProduto())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não localizado.", CorFundo.Vermelho, 0);
                return;
            }
            // Restricts Filtro to the confirmed product, replacing any earlier value or the 0 that
            // allows every product.
            CodigoProduto = Produto.codi_produto;

            // Runs synchronously on the UI thread before the worker starts, with the product, 0
            // and the logged-in company code.
            GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(Produto, 0, Login.EmpresaRegistrada.codi_empresa);
            ProdutoFracionavel = Produto.stat_unidade_fracionavel.EhVerdadeiro();

            progressoStackPanel.Visibility = Visibility.Visible;
            // Set before the worker starts because CarregaColecaoAsync computes every elapsed time
            // from it.
            HoraInicio = DateTime.Now;
            // A new worker each run, with progress reports and cancellation enabled; the handlers
            // below close over this run's state.
            CarregaListaWorker =
                new BackgroundWorker {WorkerReportsProgress = true, WorkerSupportsCancellation = true};
            CarregaListaWorker.DoWork += (o, args) => 
            {
                // The handler runs on the worker thread each time TarefaAtual changes: it forwards
                // the percentage and text through ReportProgress and, when cancellation is
                // pending, marks this run cancelled and raises the flag the loops check.
                TarefaAtualModificada += (o, e) =>
                {
                    CarregaListaWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    if (CarregaListaWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };
                // Status texts have the form "status|elapsed"; here the part after the bar is
                // empty because no time is shown yet.
                TarefaAtual = "Agrupando Vendas a partir de " + dataInicialEstoque.ToShortDateString() + "...|";
                // Takes sold items of this product since the active period start, leaving out
                // cancelled sales ("C"), sales linked to a service order (those items come in
                // through the service-order query in CarregaColecaoAsync) and, when stock is kept
                // per company, other companies' sales. The list is untracked and ordered by sale
                // code.
                ListaItensVendidos = Contexto.ralritor_venda_item.Where(p => p.codi_produto == Produto.codi_produto && p.ralritor_venda.data_venda >= dataInicialEstoque &&
                                                p.ralritor_venda != null &&
                                                p.ralritor_venda.situ_venda != "C" && 
                                                (p.ralritor_venda.codi_ordem_servico_oficina == null || p.ralritor_venda.codi_ordem_servico_oficina == 0) &&
                                                (!Login.SeparaEstoquePorEmpresa || p.ralritor_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).AsNoTracking().OrderBy(q => q.codi_venda).ToList();

                // Exceptions thrown inside CarregaColecaoAsync are caught there and returned as
                // the worker result, so they reach RunWorkerCompleted as args.Result; only
                // failures outside it, such as the query above, arrive as args.Error.
                ErroOcorrido = null;
                CarregaColecaoAsync(Produto.codi_produto, DataInicialAtual, DataFinalAtual, false, "", false);
                args.Result = ErroOcorrido;
            };

            // Runs on the UI thread. UserState is split on the bar: "Minerando
            // ENTRADAS...X|00:00:05  Processando 3 de 10 itens" puts the first part in the status
            // label and the second in the elapsed-time label.
            CarregaListaWorker.ProgressChanged += (o, args) =>
            {
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            // A cancelled run returns at once, leaving the window open with the progress area
            // visible. Otherwise success is flagged and SelecaoSucesso is raised before the error
            // checks, so subscribers run even when an error message follows; the window is hidden,
            // not closed, so the instance and its statics remain.
            CarregaListaWorker.RunWorkerCompleted += (o, args) =>
            {
                if (args.Cancelled)
                    return;

                SelecionadoComSucesso = true;
                SelecaoSucesso(null, null);

                Owner.Opacity = 1;
                Hide();

                progressoStackPanel.Visibility = Visibility.Collapsed;
                if (args.Error != null)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar a Ficha Individual.", null, args.Error);
                }
                else if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar a Ficha Individual.", null, (Exception)args.Result);
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Amarelo, 0);
                }

                // Run after every completed run, whether or not it failed.
                GerenciadorMemoria.LimpaLixo();
            };

            CarregaListaWorker.RunWorkerAsync();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Runs synchronously on the calling thread; the work leaves the UI only because DoWork
        /// calls it. reprocessaTodos and giroEstoques switch off the detailed status and
        /// percentage, statusProcessamento (such as "3/120") is shown in messages, and "1/1" or
        /// giroEstoques makes it delete daily rows from the active period start. The caller must
        /// load ListaItensVendidos and set HoraInicio first.
        /// </summary>
        public static void CarregaColecaoAsync(int codigoProdutoSelecionado, DateTime dataInicialFicha, DateTime dataFinalFicha, bool reprocessaTodos, string statusProcessamento, bool giroEstoques, bool omiteMsgStatus = false)
        {
            // A new list each call, so consumers of ListaFichaEstoqueProdutos.ListaLancamentos see
            // only this product's postings.
            ListaFichaEstoqueProdutos.ListaLancamentos = new List<ItemEstoqueProduto>();
            DateTime dataInicialEstoque = Login.ClienteValrazo.data_periodo_ativo.Value;
            var dataMenor = dataInicialFicha;
            var dataMaior = dataFinalFicha;
            // Ingredient sales are counted only when kit/combo/recipe sales are enabled ("S") and
            // production-map deduction is not ("S" there turns it off).
            bool utilizaVendaInsumos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" 
                                       && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S";

            // A private context, disposed at the end, with an eight-minute command timeout for the
            // long queries; it is separate from the window's Contexto.
            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                contexto.CommandTimeout = 8 * 60; //8 minutos

                // Tracked by this context, so changes to its registration date and stock totals
                // are written by the final SaveChanges.
                ralritor_produto produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProdutoSelecionado);

                try
                {
                    // Status text is shown only in the normal interactive run: not when
                    // reprocessing, in turnover mode or when messages are suppressed.
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Entradas do Período... |";
                    // While reprocessing, the message names the product and shows
                    // statusProcessamento as the count of products handled.
                    if (reprocessaTodos)
                    {
                        TarefaAtual = "Reprocessando Estoque de " + produto.nome_produto + " (Cód." + produto.codi_barras + ")|";
                        string prefixoTarefaAtual = TarefaAtual;
                        TarefaAtual = prefixoTarefaAtual + GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now) + "  Processando " + statusProcessamento + " produtos";
                    }

                    //Agrupando as entradas do estoque
                    var listaEntradas = contexto.ralritor_entrada_produto_item.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                                        p.ralritor_entrada_produto != null &&
                                                        p.ralritor_entrada_produto.situ_entrada_produto != "C" &&
                                                        p.ralritor_entrada_produto.data_entrada >= dataInicialEstoque &&
                                                        (Login.SeparaEstoquePorEmpresa == false || p.ralritor_entrada_produto.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).
                                                        AsNoTracking().OrderBy(q => q.codi_entrada).ToList();

                    // When the warehouse is in use, entry and output descriptions name the
                    // warehouse ("D") or the counter; otherwise they carry no location.
                    bool utilizaAlmoxCentral = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";
                    string descricaoEstoqueBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
                    // An empty parameter falls back to the default counter label.
                    if (string.IsNullOrEmpty(descricaoEstoqueBalcao))
                        descricaoEstoqueBalcao = "BALCÃO/GÔNDOLA";

                    // Counters start at 1 and are increased after the percentage is computed, so
                    // the last item reaches 100: with four entries the bar shows 25, 50, 75 and
                    // 100.
                    decimal qtdeEntradasExecutadas = 1;
                    decimal totalEntradas = listaEntradas.Count;

                    foreach (var entrada in listaEntradas)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeEntradasExecutadas / totalEntradas * 100), 0);
                            TarefaAtual = "Minerando ENTRADAS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeEntradasExecutadas + " de " + totalEntradas + " itens";
                        }

                        qtdeEntradasExecutadas++;
                        string descricaoLancto = "Entrada ";

                        // The location word, the entry number and the supplier name make up the
                        // description, which is the grouping key below; all lines of one entry
                        // document therefore merge into one posting.
                        if (utilizaAlmoxCentral)
                            descricaoLancto += entrada.ralritor_entrada_produto.esto_balcao_deposito == "D" ? "DEPÓSITO" : descricaoEstoqueBalcao;

                        descricaoLancto += " nº " + entrada.ralritor_entrada_produto.codi_entrada + " - " + entrada.ralritor_entrada_produto.geral_relacionamento.nome_razao_social;

                        // balcaoOuDeposito comes from the entry header and later decides whether
                        // the counter or the warehouse balance grows.
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = entrada.codi_produto.Value,
                            numeCodigoBarras = entrada.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = entrada.ralritor_produto.nome_produto,
                            dataLancamento = entrada.ralritor_entrada_produto.data_entrada.Value,
                            tipoLancamento = "E",
                            descricaoLancamento = descricaoLancto,
                            numeroDocumento = entrada.ralritor_entrada_produto.nume_documento_entrada,
                            qtdeProduto = entrada.qtde_produto,
                            balcaoOuDeposito = entrada.ralritor_entrada_produto.esto_balcao_deposito
                        };

                        //A unidade de Medida de compra é a embalagem do produto
                        if (entrada.codi_unidade_medida_entrada == entrada.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= entrada.ralritor_produto.qtde_unidade_embalagem;

                        // qtdeProdutoEntrada and valorTotalEntrada start at zero on a new item, so
                        // they equal this line's quantity and value; after the packaging step, two
                        // boxes of 12 count as 24.
                        novoItem.qtdeProdutoEntrada += novoItem.qtdeProduto;
                        novoItem.valorTotalEntrada += entrada.valo_total;
                        // precoUnitario keeps the price per purchase unit even when the quantity
                        // was converted to single units.
                        novoItem.precoUnitario = entrada.valo_unitario;
                        novoItem.precoUnitarioEntrada = entrada.valo_unitario;
                        novoItem.valorTotal = entrada.valo_total;
                        novoItem.codigoLancamento = entrada.codi_entrada.Value;

                        // Merge key is the description only: two lines of entry 15 with 3 and 5
                        // units become one posting of 8 with both values added.
                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoEntrada += novoItem.qtdeProduto;
                            item.valorTotalEntrada += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop das Vendas do Produto no período
                    IEnumerable<ralritor_venda_item> listaVendas = !giroEstoques && !reprocessaTodos
                        ? ListaItensVendidos
                        : ListaItensVendidos.Where(p => p.codi_produto == codigoProdutoSelecionado).ToList();

                    // Same counter scheme as the entries; in the normal run all of
                    // ListaItensVendidos is used because it already holds only this product.
                    decimal qtdeVendasExecutadas = 1;
                    decimal totalVendas = listaVendas.Count();
                    foreach (ralritor_venda_item venda in listaVendas)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        // While reprocessing the message is still updated for each sale, but the
                        // percentage is not.
                        if (reprocessaTodos || (!giroEstoques && !omiteMsgStatus))
                        {
                            if (!reprocessaTodos)
                                PercentualProgresso = (int)Math.Round((qtdeVendasExecutadas / totalVendas * 100), 0);
                            TarefaAtual = "Minerando VENDAS..." + produto.nome_produto + " Cód." + produto.codi_barras + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeVendasExecutadas + " de " + totalVendas + " itens";
                        }
                        
                        qtdeVendasExecutadas++;
                        // The sale date is cut to midnight, so postings and daily rows are keyed
                        // by day.
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                                                          {
                                                              codigoProduto = venda.codi_produto.Value,
                                                              numeCodigoBarras = venda.ralritor_produto.codi_barras.ToString(),
                                                              nomeProduto = venda.ralritor_produto.nome_produto,
                                                              dataLancamento = venda.ralritor_venda.data_venda.Value.Date,
                                                              tipoLancamento = "S",
                                                              descricaoLancamento = "Venda Nº " + venda.ralritor_venda.nume_venda_empresa
                        };

                        // The customer name is appended only when the sale has one, so the merge
                        // key then ends at the sale number.
                        if (venda.ralritor_venda.geral_relacionamento != null)
                            novoItem.descricaoLancamento += " - " + venda.ralritor_venda.geral_relacionamento.nome_razao_social;

                        // The NFC-e number is used unless it is null or zero, then the NF-e
                        // number, then 0.
                        novoItem.numeroDocumento = (venda.ralritor_venda.nume_nfce.EstaNuloOuZero() ? venda.ralritor_venda.nume_nfe ?? 0 : venda.ralritor_venda.nume_nfce).ToString();
                        novoItem.qtdeProduto = venda.qtde_produto.Value;

                        //A unidade de Medida de venda é a embalagem do produto
                        if (venda.codi_unidade_medida == venda.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= venda.ralritor_produto.qtde_unidade_embalagem;

                        // The unit price is per sold unit: two boxes sold for 48 give 24, even
                        // though the quantity becomes 24 units after the packaging step.
                        novoItem.precoUnitario = (venda.valo_total / venda.qtde_produto).Value;
                        novoItem.valorTotal = venda.valo_total.Value;
                        novoItem.qtdeProdutoSaida = novoItem.qtdeProduto;
                        novoItem.codigoLancamento = venda.codi_venda.Value;

                        // Lines of the same sale share the description and merge, adding quantity
                        // and value.
                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    // Sales of composite products that list this product as a component count as
                    // outputs of this product.
                    if (utilizaVendaInsumos)
                    {
                        //Fazendo o Loop das Vendas de Insumos deste produto no período
                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                            TarefaAtual = "Agrupando Vendas de Insumos do Período... |";

                        // Any sold item whose product's composition contains this product, leaving
                        // out cancelled sales and sales linked to a service order; there is no
                        // date bound here, and postings before the report start are later folded
                        // into the previous-stock line.
                        var listaVendasInsumos =
                            contexto.ralritor_venda_item.Where(
                                p =>
                                p.ralritor_produto.ralritor_produto_composicao_item.Any(q => q.codi_produto_item == codigoProdutoSelecionado) &&
                                p.ralritor_venda.situ_venda != "C" &&
                                p.ralritor_venda != null &&
                                (p.ralritor_venda.codi_ordem_servico_oficina == null ||
                                 p.ralritor_venda.codi_ordem_servico_oficina == 0) &&
                                (!Login.SeparaEstoquePorEmpresa ||
                                 p.ralritor_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).AsNoTracking()
                                        .OrderBy(q => q.codi_venda).ToList();

                        decimal qtdeVendaInsumosExecutados = 1;
                        decimal totalVendaInsumos = listaVendasInsumos.Count();

                        foreach (ralritor_venda_item venda in listaVendasInsumos)
                        {
                            if (OperacaoAsyncCancelada)
                                return;

                            string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                            if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                            {
                                PercentualProgresso = (int)Math.Round((qtdeVendaInsumosExecutados / totalVendaInsumos * 100), 0);
                                TarefaAtual = "Minerando VENDAS com Insumos..." + produto.nome_produto + "|";
                                string prefixoTarefaAtual = TarefaAtual;
                                TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeVendaInsumosExecutados + " de " + totalVendaInsumos + " itens";

                            }

                            qtdeVendaInsumosExecutados++;

                            // The composition row gives how much of this product one unit of the
                            // composite holds; items whose product has no such row are skipped.
                            var composicaoInsumo = venda.ralritor_produto.ralritor_produto_composicao_item.FirstOrDefault(q => q.codi_produto_item == codigoProdutoSelecionado);

                            if (composicaoInsumo == null)
                                continue;

                            // Worked example: selling 3 kits that each hold 2 units posts an
                            // output of 6.
                            decimal qtdeInsumoComposicao = composicaoInsumo.qtde_produto;

                            // The description adds the composite product's name in brackets, so it
                            // never merges with a direct sale line of the same sale.
                            ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                            {
                                codigoProduto = codigoProdutoSelecionado,
                                numeCodigoBarras = produto.codi_barras.ToString(),
                                nomeProduto = produto.nome_produto,
                                dataLancamento = venda.ralritor_venda.data_venda.Value.Date,
                                tipoLancamento = "S",
                                descricaoLancamento = "Venda Nº " + venda.ralritor_venda.nume_venda_empresa + (venda.ralritor_venda.geral_relacionamento != null ? " - " + venda.ralritor_venda.geral_relacionamento.nome_razao_social : "") + " (" + venda.ralritor_produto.nome_produto + ")",
                                numeroDocumento = (venda.ralritor_venda.nume_nfce.EstaNuloOuZero() ? venda.ralritor_venda.nume_nfe ?? 0 : venda.ralritor_venda.nume_nfce).ToString(),
                                qtdeProduto = venda.qtde_produto.Value * qtdeInsumoComposicao
                            };


                            //A unidade de Medida de venda é a embalagem do produto
                            if (venda.codi_unidade_medida == venda.ralritor_produto.codi_unidade_medida_embalagem)
                                novoItem.qtdeProduto *= venda.ralritor_produto.qtde_unidade_embalagem;

                            novoItem.precoUnitario = (venda.valo_total / venda.qtde_produto).Value;
                            novoItem.valorTotal = venda.valo_total.Value;
                            novoItem.qtdeProdutoSaida = novoItem.qtdeProduto;
                            novoItem.codigoLancamento = venda.codi_venda.Value;

                            if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                            {
                                var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                                item.qtdeProduto += novoItem.qtdeProduto;
                                item.valorTotal += novoItem.valorTotal;
                                item.qtdeProdutoSaida += novoItem.qtdeProduto;
                                item.valorTotalSaida += novoItem.valorTotal;
                            }
                            else
                            {
                                ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                            }
                        }
                    }

                    //Fazendo o Loop das Vendas EM ANDAMENTO do Produto.
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Vendas em Andamento nos PDVs... |";
                    // Open PDV sales of this product, without a date or situation filter and
                    // tracked by the context, ordered by sale code.
                    List<ralritor_venda_base_item> listaVendasAndamento = contexto.ralritor_venda_base_item.Where(p => p.ralritor_venda_base != null && p.codi_produto == codigoProdutoSelecionado &&
                                                (Login.SeparaEstoquePorEmpresa == false || (int)p.ralritor_venda_base.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).
                                                OrderBy(q => q.codi_venda).ToList();

                    decimal qtdeVendasAndamentoExecutadas = 1;
                    decimal totalVendasAndamento = listaVendasAndamento.Count;

                    foreach (ralritor_venda_base_item venda in listaVendasAndamento)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeVendasAndamentoExecutadas / totalVendasAndamento * 100), 0);
                            TarefaAtual = "Minerando VENDAS EM ANDAMENTO..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeVendasAndamentoExecutadas + " de " + totalVendasAndamento + " itens";
                        }

                        qtdeVendasAndamentoExecutadas++;
                        // The description uses the open sale's code and the customer name, so
                        // lines of one open sale merge.
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = venda.codi_produto.Value,
                            numeCodigoBarras = venda.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = venda.ralritor_produto.nome_produto,
                            dataLancamento = venda.ralritor_venda_base.data_venda.Value.Date,
                            tipoLancamento = "S",
                            descricaoLancamento = "Venda PDV em andamento Nº " + venda.codi_venda + " - " + venda.ralritor_venda_base.geral_relacionamento.nome_razao_social,
                            numeroDocumento = venda.codi_venda.ToString(),
                            qtdeProduto = venda.qtde_produto.Value
                        };

                        //A unidade de Medida de venda é a embalagem do produto
                        if (venda.codi_unidade_medida == venda.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= venda.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = (venda.valo_total / venda.qtde_produto).Value;
                        novoItem.valorTotal = venda.valo_total.Value;
                        // On a new item the output quantity starts at zero, so adding equals
                        // assigning.
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = venda.codi_venda.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop de Agrupar as Pré-Vendas
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Pré-Vendas do Período... |";
                    // Pre-sale items of this product whose pre-sale is not cancelled ("C"), with
                    // the same company rule, and no date bound.
                    List<ralritor_prevenda_item> listaPreVenda = contexto.ralritor_prevenda_item.Where(p => p.ralritor_prevenda.situ_prevenda != "C" &&
                                                                                          p.codi_produto == codigoProdutoSelecionado &&
                                                                                          p.ralritor_prevenda != null &&
                                                                                          (Login.SeparaEstoquePorEmpresa == false || p.ralritor_prevenda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(q => q.codi_prevenda).ToList();
                    decimal qtdePreVendasExecutadas = 1;
                    decimal totalPreVendas = listaPreVenda.Count;

                    foreach (ralritor_prevenda_item venda in listaPreVenda)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdePreVendasExecutadas / totalPreVendas * 100), 0);
                            TarefaAtual = "Minerando PRÉ-VENDAS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdePreVendasExecutadas + " de " + totalPreVendas + " itens";
                        }
                        qtdePreVendasExecutadas++;
                        // Pre-sale postings use the pre-sale date as stored, without cutting it to
                        // the day.
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = venda.codi_produto.Value,
                            numeCodigoBarras = venda.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = venda.ralritor_produto.nome_produto,
                            dataLancamento = venda.ralritor_prevenda.data_prevenda.Value,
                            tipoLancamento = "S",
                            descricaoLancamento = "Pré-Venda Nº " + venda.codi_prevenda + " - " + venda.ralritor_prevenda.geral_relacionamento.nome_razao_social,
                            numeroDocumento = venda.codi_prevenda.ToString(),
                            qtdeProduto = venda.qtde_produto.Value
                        };

                        //A unidade de Medida de venda é a embalagem do produto
                        if (venda.codi_unidade_medida == venda.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= venda.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = (venda.valo_total / venda.qtde_produto).Value;
                        novoItem.valorTotal = venda.valo_total.Value;
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = venda.codi_prevenda.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);

                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop de Agrupar as OS das oficinas
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Ordens de Serviço do Período... |";
                    // Service-order items of this product whose order is not cancelled; these
                    // cover the sales excluded from ListaItensVendidos.
                    List<ralritor_o_s_oficina_item> listaOSOficina = contexto.ralritor_o_s_oficina_item.Where(p =>
                                                p.ralritor_o_s_oficina.situ_ordem_servico_oficina != "C" &&
                                                p.codi_produto == codigoProdutoSelecionado &&
                                                p.ralritor_o_s_oficina != null && 
                                                (Login.SeparaEstoquePorEmpresa == false || p.ralritor_o_s_oficina.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(q => q.codi_ordem_servico_oficina).ToList();
                    decimal qtdeOsExecutadas = 1;
                    decimal totalOs = listaOSOficina.Count;

                    foreach (ralritor_o_s_oficina_item venda in listaOSOficina)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeOsExecutadas / totalOs * 100), 0);
                            TarefaAtual = "Minerando ORDENS DE SERVIÇOS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeOsExecutadas + " de " + totalOs + " itens";
                        }
                        qtdeOsExecutadas++;

                        // The posting date is the item's stock deduction date when set, otherwise
                        // the order date; the description reads "O.S. Nº 12/year - customer" with
                        // the order's year.
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = venda.codi_produto.Value,
                            numeCodigoBarras = venda.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = venda.ralritor_produto.nome_produto,
                            dataLancamento = (venda.data_baixa_estoque.EstaNullOuMinValue()
                                ? venda.ralritor_o_s_oficina.data_ordem_servico_oficina
                                : venda.data_baixa_estoque).Value,
                            tipoLancamento = "S",
                            descricaoLancamento = "O.S. Nº " + venda.ralritor_o_s_oficina.nume_o_s_anual + "/" + ((DateTime)venda.ralritor_o_s_oficina.data_ordem_servico_oficina).Year + " - " + venda.ralritor_o_s_oficina.geral_relacionamento.nome_razao_social,
                            numeroDocumento = venda.ralritor_o_s_oficina.nume_o_s_anual + "/" + ((DateTime)venda.ralritor_o_s_oficina.data_ordem_servico_oficina).Year,
                            qtdeProduto = venda.qtde_produto
                        };

                        //A unidade de Medida de venda é a embalagem do produto
                        if (venda.codi_unidade_medida == venda.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= venda.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = venda.valo_total / venda.qtde_produto;
                        novoItem.valorTotal = venda.valo_total;
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = venda.codi_ordem_servico_oficina.Value;

                        // Unlike the other groups, Exists here also requires the same posting
                        // date.
                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento && p.dataLancamento == novoItem.dataLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop de Agrupar as Saídas dos estoques
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Saídas do Período... |";
                    // Stock output items of this product since the active period start, with the
                    // same company rule.
                    List<ralritor_saida_produto_item> listaSaidasProd =
                        contexto.ralritor_saida_produto_item.Where(
                            p =>
	                            p.codi_produto == codigoProdutoSelecionado &&
	                            p.ralritor_saida_produto.data_saida >= dataInicialEstoque && 
                                p.ralritor_saida_produto != null &&
                                (Login.SeparaEstoquePorEmpresa == false ||
                                 p.ralritor_saida_produto.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(p => p.codi_saida).
                            ToList();
                    decimal qtdeSaidasExecutadas = 1;
                    decimal totalSaidas = listaSaidasProd.Count;

                    foreach (ralritor_saida_produto_item saida in listaSaidasProd)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeSaidasExecutadas / totalSaidas * 100), 0);
                            TarefaAtual = "Minerando SAÍDAS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeSaidasExecutadas + " de " + totalSaidas + " itens";
                        }
                        qtdeSaidasExecutadas++;

                        // Outputs with zero or negative quantity are skipped, which also keeps the
                        // unit price division below from dividing by zero.
                        if (saida.qtde_produto <= 0)
                            continue;

                        // Description: "Saída", the location word when the warehouse is used, the
                        // output number, and the counterpart's name when there is one.
                        string descricaoLancto = "Saída ";

                        if (utilizaAlmoxCentral)
                            descricaoLancto += saida.ralritor_saida_produto.esto_balcao_deposito == "D" ? "DEPÓSITO" : descricaoEstoqueBalcao;

                        descricaoLancto += " nº " + saida.ralritor_saida_produto.codi_saida;

                        if (saida.ralritor_saida_produto.geral_relacionamento != null)
                        {
                            descricaoLancto += " - " + saida.ralritor_saida_produto.geral_relacionamento.nome_razao_social;
                        }

                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = (short)saida.codi_produto.Value,
                            numeCodigoBarras = saida.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = saida.ralritor_produto.nome_produto,
                            dataLancamento = saida.ralritor_saida_produto.data_saida.Value,
                            tipoLancamento = "S",
                            descricaoLancamento = descricaoLancto,
                            numeroDocumento = saida.ralritor_saida_produto.nume_documento_saida,
                            qtdeProduto = saida.qtde_produto,
                            balcaoOuDeposito = saida.ralritor_saida_produto.esto_balcao_deposito
                        };

                        //A unidade de Medida de venda é a embalagem do produto
                        if (saida.codi_unidade_medida_saida == saida.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= saida.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = saida.valo_total / saida.qtde_produto;
                        novoItem.valorTotal = saida.valo_total;
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = saida.codi_produto.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop das Transferências de Estoques

                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Transferências do Período... |";
                    // Stock transfers of this product since the active period start, with the same
                    // company rule.
                    List<ralritor_transferencia_estoque_item> listaTransfEstoqueProd = contexto.ralritor_transferencia_estoque_item.Where(p
                        => p.codi_produto == codigoProdutoSelecionado &&
                           p.ralritor_transferencia_estoque != null &&
                           p.ralritor_transferencia_estoque.data_transferencia >= dataInicialEstoque &&
                           (Login.SeparaEstoquePorEmpresa == false || p.ralritor_transferencia_estoque.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(p => p.codi_transferencia).ToList();
                    decimal qtdeTransferenciasExecutadas = 1;
                    decimal totalTransferencias = listaTransfEstoqueProd.Count;

                    foreach (ralritor_transferencia_estoque_item transferencia in listaTransfEstoqueProd)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeTransferenciasExecutadas / totalTransferencias * 100), 0);
                            TarefaAtual = "Minerando TRANSFERÊNCIAS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeTransferenciasExecutadas + " de " + totalTransferencias + " itens";
                        }
                        qtdeTransferenciasExecutadas++;

                        // Transfers with zero or negative quantity are skipped, so the price
                        // division below never divides by zero.
                        if (transferencia.qtde_produto <= 0)
                            continue;

                        string descricaoLancto = "";

                        // The description names both ends, as in "TRANSFERÊNCIA nº 7 DEPÓSITO para
                        // BALCÃO/GÔNDOLA", and balcaoOuDeposito keeps the origin, which the daily
                        // loop uses to decide the direction.
                        descricaoLancto = "TRANSFERÊNCIA nº " + transferencia.ralritor_transferencia_estoque.codi_transferencia + " ";
                        descricaoLancto += transferencia.ralritor_transferencia_estoque.esto_origem == "D" ? "DEPÓSITO" : descricaoEstoqueBalcao;
                        descricaoLancto += " para " + (transferencia.ralritor_transferencia_estoque.esto_destino == "D" ? "DEPÓSITO" : descricaoEstoqueBalcao);
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = (short)transferencia.codi_produto.Value,
                            numeCodigoBarras = transferencia.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = transferencia.ralritor_produto.nome_produto,
                            dataLancamento = transferencia.ralritor_transferencia_estoque.data_transferencia.Value,
                            tipoLancamento = "T",
                            descricaoLancamento = descricaoLancto,
                            numeroDocumento = transferencia.ralritor_transferencia_estoque.nume_documento,
                            qtdeProduto = transferencia.qtde_produto,
                            balcaoOuDeposito = transferencia.ralritor_transferencia_estoque.esto_origem
                        };

                        //A unidade de Medida de venda é a embalagem do produto
                        if (transferencia.codi_unidade_medida == transferencia.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= transferencia.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = transferencia.valo_total / transferencia.qtde_produto;
                        novoItem.valorTotal = transferencia.valo_total;
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = transferencia.codi_produto.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop de devoluções do produto.
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Devoluções... |";
                    // Sale returns of this product that are not cancelled, with the same company
                    // rule and no date bound.
                    List<ralritor_devolucao_venda_item> listaDevVendaView =
                        contexto.ralritor_devolucao_venda_item.Where(
                            p =>
                            p.codi_produto == codigoProdutoSelecionado && p.ralritor_devolucao_venda != null &&
                            p.ralritor_devolucao_venda.situ_devolucao != "C" &&
                            (Login.SeparaEstoquePorEmpresa == false || p.ralritor_devolucao_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(p => p.codi_devolucao_venda).ToList();

                    decimal qtdeDevolvidosExecutados = 1;
                    decimal totalDevolvidos = listaDevVendaView.Count;
                    foreach (ralritor_devolucao_venda_item produtoDevolvido in listaDevVendaView)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);

                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeDevolvidosExecutados / totalDevolvidos * 100), 0);
                            TarefaAtual = "Minerando DEVOLUÇOES..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeDevolvidosExecutados + " de " + totalDevolvidos + " itens";
                        }

                        qtdeDevolvidosExecutados++;
                        // Type "V" is handled like an entry in the daily loop, so returned units
                        // increase the counter balance (balcaoOuDeposito is not set).
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = produtoDevolvido.codi_produto.Value,
                            numeCodigoBarras = produtoDevolvido.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = produtoDevolvido.ralritor_produto.nome_produto,
                            dataLancamento = produtoDevolvido.ralritor_devolucao_venda.data_devolucao.Value,
                            tipoLancamento = "V",
                            numeroDocumento = "DEV " + produtoDevolvido.ralritor_devolucao_venda.codi_devolucao_venda,
                            qtdeProduto = produtoDevolvido.qtde_devolucao_produto
                        };

                        // The "DEVOL.VENDA" prefix is added only when the return is linked to a
                        // sale; otherwise the description is just the customer name, since
                        // appending to a null string in C# yields the name alone.
                        if (produtoDevolvido.ralritor_devolucao_venda.ralritor_venda != null)
                            novoItem.descricaoLancamento = "DEVOL.VENDA nº " + produtoDevolvido.ralritor_devolucao_venda.ralritor_venda.nume_venda_empresa + " - ";
                        novoItem.descricaoLancamento += produtoDevolvido.ralritor_devolucao_venda.nome_cliente;

                        //A unidade de Medida de venda é a embalagem do produto
                        if (produtoDevolvido.codi_unidade_medida == produtoDevolvido.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= produtoDevolvido.ralritor_produto.qtde_unidade_embalagem;

                        // Returns fill the entry columns like a purchase, with the returned value
                        // as entry value.
                        novoItem.qtdeProdutoEntrada += novoItem.qtdeProduto;
                        novoItem.valorTotalEntrada += produtoDevolvido.valo_total;
                        novoItem.precoUnitario = (produtoDevolvido.valo_total / produtoDevolvido.qtde_devolucao_produto);
                        novoItem.precoUnitarioEntrada = novoItem.precoUnitario;
                        novoItem.valorTotal = produtoDevolvido.valo_total;
                        novoItem.codigoLancamento = produtoDevolvido.codi_devolucao_venda.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoEntrada += novoItem.qtdeProduto;
                            item.valorTotalEntrada += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Fazendo o Loop de trocas do produto.
                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        TarefaAtual = "Agrupando Trocas... |";
                    // Exchanged items from returns that are not cancelled; these leave stock as
                    // outputs ("S").
                    List<ralritor_devolucao_troca_item> listaDevTrocasView =
                        contexto.ralritor_devolucao_troca_item.Where(
                            p =>
                            p.codi_produto == codigoProdutoSelecionado && p.ralritor_devolucao_venda != null &&
                            p.ralritor_devolucao_venda.situ_devolucao != "C" &&
                            (Login.SeparaEstoquePorEmpresa == false || p.ralritor_devolucao_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderBy(p => p.codi_devolucao_venda).ToList();

                    decimal qtdeTrocasExecutados = 1;
                    decimal totalTrocas = listaDevTrocasView.Count;
                    foreach (ralritor_devolucao_troca_item produtoTroca in listaDevTrocasView)
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeTrocasExecutados / totalTrocas * 100), 0);
                            TarefaAtual = "Minerando TROCAS..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeTrocasExecutados + " de " + totalTrocas + " itens";

                        }
                        qtdeTrocasExecutados++;
                        ItemEstoqueProduto novoItem = new ItemEstoqueProduto
                        {
                            codigoProduto = (short)produtoTroca.codi_produto.Value,
                            numeCodigoBarras = produtoTroca.ralritor_produto.codi_barras.ToString(),
                            nomeProduto = produtoTroca.ralritor_produto.nome_produto,
                            dataLancamento = produtoTroca.ralritor_devolucao_venda.data_devolucao.Value,
                            tipoLancamento = "S",
                            numeroDocumento = "DEV " + produtoTroca.ralritor_devolucao_venda.codi_devolucao_venda,
                            qtdeProduto = produtoTroca.qtde_trocada_produto
                        };

                        // Built like the return description, but with the consumer name field.
                        if (produtoTroca.ralritor_devolucao_venda.ralritor_venda != null)
                            novoItem.descricaoLancamento = "TROCA VENDA nº " + produtoTroca.ralritor_devolucao_venda.ralritor_venda.nume_venda_empresa + " - ";
                        novoItem.descricaoLancamento += produtoTroca.ralritor_devolucao_venda.nome_consumidor;

                        //A unidade de Medida de venda é a embalagem do produto
                        if (produtoTroca.codi_unidade_medida == produtoTroca.ralritor_produto.codi_unidade_medida_embalagem)
                            novoItem.qtdeProduto *= produtoTroca.ralritor_produto.qtde_unidade_embalagem;

                        novoItem.precoUnitario = (produtoTroca.valo_total / produtoTroca.qtde_trocada_produto);
                        novoItem.valorTotal = produtoTroca.valo_total;
                        novoItem.qtdeProdutoSaida += novoItem.qtdeProduto;
                        novoItem.codigoLancamento = produtoTroca.codi_produto.Value;

                        if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                        {
                            var item = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);

                            item.qtdeProduto += novoItem.qtdeProduto;
                            item.valorTotal += novoItem.valorTotal;
                            item.qtdeProdutoSaida += novoItem.qtdeProduto;
                            item.valorTotalSaida += novoItem.valorTotal;
                        }
                        else
                        {
                            ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                        }
                    }

                    //Removendo o estoque diário gravado a partir do período ativo
                    if (statusProcessamento == "1/1" || giroEstoques)
                    {
                        contexto.ralritor_estoque_produto.Where(p => p.data_estoque >= dataInicialEstoque && p.codi_produto == codigoProdutoSelecionado && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).ToList().ForEach(contexto.ralritor_estoque_produto.DeleteObject);
                        contexto.SaveChanges();
                    }

                    if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                    {
                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        TarefaAtual = "Gravando o estoque diário " + produto.nome_produto + " (Cód." + produto.codi_barras + ")|";
                        string prefixoTarefaAtual = TarefaAtual;
                        TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + statusProcessamento + " produtos";
                    }

                    // Running state of the daily loop: custoMedio is the current average cost and
                    // valorTotalParcial the stock value carried from the previous posting.
                    decimal custoMedio = 0;
                    decimal valorTotalParcial = 0;
                    ItemEstoqueProduto primeiroLancto = new ItemEstoqueProduto();
                    // Products with any grade (color, lot, size, expiry) take their opening stock
                    // from the grade table and get no daily rows written in the loop below.
                    var produtoTemGrade = produto.stat_grade_cor.EhVerdadeiro() || produto.stat_grade_lote.EhVerdadeiro() || produto.stat_grade_tamanho.EhVerdadeiro() || produto.stat_grade_vencimento.EhVerdadeiro();
                    // Default opening stock: the registered initial quantity plus the imported
                    // quantity field.
                    decimal estoqueInicialAtualBalcao = produto.qtde_estoque_inicial + produto.qtde_estoque_ralritor_plus;
                    if (produtoTemGrade)
                        estoqueInicialAtualBalcao = produto.ralritor_estoque_inicial_grade_produto.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Sum(p => p.qtde_estoque_inicial);

                    DateTime dataMinima = DateTime.MinValue;

                    // With no postings, dataMinima stays MinValue and the registration date is
                    // left alone.
                    if (ListaFichaEstoqueProdutos.ListaLancamentos.Any())
                        dataMinima = ListaFichaEstoqueProdutos.ListaLancamentos.Min(p => p.dataLancamento);

                    // A posting older than the registration date moves that date back to it, and
                    // the tracked product saves the change at the end.
                    if (!dataMinima.EstaNullOuMinValue() && dataMinima < produto.data_cadastro)
                        produto.data_cadastro = dataMinima;

                    // The opening balance is dated from the registration date, or from the active
                    // period start when the product has none.
                    DateTime? dataEstoqueInicial = produto.data_cadastro ?? Login.ClienteValrazo.data_periodo_ativo;
                    // If the product was registered after the period start, the opening line uses
                    // the registration date; otherwise it is dated the day before the period start
                    // so it sorts ahead of every posting of the first day. A null date makes the
                    // comparison false and picks the day before.
                    primeiroLancto.dataLancamento = dataInicialEstoque < dataEstoqueInicial ? dataEstoqueInicial ?? DateTime.MinValue : dataInicialEstoque.AddDays(-1);
                    primeiroLancto.codigoProduto = codigoProdutoSelecionado;
                    primeiroLancto.numeCodigoBarras = produto.codi_barras.ToString();
                    primeiroLancto.nomeProduto = produto.nome_produto;
                    // With no movements the opening line is labelled as the product's
                    // registration.
                    primeiroLancto.descricaoLancamento = ListaFichaEstoqueProdutos.ListaLancamentos.Any() ? "ESTOQUE INICIAL" : "CADASTRO DO PRODUTO";
                    primeiroLancto.tipoLancamento = "A";

                    //Pegando o estoque na mudança de período do estoque - não já foi atualizado.
                    if (dataEstoqueInicial < dataInicialEstoque)
                    {
                        // For a product that existed before the period start, the opening stock is
                        // rebuilt from stored daily rows instead of the product fields, so the
                        // default is discarded first.
                        estoqueInicialAtualBalcao = 0;

                        //Estoque Normal
                        List<short?> listaItemGrade = contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                p.data_estoque < dataInicialEstoque && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))

                            .Select(s => s.codi_combinacao_grade).Distinct().ToList();

                        // For each grade combination the newest row before the period start is
                        // taken and the quantities summed: combination 0 with 10 and combination 3
                        // with 5 give an opening of 15. Date and average cost come from the last
                        // combination handled.
                        foreach (short? itemGrade in listaItemGrade)
                        {
                            var qtdeEstoqueN = contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                                                                         p.codi_combinacao_grade == itemGrade &&
                                                                                         p.data_estoque < dataInicialEstoque &&
                                                                                         (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).
                                           OrderByDescending(r => r.data_estoque).FirstOrDefault();

                            if (qtdeEstoqueN != null)
                            {
                                estoqueInicialAtualBalcao += qtdeEstoqueN.qtde_estoque ?? 0;

                                primeiroLancto.dataLancamento = qtdeEstoqueN.data_estoque.Value;

                                primeiroLancto.custoMedio = qtdeEstoqueN.valo_custo_medio;
                            }
                        }

                        // The archive table is read only when the main table has no row before the
                        // period start.
                        if (!listaItemGrade.Any())
                        {
                            //Estoque Arquivado
                            var listaItemGrade2 = contexto.ralritor_estoque_produto_arquivo.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                                                                                    p.data_estoque < dataInicialEstoque && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                                .Select(s => s.codi_combinacao_grade).Distinct().ToList();

                            foreach (short? itemGrade in listaItemGrade2)
                            {
                                var qtdeEstoqueN = contexto.ralritor_estoque_produto_arquivo.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                                                                                     p.codi_combinacao_grade == itemGrade &&
                                                                                                     p.data_estoque < dataInicialEstoque &&
                                                                                                     (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).
                                               OrderByDescending(r => r.data_estoque).FirstOrDefault();

                                if (qtdeEstoqueN != null)
                                {
                                    estoqueInicialAtualBalcao += qtdeEstoqueN.qtde_estoque ?? 0;

                                    primeiroLancto.dataLancamento = qtdeEstoqueN.data_estoque.Value;

                                    primeiroLancto.custoMedio = qtdeEstoqueN.valo_custo_medio;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no earlier rows, a positive imported quantity relabels the opening
                        // line and the product's unit average cost becomes the opening cost.
                        if (produto.qtde_estoque_ralritor_plus > 0)
                            primeiroLancto.descricaoLancamento = "ESTOQUE IMPORTADO RALRITOR PLUS";

                        primeiroLancto.custoMedio = produto.prec_custo_medio_unitario;
                    }

                    // The whole opening quantity goes to the counter; the warehouse starts at
                    // zero.
                    primeiroLancto.estoqueAtualTotal = primeiroLancto.estoqueAtualBalcao = estoqueInicialAtualBalcao;
                    primeiroLancto.custoEstoque = primeiroLancto.estoqueAtualBalcao * primeiroLancto.custoMedio;

                    // Added to the list so the daily loop processes it first on its date; its type
                    // "A" resets custoMedio to the opening cost.
                    ListaFichaEstoqueProdutos.ListaLancamentos.Add(primeiroLancto);

                    var qtdeEstoqueAtualBalcao = estoqueInicialAtualBalcao;
                    var qtdeEstoqueAtualDeposito = (decimal)0;
                    ItemEstoqueProduto estoqueProdAnterior =
                        new ItemEstoqueProduto();

                    //Montando o estoque dia a dia.
                    decimal qtdeEstoqueP = 0;
                    decimal qtdeEstoqueD = 0;

                    decimal qtdeExecutados = 1;
                    // The total includes the opening line.
                    decimal totalAExecutar = ListaFichaEstoqueProdutos.ListaLancamentos.Count;

                    // Loaded once, for grade combination 0 of every date, so the loop can find a
                    // day's row without one query per posting.
                    List<ralritor_estoque_produto> listaEstoqueRalritor =
                        contexto.ralritor_estoque_produto.
                                 Where(p => p.codi_produto == codigoProdutoSelecionado && p.codi_combinacao_grade == 0 && (!Login.SeparaEstoquePorEmpresa ||
                                     p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                                 .ToList();

                    // Postings are ordered by date, then type letter, then code, so on one day the
                    // opening "A" comes before entries "E", outputs "S", transfers "T" and returns
                    // "V". OrderBy buffers the list when enumeration starts, which lets the loop
                    // remove postings from ListaLancamentos while iterating.
                    foreach (ItemEstoqueProduto lancto in ListaFichaEstoqueProdutos.ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento))
                    {
                        if (OperacaoAsyncCancelada)
                            return;

                        string tempoDecorridoProc = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now);
                        if (!giroEstoques && !reprocessaTodos && !omiteMsgStatus)
                        {
                            PercentualProgresso = (int)Math.Round((qtdeExecutados / totalAExecutar * 100), 0);
                            TarefaAtual = "Calculando Estoque Diário..." + produto.nome_produto + "|";
                            string prefixoTarefaAtual = TarefaAtual;
                            TarefaAtual = prefixoTarefaAtual + tempoDecorridoProc + "  Processando " + qtdeExecutados + " de " + totalAExecutar + " itens";
                        }
                        qtdeExecutados++;
                        decimal qtde = lancto.qtdeProduto;
                        // Entries and returns add to the side named by balcaoOuDeposito; postings
                        // without it (returns) count toward the counter.
                        if (lancto.tipoLancamento == "E" || lancto.tipoLancamento == "V")
                        {
                            if (lancto.balcaoOuDeposito == "D")
                            {
                                // Atualizando o estoque depósito
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito + qtde;
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao;
                            }
                            else
                            {	//Atualizando o estoque balcão
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao + qtde;
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito;
                            }
                            lancto.estoqueAtualTotal = (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito);

                            // The average cost is recomputed only when the stock after the entry
                            // is positive.
                            if (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito > 0)
                            {
                                // valorTotalParcial already holds the stock value after the
                                // previous posting, so this adds the entry's value to it.
                                valorTotalParcial += lancto.valorTotal;

                                // Worked example: 10 units at cost 5 leave valorTotalParcial 50;
                                // an entry of 10 units for 70 makes it 120 and the new cost 120 /
                                // 20 = 6. With no average cost yet, the total is divided by the
                                // incoming quantity alone. When the stock before was zero or
                                // negative, the entry's own price is used: 4 units for 20 give 5.
                                if (qtdeEstoqueAtualBalcao + qtdeEstoqueAtualDeposito > 0 && valorTotalParcial > 0 && lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito > 0)
                                {
                                    if (custoMedio > 0) // se tem estoque e tem custo médio devemos somar o valor da entrada em cima do custo
                                        custoMedio = Math.Round(valorTotalParcial / (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito), 4);
                                    else
                                        custoMedio = Math.Round(valorTotalParcial / qtde, 4); //se tem estoque e não tem custo médio, teremos o valor total e a quantidade base para calcular, quantidade que está entrando em estoque

                                }
                                else if (lancto.valorTotal > 0 && qtde > 0)
                                {
                                    //Usando o último preço unitário.
                                    custoMedio = Math.Round(lancto.valorTotal / qtde, 4);
                                }
                            }
                        }
                        else if (lancto.tipoLancamento == "S")
                        {
                            // Outputs subtract from the chosen side, and the balance may go
                            // negative.
                            if (lancto.balcaoOuDeposito == "D")
                            {
                                // Atualizando o estoque depósito
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito - qtde;
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao;
                            }
                            else
                            {	//Atualizando o estoque balcão
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao - qtde;
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito;
                            }
                            lancto.estoqueAtualTotal = (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito);
                        }
                        else if (lancto.tipoLancamento == "T")
                        {
                            // Transfers keep the total and only move quantity: with origin "D", 5
                            // units leave the warehouse and reach the counter; with any other
                            // origin they go from the counter to the warehouse.
                            if (lancto.balcaoOuDeposito == "D")
                            {
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito - qtde;
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao + qtde;
                            }
                            else
                            {
                                lancto.estoqueAtualDeposito = qtdeEstoqueAtualDeposito + qtde;
                                lancto.estoqueAtualBalcao = qtdeEstoqueAtualBalcao - qtde;
                            }

                            lancto.estoqueAtualTotal = (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito);
                        }
                        // The balances after this posting become the starting point for the next
                        // one.
                        qtdeEstoqueAtualBalcao = lancto.estoqueAtualBalcao;
                        qtdeEstoqueAtualDeposito = lancto.estoqueAtualDeposito;
                        // Only the opening line has type "A" inside the loop, so the cost resets
                        // to its value once, at the start.
                        if (lancto.tipoLancamento == "A")
                            custoMedio = lancto.custoMedio;
                        lancto.custoMedio = custoMedio;
                        // Stock value is the cost times the total rounded to cents, and zero when
                        // the total is not positive: cost 6 with 20 units gives 120.
                        lancto.custoEstoque = lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito > 0 ? Math.Round(lancto.custoMedio * (lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito), 2) : 0;
                        // Carried into the next entry's cost calculation.
                        valorTotalParcial = lancto.custoEstoque;

                        // Outputs and transfers with no price are valued at the current average
                        // cost: 3 units at cost 6 give 18.
                        if ("ST".Contains(lancto.tipoLancamento) && lancto.precoUnitario == 0)
                        {
                            lancto.precoUnitario = custoMedio;
                            lancto.valorTotal = Math.Round(custoMedio * lancto.qtdeProduto, 2);
                        }

                        // Kept after the loop as the product's final balances.
                        qtdeEstoqueP = lancto.estoqueAtualBalcao;
                        qtdeEstoqueD = lancto.estoqueAtualDeposito;

                        // Atualizando a tabela de estoque diário
                        if (!produtoTemGrade && lancto.tipoLancamento != "A")
                        {
                            // listaEstoqueRalritor is loaded once before the loop, and each new
                            // row is added to it (line 1309). A second entry on the same date
                            // finds and updates that row instead of inserting a duplicate.
                            var auxEstoquePrinc = listaEstoqueRalritor.FirstOrDefault(p => p.data_estoque == lancto.dataLancamento);
                            // A new row stores the balances after this posting; later postings of
                            // the same date overwrite it, so each day ends with its closing
                            // balance. The company code is 0 when stock is not split by company.
                            if (auxEstoquePrinc == null)
                            {
                                auxEstoquePrinc = new ralritor_estoque_produto();
                                auxEstoquePrinc.codi_produto = lancto.codigoProduto;
                                auxEstoquePrinc.codi_combinacao_grade = 0;
                                auxEstoquePrinc.data_estoque = lancto.dataLancamento;
                                auxEstoquePrinc.qtde_estoque = qtdeEstoqueP;
                                auxEstoquePrinc.qtde_estoque_deposito = qtdeEstoqueD;
                                auxEstoquePrinc.valo_estoque = lancto.custoEstoque;
                                auxEstoquePrinc.valo_custo_medio = lancto.custoMedio;
                                auxEstoquePrinc.codi_empresa = (short)(Login.SeparaEstoquePorEmpresa ? Login.EmpresaRegistrada.codi_empresa : 0);

                                contexto.ralritor_estoque_produto.AddObject(auxEstoquePrinc);
                                listaEstoqueRalritor.Add(auxEstoquePrinc);
                            }
                            // VERIFICA SE PRECISA ATUALIZAR O ESTOQUE
                            else if (
                                ((auxEstoquePrinc.qtde_estoque != qtdeEstoqueP) || (auxEstoquePrinc.qtde_estoque_deposito != qtdeEstoqueD)) ||
                                ((auxEstoquePrinc.valo_estoque != lancto.custoEstoque) || (auxEstoquePrinc.valo_custo_medio != lancto.custoMedio)))
                            {
                                // Fields are written only when a value differs, so unchanged rows
                                // are not marked modified.
                                auxEstoquePrinc.qtde_estoque = qtdeEstoqueP;
                                auxEstoquePrinc.qtde_estoque_deposito = qtdeEstoqueD;
                                auxEstoquePrinc.valo_estoque = lancto.custoEstoque;
                                auxEstoquePrinc.valo_custo_medio = lancto.custoMedio;
                            }
                        }

                        //Removendo lançamentos fora do período.
                        if (lancto.dataLancamento < dataMenor)
                        {
                            // Every posting before the report start is removed, and its balances
                            // are copied here, so after the loop this line holds the balance after
                            // the last earlier posting and carries that posting's date.
                            estoqueProdAnterior.dataLancamento = lancto.dataLancamento;
                            estoqueProdAnterior.codigoProduto = lancto.codigoProduto;
                            estoqueProdAnterior.numeCodigoBarras = lancto.numeCodigoBarras;
                            estoqueProdAnterior.nomeProduto = lancto.nomeProduto;
                            estoqueProdAnterior.descricaoLancamento = "E S T O Q U E   A N T E R I O R";
                            estoqueProdAnterior.tipoLancamento = "A";
                            estoqueProdAnterior.estoqueAtualBalcao = lancto.estoqueAtualBalcao;
                            estoqueProdAnterior.estoqueAtualDeposito = lancto.estoqueAtualDeposito;
                            estoqueProdAnterior.estoqueAtualTotal = lancto.estoqueAtualBalcao + lancto.estoqueAtualDeposito;
                            estoqueProdAnterior.custoMedio = lancto.custoMedio;
                            estoqueProdAnterior.custoEstoque = lancto.custoEstoque;

                            ListaFichaEstoqueProdutos.ListaLancamentos.Remove(lancto);
                        }

                        // Postings after the end date leave the report but have already counted
                        // toward the balances, daily rows and product totals.
                        if (lancto.dataLancamento > dataMaior)
                            ListaFichaEstoqueProdutos.ListaLancamentos.Remove(lancto);
                    }

                    // The product code stays 0 unless at least one posting fell before the report
                    // start, so the previous-stock line is added only then.
                    if (estoqueProdAnterior.codigoProduto > 0)
                    {
                        ListaFichaEstoqueProdutos.ListaLancamentos.Add(estoqueProdAnterior);
                    }

                    // The product totals come from the last posting processed, including postings
                    // after the report end date.
                    produto.qtde_estoque_balcao = qtdeEstoqueP;
                    produto.qtde_estoque_deposito = qtdeEstoqueD;
                    produto.qtde_estoque_total = qtdeEstoqueP + qtdeEstoqueD;

                    // One save writes the new and changed daily rows, the product totals and any
                    // earlier registration date.
                    contexto.SaveChanges();
                }
                catch (Exception ex)
                {
                    // The error is kept for DoWork to return as its result, so it is reported
                    // without ending the worker with an exception.
                    ErroOcorrido = ex;
                }
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Dims the owner while this window is active and puts the cursor in the product field.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.8;
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Evento responsável por validar o codigo de barras digitado manualmente no textbox produtoTextBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // && binds tighter than ||, so the barcode is checked when focus moves to a combo
            // box's editable text part (PART_EditableTextBox) or to the confirm button, and not
            // for other targets.
            System.Windows.Controls.TextBox textBox = e.NewFocus as System.Windows.Controls.TextBox;
            if (textBox != null && textBox.Name == "PART_EditableTextBox" || e.NewFocus == confirmarButton)
            {
                if (!string.IsNullOrEmpty(produtoTextBox.Text) && !ValidarProduto())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Produto não foi localizado.", CorFundo.Vermelho, 0);
                    produtoTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Looks up the typed barcode and stores the match in Produto; while a run is in progress
        /// it returns true at once and leaves Produto null.
        /// </summary>
        bool ValidarProduto()
        {
            {
                Produto = null;
                if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
                    return true;

                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    return false;

                long codigoBarrasBusca = 0;
                // A text that is not a number leaves codigoBarrasBusca at 0, so the lookup
                // searches for barcode 0.
                long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);

                // Uses the product-per-company setting, which is separate from the
                // stock-per-company setting used by the queries above.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                if (Produto == null)
                {
                    // The inactive table is read only to warn the user; the method still returns
                    // false, so confirmarButton_Click also shows its "not found" message.
                    ralritor_produto_inativo produtoInativo = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                    if (produtoInativo != null)
                        MensagemAlerta.Exibe("Este Produto está INATIVO.", CorFundo.Amarelo, 0);
                    return false;
                }
                else
                    return true;
            }
        }


        /// <summary>
        /// Closing the list moves focus to the confirm button, so Enter or F9 can follow at once.
        /// </summary>
        private void produtoComboBox_DropDownClosed(object sender, EventArgs e)
        {
            confirmarButton.Focus();
        }

        /// <summary>
        /// Evento responsável por passar o foco para o botão confirmar caso o outro controle seja um TitaniumButton.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
                confirmarButton.Focus();
        }

        /// <summary>
        /// Restores the owner's opacity whenever focus leaves this window; Window_Activated dims it
        /// again on return.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
	        if (Owner != null) Owner.Opacity = 1;
        }
        #endregion

    }
}
