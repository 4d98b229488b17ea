/*
 * Runs a WPF dialog that collects filters for the received-cheques statement, loads the matching
 * cheques on a BackgroundWorker and hands them to a Crystal Reports report. The constructor fills
 * the filter controls from saved selections and from date ranges found in the database. The
 * generate handler checks the filters, then runs CarregaDadosRelatorio on a second instance of
 * this window inside DoWork. That instance reports each step through TarefaAtual, whose setter
 * raises TarefaAtualModificada, and the worker forwards it as progress to this window's labels.
 * Rows come back through the static ListaChequeRecebidos list, and the static
 * GeracaoRptEmAndamento flag blocks a new run while one is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesRecebidos.Relatorios
{
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Report chosen in the list box when generation starts; its parameters are cleared and
        /// refilled, and the completion handler passes it to Report.
        /// </summary>
        public RelatorioBase relatorio;

        /// <summary>
        /// Static so the loader instance created in gerarRelatorioButton_Click fills the same list
        /// that this window's completion handler reads; it is replaced with a new empty list before
        /// each run.
        /// </summary>
        public static List<ItemChequeRecebido> ListaChequeRecebidos;
        /// <summary>
        /// Static so it is shared by every instance. DoWork sets it to true, and it goes back to
        /// false after a successful load and again when the worker completes.
        /// </summary>
        public static bool GeracaoRptEmAndamento = false;
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Filled by CarregaDadosRelatorio when loading throws; DoWork returns it as the worker
        /// result so the completion handler can show the exception.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Set before TarefaAtual on each row, so the TarefaAtualModificada handler reads the
        /// percentage that matches the new task text.
        /// </summary>
        public int PercentualProgresso;

        private string tarefaAtual;
        /// <summary>
        /// Task text is expected in the form "status|elapsed"; the ProgressChanged handler splits
        /// it on '|' and shows each part in its own label.
        /// </summary>
        public string TarefaAtual
        {
            get => tarefaAtual;
            set
            {
                tarefaAtual = value;
                // Raised on whatever thread sets the value; during a load that is the worker
                // thread, and ReportProgress carries it to the UI.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Fills each filter from the values saved in SelecaoFiltroChequesRecebidos, then replaces
        /// the date ranges with ones taken from the stored cheques when any exist.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Hidden;
            Relatorios = new List<RelatorioBase>();
            // Only one report is offered, so index 0 in the list box and in
            // selecaoRelatorioListBox_SelectionChanged is this extract.
            Relatorios.Add(new RelatorioBase("Extrato de Cheques Recebidos", "Lista todos os cheques Recebidos pela empresa.",
                new ExtratoChequesRecebidos()));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            emissaoInicialTextBox.Text = SelecaoFiltroChequesRecebidos.EmissaoInicialAtual.ToShortDateString();
            emissaoFinalTextBox.Text = SelecaoFiltroChequesRecebidos.EmissaoFinalAtual.ToShortDateString();
            vctoInicialTextBox.Text = SelecaoFiltroChequesRecebidos.VencimentoInicialAtual.ToShortDateString();
            vctoFinalTextBox.Text = SelecaoFiltroChequesRecebidos.VencimentoFinalAtual.ToShortDateString();
            // The baixa range starts out wide (MinValue to today) and is narrowed below only when
            // some cheque has a real baixa date.
            baixaInicialTextBox.Text = DateTime.MinValue.ToShortDateString();
            baixaFinalTextBox.Text = DateTime.Today.ToShortDateString();
            situacaoComboBox.SelectedValue = SelecaoFiltroChequesRecebidos.SituacaoAtual;
            var statuses = new StatusChequeItem().ListaItens;
            statuses.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            statusChequeComboBox.ItemsSource = statuses;
            statusChequeComboBox.SelectedValue = SelecaoFiltroChequesRecebidos.CodigoStatusAtual;
            using (var db = new CashEntidades(Login.ConexaoStringCash))
            {
                var cheques = db.cash_cheque_recebido;
                if (cheques.Any())
                {
                    // Emission fields show the earliest and latest data_emissao in the table,
                    // overwriting the saved emission dates set above.
                    emissaoInicialTextBox.Text = cheques.Min(p => p.data_emissao).Value.ToShortDateString();
                    emissaoFinalTextBox.Text = cheques.Max(p => p.data_emissao).Value.ToShortDateString();
                    if (cheques.Any(p => p.data_baixa != null && p.data_baixa != DateTime.MinValue))
                    {
                        baixaInicialTextBox.Text = cheques.Min(p => p.data_baixa).Value.ToShortDateString();
                        baixaFinalTextBox.Text = cheques.Max(p => p.data_baixa).Value.ToShortDateString();
                        if (cheques.Any(p => p.data_baixa != null && p.data_baixa != DateTime.MinValue))
                        {
                            // The final baixa range uses only rows whose data_baixa is set and is
                            // not MinValue, so placeholder dates do not pull the start back to
                            // MinValue; this overwrites the values from the lines above.
                            baixaInicialTextBox.Text = cheques.Where(q => q.data_baixa != null && q.data_baixa != DateTime.MinValue)
                                .Min(q => q.data_baixa).Value.ToShortDateString();
                            baixaFinalTextBox.Text = cheques.Where(q => q.data_baixa != null && q.data_baixa != DateTime.MinValue)
                                .Max(q => q.data_baixa).Value.ToShortDateString();
                        }
                    }
                }

                // Builds the client list from the distinct relationship codes that appear on
                // cheques, not from every registered relationship.
                var codigosRelacionamentos = cheques.Select(p => p.codi_relacionamento).Distinct().ToList();
                var relacionamentos = new List<ItemCaixaCombinacao>();
                foreach (var item in codigosRelacionamentos)
                {
                    if (item > 0)
                        relacionamentos.Add(new ItemCaixaCombinacao
                        {
                            chaveNumerica = (short) item,
                            texto = db.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item)?.nome_razao_social ??
                                    "NÃO CADASTRADO"
                        });
                }
                relacionamentos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                relacionamentoComboBox.ItemsSource = relacionamentos;
            }

            var bancos = new BancoCaixaItem().ListaItens;
            bancos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            destinoBaixaComboBox.ItemsSource = bancos;
            destinoBaixaComboBox.SelectedValue = SelecaoFiltroChequesRecebidos.CodigoDestinoBaixaAtual;
            if (destinoBaixaComboBox.SelectedIndex < 0)
                destinoBaixaComboBox.SelectedIndex = 0;
            relacionamentoComboBox.SelectedValue = SelecaoFiltroChequesRecebidos.CodigoRelacionamentoAtual;
        }


        /// <summary>
        /// Hides the "no filters" notice when the first report is chosen; other indices leave it as
        /// it is.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var indice = selecaoRelatorioListBox.SelectedIndex;
            switch (indice)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Escape goes through the same path as the exit button, including the prompt to cancel a
        /// running worker. F9 starts generation, just as the button does.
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
        /// The cancel prompt appears only while a worker is busy. The window closes whether the
        /// user answers yes or no. CancelAsync only requests cancellation, and DoWork checks for it
        /// after the load returns.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy &&
                MensagemAlerta.Pergunta(
                    Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Vermelho, BotoesVisiveis.Sim) ==
                BotaoSelecao.Sim)
            {
                RelatorioWorker.CancelAsync();
                RelatorioWorker.Dispose();
            }

            Close();
        }

        /// <summary>
        /// Enter in the report list is turned into a simulated Tab keypress, which moves focus to
        /// the next control instead of acting on Enter.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Checks the selections and date ranges in a fixed order, stopping at the first failure
        /// with a message and focus on the bad control. Then it starts a BackgroundWorker that
        /// loads rows on a fresh window instance and builds the report when the worker completes.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var emissaoInicial = default(DateTime);
            var emissaoFinal = default(DateTime);
            var vencimentoInicial = default(DateTime);
            var vencimentoFinal = default(DateTime);
            // The baixa bounds default to the widest range and keep these values when the baixa
            // panel is hidden, because that panel is the only place they get parsed.
            var baixaInicial = DateTime.MinValue;
            var baixaFinal = DateTime.MaxValue;

            if (GeracaoRptEmAndamento)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.",
                    CorFundo.Laranja);
            else
            {
                // The "as" cast gives null for anything that is not a RelatorioBase, and that case
                // ends in the "nenhum relatório válido" message.
                relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
                var classeRelatorio = relatorio?.ClasseRelatorio;
                if (classeRelatorio == null)
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                else
                {
                    relatorio.Parametros.Clear();
                    if (situacaoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Situação dos Cheques não foi selecionada corretamente .",
                            CorFundo.Vermelho);
                        situacaoComboBox.Focus();
                    }
                    else if (relacionamentoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Cliente não foi selecionado corretamente .",
                            CorFundo.Vermelho);
                        relacionamentoComboBox.Focus();
                    }
                    else if (statusChequeComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Status dos Cheques não foi selecionado corretamente .",
                            CorFundo.Vermelho);
                        statusChequeComboBox.Focus();
                    }

                    else if (!DateTime.TryParse(emissaoInicialTextBox.Text, out emissaoInicial) ||
                             !DateTime.TryParse(emissaoFinalTextBox.Text, out emissaoFinal))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período de Emissão inválido", CorFundo.Vermelho);
                        emissaoInicialTextBox.Focus();
                    }
                    else if (emissaoInicial > emissaoFinal)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a Emissão final",
                            CorFundo.Vermelho);
                        emissaoInicialTextBox.Focus();
                    }
                    else if (!DateTime.TryParse(vctoInicialTextBox.Text, out vencimentoInicial) ||
                             !DateTime.TryParse(vctoFinalTextBox.Text, out vencimentoFinal))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período de Vencimentos inválido", CorFundo.Vermelho);
                        vctoInicialTextBox.Focus();
                    }
                    else if (vencimentoInicial > vencimentoFinal)
                    {
                        MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a vencimento final",
                            CorFundo.Vermelho);
                        vctoInicialTextBox.Focus();
                    }
                    else
                    {
                        // The baixa dates are checked only while the panel is visible, which
                        // situacaoComboBox_SelectionChanged allows only for "BAIXADOS"; both
                        // failures here return early instead of joining the else-if chain.
                        if (baixaStackPanel.Visibility == Visibility.Visible)
                        {
                            if (!DateTime.TryParse(baixaInicialTextBox.Text, out baixaInicial) ||
                                !DateTime.TryParse(baixaFinalTextBox.Text, out baixaFinal))
                            {
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período de Baixa inválido", CorFundo.Vermelho);
                                baixaInicialTextBox.Focus();
                                return;
                            }

                            if (baixaInicial > baixaFinal)
                            {
                                MensagemAlerta.Exibe(
                                    Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a vencimento final",
                                    CorFundo.Vermelho);
                                baixaInicialTextBox.Focus();
                                return;
                            }
                        }

                        var situacaoSelecionada = situacaoComboBox.Text;
                        progressoStackPanel.Visibility = Visibility.Visible;
                        var clienteSelecionado = int.Parse(relacionamentoComboBox.SelectedValue.ToString());
                        var destinoSelecionado = short.Parse(destinoBaixaComboBox.SelectedValue.ToString());
                        var statusSelecionado = int.Parse(statusChequeComboBox.SelectedValue.ToString());
                        ListaChequeRecebidos = new List<ItemChequeRecebido>();
                        // This second instance only does the loading. Its CarregaDadosRelatorio
                        // fills the static list, and its PercentualProgresso and TarefaAtual feed
                        // progress back here. The completion handler closes it.
                        var geradorRelatorio = new RelatorioWindowAsync();
                        var inicioTempo = DateTime.Now;
                        RelatorioWorker = new BackgroundWorker();
                        RelatorioWorker.WorkerReportsProgress = true;
                        RelatorioWorker.WorkerSupportsCancellation = true;
                        // Runs on a pool thread. It subscribes to the loader's task-change event
                        // so that each TarefaAtual assignment becomes a ReportProgress call with
                        // the current percentage and text.
                        RelatorioWorker.DoWork += delegate (object o, DoWorkEventArgs args)
                        {
                            GeracaoRptEmAndamento = true;
                            geradorRelatorio.TarefaAtualModificada += delegate
                            {
                                RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                            };
                            var resultado = geradorRelatorio.CarregaDadosRelatorio(emissaoInicial, emissaoFinal, vencimentoInicial, vencimentoFinal,
                                baixaInicial, baixaFinal, clienteSelecionado, situacaoSelecionada, statusSelecionado, destinoSelecionado);
                            // Cancellation is checked only after the whole load has finished; a
                            // cancel during the load throws the rows away instead of stopping the
                            // query.
                            if (((BackgroundWorker) o).CancellationPending)
                            {
                                args.Cancel = true;
                                return;
                            }
                            // The result type tells the completion handler what happened: bool for
                            // success, an Exception when loading threw, or the result string
                            // otherwise.
                            if (resultado == "Sucesso")
                                args.Result = true;
                            else
                                args.Result = geradorRelatorio.ErroOcorrido ?? (object) resultado;
                        };
                        // Runs on the UI thread. Every task string set by the loader contains '|',
                        // so index 1 exists, although it may be an empty string, as with the first
                        // "Filtrando" message.
                        RelatorioWorker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
                        {
                            statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                            tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                            progressoLabel.Content = args.ProgressPercentage + "%";
                            progressoProgressBar.Value = args.ProgressPercentage;
                        };

                        // Clears the in-progress flag and closes the loader first, so both happen
                        // even when the run was cancelled or failed.
                        RelatorioWorker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
                        {
                            GeracaoRptEmAndamento = false;
                            geradorRelatorio.Close();
                            if (args.Cancelled)
                                return;
                            if (args.Result is bool)
                            {
                                // An empty result shows a message and builds no report.
                                if (!ListaChequeRecebidos.Any())
                                {
                                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                                    MensagemAlerta.Exibe(
                                        Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
                                    return;
                                }

                                classeRelatorio.SetDataSource(ListaChequeRecebidos);
                                relatorio.Parametros.Clear();
                                // Builds the filter summary printed on the report. When a start
                                // date equals its end date, only that single date is shown;
                                // otherwise the text reads "start a end".
                                var stringFiltros = "Emissão :" + emissaoInicial.ToShortDateString();
                                stringFiltros += emissaoInicial == emissaoFinal ? "" : " a " + emissaoFinal.ToShortDateString();
                                stringFiltros += "     Vencimento:" + vencimentoInicial.ToShortDateString();
                                stringFiltros += vencimentoInicial == vencimentoFinal ? "" : " a " + vencimentoFinal.ToShortDateString() + "\n";
                                if (situacaoSelecionada == "TODOS")
                                    stringFiltros += "BAIXADOS e A BAIXAR";
                                else
                                {
                                    stringFiltros += "SOMENTE os Cheques " + situacaoSelecionada;
                                    if (situacaoSelecionada == "BAIXADOS")
                                    {
                                        stringFiltros += baixaInicial == baixaFinal
                                            ? " em " + baixaInicial.ToShortDateString()
                                            : " de " + baixaInicial.ToShortDateString() + " a " + baixaFinal.ToShortDateString();
                                        if (destinoSelecionado > 0)
                                            stringFiltros += " para " + destinoBaixaComboBox.Text;
                                    }
                                }

                                stringFiltros += " - Status: " + statusChequeComboBox.Text;
                                if (clienteSelecionado > 0)
                                    stringFiltros += "\nCliente :" + relacionamentoComboBox.Text;
                                // The summary goes to the report as the "filtroRelatorio"
                                // parameter, and FonteDeDadosLocal marks that the data comes from
                                // the list set above.
                                relatorio.DefineParametro("filtroRelatorio", stringFiltros);
                                relatorio.FonteDeDadosLocal = true;
                                new Report(relatorio);
                                progressoStackPanel.Visibility = Visibility.Hidden;
                            }
                            else if (args.Result is string)
                            {
                                MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Laranja);
                            }
                            else
                            {
                                // Any result that is neither bool nor string is treated as the
                                // Exception captured by CarregaDadosRelatorio.
                                progressoStackPanel.Visibility = Visibility.Hidden;
                                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception) args.Result, false);
                            }

                            GerenciadorMemoria.LimpaLixo();
                        };
                        RelatorioWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Dims the owner window while this dialog is active and restores it on deactivation, then
        /// puts focus on the situation filter.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.6;
            situacaoComboBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Runs on the worker thread. It queries this company's cheques with every filter, where a
        /// key of 0 means no filter, then turns each row into an ItemChequeRecebido in the static
        /// list and reports progress per row. It returns "Sucesso", or "Erro" with the exception
        /// kept in ErroOcorrido.
        /// </summary>
        private string CarregaDadosRelatorio(DateTime emissaoInicial, DateTime emissaoFinal, DateTime vencimentoInicial, DateTime vencimentoFinal,
            DateTime baixaInicial, DateTime baixaFinal, int clienteSelecionado,
            string situacao, int statusSelecionado, short destinoSelecionado)
        {
            var inicioTempo = DateTime.Now;
            try
            {
                using (var db = new CashEntidades(Login.ConexaoStringCash))
                {
                    TarefaAtual = "Filtrando Cheques Recebidos do Período.....|";
                    var chequesRecebidos = db.cash_cheque_recebido.AsNoTracking().Where(p =>
                         p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                         (clienteSelecionado == 0 || p.codi_relacionamento == clienteSelecionado) &&
                         (destinoSelecionado == 0 || p.codi_banco_caixa_baixa == destinoSelecionado) &&
                         (p.data_emissao >= emissaoInicial && p.data_emissao <= emissaoFinal) &&
                         (p.data_vencimento >= vencimentoInicial && p.data_vencimento <= vencimentoFinal) &&
                      (statusSelecionado == 0 || p.codi_cheque_status == statusSelecionado) &&
                         ((situacao == "TODOS") ||
                          (situacao == "A BAIXAR" &&
                           (p.data_baixa == null || p.data_baixa == DateTime.MinValue)) ||
                          (situacao == "BAIXADOS" &&
                           p.data_baixa >= baixaInicial && p.data_baixa <= baixaFinal) ||
                          (situacao == "DEVOLVIDOS" && p.data_devolucao != null &&
                           p.data_devolucao != DateTime.MinValue))).ToList();
                    // The counter starts at 1, so the first row already reports a share. With 4
                    // rows the percentages are 25, 50, 75 and 100. Decimal Math.Round rounds
                    // halves to even, so with 8 rows the first gives 12.5, which becomes 12. With
                    // no rows the loop never runs, so there is no division by zero.
                    var quantidadeTotal = new decimal(1);
                    var quantidadeTotalizada = (decimal) chequesRecebidos.Count;
                    foreach (var chequeRecebido in chequesRecebidos)
                    {
                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicioTempo, DateTime.Now);
                        PercentualProgresso = (int) Math.Round((quantidadeTotal / quantidadeTotalizada) * 100, 0);
                        TarefaAtual = "Processando......." + chequeRecebido.nume_cheque + '|' + tempoDecorrido +
                                      "  Processando " + quantidadeTotal + " de " + quantidadeTotalizada + " itens";
                        quantidadeTotal++;
                        var itemCheque = new ItemChequeRecebido();
                        itemCheque.codigoChequeEmitido = chequeRecebido.codi_cheque;
                        // Type "P" is shown as pre-dated; any other value, null included, is shown
                        // as "A VISTA".
                        itemCheque.origem = chequeRecebido.tipo_cheque == "P" ? "PRÉ-DATADO" : "A VISTA";
                        if (chequeRecebido.geral_relacionamento != null)
                            itemCheque.nomeCliente = chequeRecebido.geral_relacionamento.nome_razao_social;
                        itemCheque.nomeEmitente = chequeRecebido.nome_emitente;
                        itemCheque.numeroCheque = chequeRecebido.nume_cheque;
                        // The destination is looked up only for cheques with a real baixa date,
                        // from the first linked current-account entry's bank; if that bank is not
                        // found, destinoBaixa stays unset.
                        if (!GerenciadorObjetos.EstaNullOuMinValue(chequeRecebido.data_baixa) &&
                            chequeRecebido.cash_conta_corrente != null)
                        {
                            var contaCorrente = chequeRecebido.cash_conta_corrente.First();
                            var bancoCaixa =
                                db.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == contaCorrente.codi_banco_caixa);
                            if (bancoCaixa != null)
                                itemCheque.destinoBaixa = bancoCaixa.nume_codigo_reduzido + "-" + bancoCaixa.nome_banco_caixa;
                        }

                        itemCheque.dataEmissao = chequeRecebido.data_emissao.Value;
                        itemCheque.dataVencimento = chequeRecebido.data_vencimento.Value;
                        // The compensation date stays at its default when data_baixa is null or
                        // MinValue.
                        if (!GerenciadorObjetos.EstaNullOuMinValue(chequeRecebido.data_baixa))
                            itemCheque.dataCompensacao = chequeRecebido.data_baixa.Value;
                        itemCheque.valorCheque = chequeRecebido.valo_cheque.Value;
                        itemCheque.historico = chequeRecebido.obse_cheque;
                        ListaChequeRecebidos.Add(itemCheque);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure, whether in the query, a navigation read or a null .Value, ends here
                // and leaves the rows added so far in the static list.
                ErroOcorrido = exc;
                return "Erro";
            }

            // Clears the flag on the success path only; after an error it is cleared when the
            // worker completes.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }

        /// <summary>
        /// The null checks skip the events raised before the combo box or its selection exist. The
        /// baixa date and destination panels are shown only when SelectedValue is the string
        /// "BAIXADOS", and that visibility decides whether gerarRelatorioButton_Click parses the
        /// baixa dates.
        /// </summary>
        private void situacaoComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (situacaoComboBox == null || situacaoComboBox.SelectedValue == null) return;
            baixaStackPanel.Visibility = "BAIXADOS".Equals(situacaoComboBox.SelectedValue) ? Visibility.Visible : Visibility.Collapsed;
            destinoStackPanel.Visibility = baixaStackPanel.Visibility;
        }
    }
}
