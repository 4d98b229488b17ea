/*
 * Collects report filters from this window's controls and builds one of two reports on a
 * BackgroundWorker so the window stays responsive. gerarRelatorioButton_Click reads and checks the
 * filters, then DoWork queries fiscal_nfe through Contexto and fills the static ListaNFiscais, and
 * for the inventory report also ListaUnidadesDeMedida. Progress travels as "text|text" strings
 * that ProgressChanged splits onto the labels. Once loading is done, a Dispatcher block passes the
 * filters to ChamarRelatorio on a second instance of this window. A null ListaNFiscais marks a
 * cancelled run and skips that step; being static, the lists and relatorio are shared by both
 * instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Report chosen in the list box, set again on every generation; being static, the second
        /// instance that builds the report sees the same object.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// Order matters: selecaoRelatorioListBox_SelectionChanged treats index 0 as the notes
        /// report and index 1 as the fiscal inventory.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Reset to false at the start of each generation; checked before the inventory load and
        /// after the report is created.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        /// <summary>
        /// Set true just before the note-loading loop and false just before ChamarRelatorio is
        /// called.
        /// </summary>
        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Read from totalizaUnidadeMedidaCheckBox on each generation and copied into the instance
        /// that builds the report.
        /// </summary>
        public bool TotalizaPorUnidadeMedida;

        /// <summary>
        /// A new worker is created on every click; its IsBusy blocks a second generation and makes
        /// Sair ask about cancelling.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Rebuilt empty on each run; DoWork sets it to null on cancellation, and the Dispatcher
        /// block reads that as "do not build the report".
        /// </summary>
        public static List<ItemNotasFiscais> ListaNFiscais;
        /// <summary>
        /// Filled only for the inventory report, with distinct non-blank unit codes.
        /// </summary>
        public static List<ItemDaNotasFiscal> ListaUnidadesDeMedida;
        /// <summary>
        /// When not null at completion, RunWorkerCompleted shows its message instead of activating
        /// the window.
        /// </summary>
        public Exception ErroOcorrido;
        public static string TipoCfopEntradaSaida;
        /// <summary>
        /// When true, the loading loops remove notes whose situ_nfe is "CANCELADA" from
        /// ListaNFiscais.
        /// </summary>
        public static bool DocumentosCancelados;
        /// <summary>The context of the list of notes that opened this window (the notes' or the archive's).</summary>
        static RalritorEntidades Contexto => ListaNotasFiscais.Contexto ?? ListaNotasFiscaisArquivoMorto.Contexto;

        public int PercentualProgresso;

        private string tarefaAtual;
        /// <summary>
        /// Writing the backing field tarefaAtual directly skips the TarefaAtualModificada event;
        /// DoWork does both, so only the property write notifies.
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // The null-conditional call lets the property be set when no handler is attached.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Declaração do evento EventHandler.
        /// Este evento é invocado sempre que o conteúdo de "TarefaAtual" é modificado.
        /// </summary>
        public event EventHandler TarefaAtualModificada;
        /// <summary>
        /// Also runs for the hidden instance that builds the report, so that instance gets its own
        /// controls, list and defaults.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();

            // The progress panel stays hidden until a generation starts.
            progressoStackPanel.Visibility = Visibility.Collapsed;

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Relatório de Notas Fiscais", "Lista as Notas Fiscais de Entradas ou Saídas.", new RelatorioNotasFiscais(), false));
            Relatorios.Add(new RelatorioBase("Inventário Fiscal Periódico", "Entradas, Saídas e Saldos de Produtos", new InventarioFiscalPeriodico(), false));

            // Index 0 is the default product, whose value the click handler parses into
            // produtoSelecionado (0 means no product filter).
            produtoComboBox.ItemsSource = new Utilitarios.ProdutoItem().ListaItens;
            produtoComboBox.SelectedIndex = 0;
            // Dates are written in the short date format so DateTime.TryParse in the click handler
            // can read them back under the same culture.
            dataInicialTextBox.Text = SelecaoFiltroNotaFiscal.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroNotaFiscal.DataFinalAtual.ToShortDateString();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Setting the index after ItemsSource raises SelectionChanged, which presets the
            // operation radio buttons.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        #region Gerenciador RelatorioListBox.SelectedIndex 

        /// <summary>
        /// Presets the radio buttons for the chosen report: index 0 follows
        /// ListaNotasFiscais.TipoNotaFiscal ("S" selects Saída, any other value selects Entrada);
        /// index 1 selects "Todas" for both operation and emission.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0: // Notas Fiscais
                    if (ListaNotasFiscais.TipoNotaFiscal == "S")
                        operacaoSaidaRadioButton.IsChecked = true;
                    else
                        operacaoEntradaRadioButton.IsChecked = true;
                    break;

                case 1: // Inventário Fiscal
                    // The chained assignment checks emissaoTodasRadioButton first, then gives
                    // operacaoTodasRadioButton the same true value.
                    operacaoTodasRadioButton.IsChecked = emissaoTodasRadioButton.IsChecked = true;
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Preview Events

        /// <summary>
        /// Escape runs the Sair logic, which may offer to cancel before closing, and F9 starts a
        /// generation; null sender and args work because neither handler reads them.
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

        #endregion


        #region Button Click

        /// <summary>
        /// CancelAsync only raises CancellationPending, which the DoWork loops check after each
        /// note or product. The window closes whatever the answer, so a worker left running keeps
        /// going.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                BotaoSelecao resp = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Erro);
                if (resp == BotaoSelecao.Sim)
                {
                    RelatorioWorker.CancelAsync();
                }
            }

            Close();
        }

        #endregion

        #region Preview Events

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                // Enter in the list simulates a Tab key press, moving focus to the next control
                // instead of acting on the selection.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        #endregion

        #region Funções Auxiliares do Botão gerarRelatorioButton

        /// <summary>
        /// Validates the filters on the UI thread, then captures them as locals for the worker's
        /// query; any message followed by return leaves no worker started.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.", CorFundo.Erro);
                return;
            }

            OperacaoAsyncCancelada = false;

            // Seleciona o tipo de relatório
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // A null selection or a report without ClasseRelatorio stops here before anything is
            // shown.
            var classeRelatorio = relatorio?.ClasseRelatorio;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Erro);
                return;
            }

            // Situação da Nota Fiscal
            var situacaoSelecionada = "TODAS";
            // The first checked radio button wins; with none checked the value stays "TODAS",
            // which the query treats as no situation filter.
            if (TrataBooleano.EhVerdadeiro(situacaoTransmitidaRadioButton.IsChecked)) situacaoSelecionada = "TRANSMITIDA";
            else if (TrataBooleano.EhVerdadeiro(situacaoContingenciaRadioButton.IsChecked)) situacaoSelecionada = "EM CONTINGÊNCIA";
            else if (TrataBooleano.EhVerdadeiro(situacaoGravadaRadioButton.IsChecked)) situacaoSelecionada = "GRAVADA";
            else if (TrataBooleano.EhVerdadeiro(situacaoImportadaRadioButton.IsChecked)) situacaoSelecionada = "IMPORTADA";
            else if (TrataBooleano.EhVerdadeiro(situacaoDenegadaRadioButton.IsChecked)) situacaoSelecionada = "DENEGADA";
            else if (TrataBooleano.EhVerdadeiro(situacaoCanceladaRadioButton.IsChecked)) situacaoSelecionada = "CANCELADA";

            // Entrada ou saída
            var entradaOuSaida = TrataBooleano.EhVerdadeiro(operacaoEntradaRadioButton.IsChecked) ? "E" : TrataBooleano.EhVerdadeiro(operacaoSaidaRadioButton.IsChecked) ? "S" : "*";

            // Tipo de Emissão
            var tipoEmissaoEntrada = TrataBooleano.EhVerdadeiro(emissaoTodasRadioButton.IsChecked) ? "*" : TrataBooleano.EhVerdadeiro(emissaoPropriaRadioButton.IsChecked) ? "E" : "T";

            // Modelo de Saída 
            var modeloNfSaida = TrataBooleano.EhVerdadeiro(nfeNceTdasRadioButton.IsChecked) ? "*" : TrataBooleano.EhVerdadeiro(nfeRadioButton.IsChecked) ? "55" : "65";

            // CFOP Selecionada
            short cfopSelecionada = 0;
            // The combo must have a selected value, since SelectedValue.ToString() is called on
            // it; text that does not parse leaves 0, meaning no CFOP filter.
            short.TryParse(cfopComboBox.SelectedValue.ToString(), out cfopSelecionada);

            // Cliente ou Fornecedor
            short relacionamentoSelecionado = 0;
            // 0 means no filter; otherwise the code is matched against the recipient, or the
            // issuer for notes of type "T".
            short.TryParse(relacionamentoComboBox.SelectedValue.ToString(), out relacionamentoSelecionado);

            // Filtro de Datas
            DateTime dataInicial;
            DateTime dataFinal;
            // Both texts must parse and the start may not be after the end; equal dates are
            // accepted, giving a one-day period.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Erro);
                dataInicialTextBox.Focus();
                return;
            }
            else if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Erro);
                dataInicialTextBox.Focus();
                return;
            }

            // Filtro de Produtos
            if (produtoComboBox.SelectedIndex < 0)
            {
                produtoComboBox.SelectedIndex = 0;
                produtoComboBox.SelectedValue = 0;
            }

            int produtoSelecionado = 0;
            // 0 means every product; any other value switches loading to the filtered branch.
            int.TryParse(produtoComboBox.SelectedValue.ToString(), out produtoSelecionado);

            // Filtro por Ocorrências dos Itens
            var ocorrenciasItens = Titanium.Utilitarios.TrataString.RemoveAcentos(ocorrenciasTextBox.Text);

            TotalizaPorUnidadeMedida = TrataBooleano.EhVerdadeiro(totalizaUnidadeMedidaCheckBox.IsChecked);

            // The panel is shown before the worker starts and is collapsed again on cancellation.
            progressoStackPanel.Visibility = Visibility.Visible;
            ListaNFiscais = new List<ItemNotasFiscais>();
            ListaUnidadesDeMedida = new List<ItemDaNotasFiscal>();


            // Created here on the UI thread because DoWork runs elsewhere; only
            // TotalizaPorUnidadeMedida is copied, and the report is built through this instance.
            var geradorRelatorio = new RelatorioWindowAsync { TotalizaPorUnidadeMedida = TotalizaPorUnidadeMedida };
            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;
            RelatorioWorker.DoWork += (o, args) =>
            {
                // The elapsed time is appended after the '|' of each progress message.
                var st = new System.Diagnostics.Stopwatch();
                st.Start();

                // The query and load loop run on the worker thread, so progress is drawn and Sair
                // can be clicked while they run; only the panel and the report go through the
                // Dispatcher.
                    {
                        tarefaAtual = "Consultando banco de dados .";
                        TarefaAtual = "Consultando banco de dados |Aguarde.";
                        // The message is "Consultando banco de dados |Aguarde.|" followed by the
                        // time; ProgressChanged takes segments 0 and 1, so the labels show
                        // "Consultando banco de dados " and "Aguarde.".
                        RelatorioWorker.ReportProgress(1, TarefaAtual + '|' + st.Elapsed);

                        // Consulta no Banco de Dados
                        var salvarlist = Contexto.fiscal_nfe
                            .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                            .Where(p => situacaoSelecionada == "TODAS" ? 1 == 1 : p.situ_nfe == situacaoSelecionada)
                            .Where(p => entradaOuSaida != "*" ? (entradaOuSaida == "S" ? p.tipo_nfe_entrada_saida == "S" : p.tipo_nfe_entrada_saida != "S") : 1 == 1)
                            .Where(p => tipoEmissaoEntrada != "*" ? p.tipo_nfe_entrada_saida == tipoEmissaoEntrada : 1 == 1)
                            .Where(p => modeloNfSaida != "*" ? p.ide_mod == modeloNfSaida : 1 == 1)
                            .Where(p => cfopSelecionada != 0 ? p.codi_cfop == cfopSelecionada : 1 == 1)
                            .Where(p => relacionamentoSelecionado != 0 && p.tipo_nfe_entrada_saida != "T" ? p.codi_relacionamento_destinatario == relacionamentoSelecionado : 1 == 1)
                            .Where(p => relacionamentoSelecionado != 0 && p.tipo_nfe_entrada_saida == "T" ? p.codi_relacionamento_emitente == relacionamentoSelecionado : 1 == 1)
                            .Where(p => p.ide_dEmi >= dataInicial)
                            .Where(p => p.ide_dEmi <= dataFinal)
                            .OrderBy(p => p.ide_nNF).ToList();

                        // Denominator for the progress percentage; an empty result leaves the loop
                        // unrun, so it is never divided by.
                        int qtde = salvarlist.Count;

                        // With a product or text filter the total is fixed at 100, so the
                        // percentage equals the count of notes processed, and progress stops being
                        // reported after the 100th note.
                        if (produtoSelecionado != 0) qtde = 100;
                        if (!string.IsNullOrWhiteSpace(ocorrenciasItens)) qtde = 100;

                        GeracaoRptEmAndamento = true;
                        int percentual = 0;
                        int parcial = 0;
                        tarefaAtual = "Carregando Notas Fiscais . Aguarde.";
                        #region Preenchendo ListaNFiscais

                        // Filtered branch: a note is kept when its items match the typed text or,
                        // with no text, the selected product.
                        if (produtoSelecionado != 0 || !string.IsNullOrWhiteSpace(ocorrenciasItens))
                        {
                            // A deferred query, so it runs again for every note it is enumerated
                            // for.
                            var itensNfeConsulta = Contexto.fiscal_nfe_item
                                .Where(g => g.codi_produto == produtoSelecionado);

                            foreach (var item in salvarlist)
                            {
                                var nfe = item;
                                var temocorrencia = false;

                                if (!string.IsNullOrWhiteSpace(ocorrenciasItens))
                                {
                                    // With item text typed, the note goes in only when one of its
                                    // items holds that text; the product is then not looked at.
                                    temocorrencia = VerificaOcorrenciaNosItens(ocorrenciasItens, nfe.codi_nfe) == "TodoItem";
                                }

                                if (ocorrenciasItens == "TodoItem" || temocorrencia)
                                {
                                    // With no typed text, a note is added once for each of its
                                    // items with the product; two such items give two entries.
                                    ListaNFiscais.Add(new ItemNotasFiscais(nfe));
                                }
                                else if (string.IsNullOrWhiteSpace(ocorrenciasItens))
                                {
                                    foreach (var itemNfe in itensNfeConsulta)
                                    {
                                        if (itemNfe.codi_nfe == nfe.codi_nfe)
                                            ListaNFiscais.Add(new ItemNotasFiscais(nfe));
                                    }
                                }

                                // Checked after the note is handled, so the current note is
                                // already in the list when cancellation stops the loop.
                                if (RelatorioWorker.CancellationPending)
                                {
                                    // Setting the list to null is the cancellation signal: the
                                    // Dispatcher block after the load returns early when it sees
                                    // null, and no report is created.
                                    ListaNFiscais = null;
                                    Dispatcher.Invoke(
                                new Action(
                                () =>
                                    {
                                        progressoStackPanel.Visibility = Visibility.Collapsed;
                                    }));
                                    break;
                                }

                                // With DocumentosCancelados set, a note whose cancellation is
                                // registered (situ_nfe "CANCELADA", status 135) is taken out.
                                if (DocumentosCancelados)
                                {
                                    tarefaAtual = "Calculando total de documentos de importação .";
                                    TarefaAtual = "Calculando total de documentos de importação |Aguarde.";
                                    RelatorioWorker.ReportProgress(1, TarefaAtual + '|' + st.Elapsed);

                                    #region Tirando das Listas NFs com Status do protocolo Cancelado
                                    string resultadoConsulta;
                                    // "CANCELADA" maps to "135" and any other situation passes
                                    // through unchanged, so only those notes are dropped.
                                    var codigoConsSitNFe = nfe.situ_nfe == "CANCELADA" ? "135" : nfe.situ_nfe;
                                    // When the note's status is "135", every entry for this
                                    // note is removed from the list just built, including
                                    // duplicates from the product match.
                                    if (codigoConsSitNFe == "135")
                                    {
                                        // Rebuilds the list without every entry for this note
                                        // code.
                                        ListaNFiscais = ListaNFiscais.Where(g => g.codigoLancamento != nfe.codi_nfe).ToList();
                                    }
                                    #endregion
                                }

                                // parcial is post-incremented, so the first note uses 0. For
                                // example, with 40 notes the tenth gives Math.Round(22.5f) = 22,
                                // and 17 is reported.
                                percentual = (int)Math.Round(100f * parcial++ / qtde);
                                if (percentual < 100)
                                {
                                    // The reported value runs 5 below the computed one, leaving
                                    // room for the final 99 and 100; while the percentage is 5 or
                                    // less, the count itself is reported.
                                    var percentualReportado = percentual > 5 ? percentual - 5 : parcial;
                                    RelatorioWorker.ReportProgress(percentualReportado, TarefaAtual + '|' + st.Elapsed);
                                }
                            }
                        }
                        else
                        {
                            // Unfiltered branch: every note from the query is added, then the
                            // cancelled ones are removed when DocumentosCancelados is set.
                            foreach (var item in salvarlist)
                            {
                                var nfe = item;

                                ListaNFiscais.Add(new ItemNotasFiscais(nfe));

                                if (RelatorioWorker.CancellationPending)
                                {
                                    ListaNFiscais = null;
                                    Dispatcher.Invoke(
                                    new Action(
                                    () =>
                                    {
                                        progressoStackPanel.Visibility = Visibility.Collapsed;
                                    }));
                                    break;
                                }

                                if (DocumentosCancelados)
                                {
                                    #region Tirando das Listas NFs com Status do protocolo Cancelado
                                    string resultadoConsulta;
                                    var codigoConsSitNFe = nfe.situ_nfe == "CANCELADA" ? "135" : nfe.situ_nfe;
                                    if (codigoConsSitNFe == "135")
                                    {
                                        ListaNFiscais = ListaNFiscais.Where(g => g.codigoLancamento != nfe.codi_nfe).ToList();
                                    }
                                    #endregion
                                }

                                percentual = (int)Math.Round(100f * parcial++ / qtde);
                                if (percentual < 100)
                                {
                                    var percentualReportado = percentual > 5 ? percentual - 5 : parcial;
                                    RelatorioWorker.ReportProgress(percentualReportado, TarefaAtual + '|' + st.Elapsed);
                                }
                            }
                        }

                        #endregion

                        // Resets the total for the product loop of the inventory report.
                        qtde = 0;
                        // Unit codes are gathered only for the inventory report.
                        if (!OperacaoAsyncCancelada && classeRelatorio is InventarioFiscalPeriodico)
                        {
                            tarefaAtual = "Carregando Unidades de Ocorrência .";
                            #region Gerando Lista de Ocorrências nos Itens de Nota Fiscal

                            // With a product selected this block is skipped and
                            // ListaUnidadesDeMedida stays empty.
                            if (produtoSelecionado == 0)
                            {
                                var listaIdProdOcorrencias = new List<int>();
                                // One query per loaded note, each leaving out product ids already
                                // collected.
                                foreach (var nfe in ListaNFiscais)
                                {
                                    var itensNfeConsulta = Contexto.fiscal_nfe_item
                                        .Where(g => g.codi_nfe == nfe.codigoLancamento && g.codi_produto != null && !listaIdProdOcorrencias.Contains((int)g.codi_produto))
                                        .Select(g => (int)g.codi_produto).Distinct().ToList();

                                    listaIdProdOcorrencias.AddRange(itensNfeConsulta);
                                }

                                // Removendo ids repetidos
                                listaIdProdOcorrencias = listaIdProdOcorrencias.Distinct().ToList();

                                // The loop below runs only when this count is above zero, so the
                                // percentage never divides by zero.
                                qtde = listaIdProdOcorrencias.Count;
                                foreach (var item in listaIdProdOcorrencias)
                                {
                                    var codProd = item;

                                    // One query per product, taking the distinct units found in
                                    // its note items.
                                    var listaDasOcorrenciasNFe = Contexto.fiscal_nfe_item
                                        .Where(g => g.codi_produto == codProd)
                                        .Select(g => new { cod_und_compra = g.unid_medida, cod_und_venda = g.unid_medida, cod_und_fiscal = g.unid_medida })
                                        .Distinct().ToList();

                                    // The item's unit (unid_medida) stands for the purchase, sale and
                                    // fiscal units; they are merged into one unique list of
                                    // ItemDaNotasFiscal.unidadeMedida, skipping blank codes.
                                    foreach (var og in listaDasOcorrenciasNFe)
                                    {
                                        if (!string.IsNullOrWhiteSpace(og.cod_und_compra)
                                            && !ListaUnidadesDeMedida.Exists(p => p.unidadeMedida == og.cod_und_compra))
                                            ListaUnidadesDeMedida.Add(new ItemDaNotasFiscal { unidadeMedida = og.cod_und_compra });

                                        if (!string.IsNullOrWhiteSpace(og.cod_und_venda)
                                            && !ListaUnidadesDeMedida.Exists(p => p.unidadeMedida == og.cod_und_venda))
                                            ListaUnidadesDeMedida.Add(new ItemDaNotasFiscal { unidadeMedida = og.cod_und_venda });

                                        if (!string.IsNullOrWhiteSpace(og.cod_und_fiscal)
                                            && !ListaUnidadesDeMedida.Exists(p => p.unidadeMedida == og.cod_und_fiscal))
                                            ListaUnidadesDeMedida.Add(new ItemDaNotasFiscal { unidadeMedida = og.cod_und_fiscal });
                                    }

                                    // Cancelling here nulls both lists after the panel is hidden,
                                    // which makes the Dispatcher block return.
                                    if (RelatorioWorker.CancellationPending)
                                    {
                                        Dispatcher.Invoke(
                                new Action(
                                () =>
                                    {
                                        progressoStackPanel.Visibility = Visibility.Collapsed;
                                    }));
                                        ListaNFiscais = null;
                                        ListaUnidadesDeMedida = null;
                                        break;
                                    }

                                    percentual = (int)Math.Round(100f * parcial++ / qtde);
                                    if (percentual < 100)
                                    {
                                        var percentualReportado = percentual > 5 ? percentual - 5 : parcial;
                                        // Values above 95 are shown as 98, below the 99 and 100
                                        // sent when the report is created.
                                        percentualReportado = percentualReportado > 95 ? 98 : percentualReportado;
                                        RelatorioWorker.ReportProgress(percentualReportado, TarefaAtual + '|' + st.Elapsed);
                                    }
                                }
                            }

                            #endregion
                        }
                    }

                // Dispatcher.Invoke runs on the UI thread and blocks the worker until it returns,
                // so ChamarRelatorio ends before RunWorkerCompleted fires.
                Dispatcher.Invoke(
                    new Action(
                () =>
                    {
                        st.Stop();

                        // Null marks a cancelled load, so no report is created and the panel is
                        // already hidden.
                        if (ListaNFiscais == null)
                        {
                            return;
                        }

                        // The report is built through geradorRelatorio, a second instance of
                        // this window, not through this one; its TarefaAtual is what gets
                        // reported from here on.
                        geradorRelatorio.TarefaAtual = "Criando Arquivo do Relatório .";
                        RelatorioWorker.ReportProgress(99, geradorRelatorio.TarefaAtual + '|' + st.Elapsed);
                        // For example, "Relatório de Notas Fiscais" with the default filter
                        // becomes "Relatório de Notas Fiscais - TODAS".
                        relatorio.Titulo = relatorio.Titulo + " - " + situacaoSelecionada;
                        GeracaoRptEmAndamento = false;
                        // Filter values go as arguments, while the loaded notes and units reach it
                        // through the static lists.
                        geradorRelatorio.ChamarRelatorio(classeRelatorio, situacaoSelecionada, dataInicial, dataFinal, cfopSelecionada, entradaOuSaida, tipoEmissaoEntrada,
                            modeloNfSaida, relacionamentoSelecionado, produtoSelecionado);

                        // 100 is reported only after ChamarRelatorio returns.
                        RelatorioWorker.ReportProgress(100, geradorRelatorio.TarefaAtual + '|' + st.Elapsed);

                        // OperacaoAsyncCancelada is only reset by this method and is never set to
                        // true in this file. The report itself is shown by ChamarRelatorio (the
                        // Report window); geradorRelatorio is not shown.
                        if (!OperacaoAsyncCancelada)
                        {
                            geradorRelatorio.ShowInTaskbar = false;
                            geradorRelatorio.Owner = this.Owner;
                        }
                        else
                        {
                            // Already on the UI thread, so this Invoke runs the panel change at
                            // once.
                            Dispatcher.Invoke(
                        new Action(
                        () =>
                            {
                                progressoStackPanel.Visibility = Visibility.Collapsed;
                            }));
                        }
                    }));
            };

            // Runs on the UI thread that created the worker; segment 0 of the state goes to the
            // status label and segment 1 to the time label.
            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            // Runs after DoWork has finished, including the Dispatcher block that creates the
            // report.
            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                if (ErroOcorrido != null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falha ao gerar relatório.\r\nDetalhes do erro:\t" + ErroOcorrido.Message, CorFundo.Erro);
                }
                else
                {
                    // Returns focus to this window, whose Activated handler dims the owner and
                    // focuses the start date.
                    this.Activate();
                }
            };
            RelatorioWorker.RunWorkerAsync();
        }

        #endregion

        #region Activated - Deactivated

        /// <summary>
        /// The owner stays dimmed while this window is active and goes back to full opacity in
        /// Deactivated.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.3;
            // Each activation puts focus on the start date, ready for a new period.
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        #endregion
    }
}
