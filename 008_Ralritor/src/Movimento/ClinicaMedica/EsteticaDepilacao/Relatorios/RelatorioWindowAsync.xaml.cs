/*
 * Builds a window that filters attendance records by period, employee, client, product and
 * service, loads them on a BackgroundWorker and shows them in a Crystal Reports report.
 * gerarRelatorioButton_Click checks the inputs and resets the shared list and cancel flag. It then
 * creates a second instance of this window that is never shown and runs its CarregaDadosRelatorio
 * inside DoWork. Each assignment to TarefaAtual on that instance raises TarefaAtualModificada,
 * which the worker turns into ReportProgress calls and a cancellation check. The static fields
 * relatorio, ListaAtendimentosItens and OperacaoAsyncCancelada carry state between the two
 * instances. RunWorkerCompleted binds the filled list to the report, builds the filter text and
 * opens the report, while the product text box and combo box keep each other in sync through the
 * barcode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Static so that the worker's separate instance can read, inside CarregaDadosRelatorio,
        /// the report chosen on the visible window.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// Shared by both instances: the progress handler sets it when cancellation is pending, and
        /// the row loop checks it to stop early. It is reset at the start of each run.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        public static decimal QuantidadeItenSemDevolucao;
        public static bool SomenteAtacado;
        public static bool SomenteVarejo;
        public static bool UtilizaAtacadoEVarejo;
        public static decimal ValorTotal;
        public decimal valorDevolucaoVenda;
        public decimal valorMedioVenda;

        #region Lista de Itens para Impressão
        /// <summary>
        /// Static so the rows added by the worker instance are the same list that
        /// RunWorkerCompleted binds to the report. A new list is created for each run.
        /// </summary>
        public static List<AtendimentoItem> ListaAtendimentosItens;

        #endregion
        #region Controle de Progresso

        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Null until the first report is generated. The exit and generate handlers use its IsBusy
        /// state to detect a run in progress.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        public Exception ErroOcorrido;
        /// <summary>
        /// Read by the progress handler together with TarefaAtual. The row loop sets it after the
        /// first TarefaAtual assignment of each row.
        /// </summary>
        public int PercentualProgresso;
        private string tarefaAtual;

        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Every assignment, including the compound "+=", runs the setter and raises
        /// TarefaAtualModificada. The text must contain a '|' because ProgressChanged reads the
        /// part after it.
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, new EventArgs());
            }
        }

        public event EventHandler TarefaAtualModificada;
        #endregion

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Collapsed;

            this.Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Atendimentos agrupados por Funcionário", "Lista os Atendimentos por Funcionário.", new AtendimentosPorFuncionario(), false),
               
             };

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // The third argument is true when the company parameter is anything other than "S". It
            // is passed on to FuncionariosItem with the employee filter.
            funcionarioComboBox.ItemsSource =
                new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS",
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) !=
                    "S").ListaItens;
            funcionarioComboBox.SelectedIndex = 0;

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;

            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "*", "TODOS").ListaItens;
            produtoComboBox.SelectedIndex = 0;
            produtoComboBox.SelectedValue = 0;

            // This combo lists only products flagged as laser or aesthetic sessions. Its selected
            // value becomes servicoSelecionado.
            animalComboBox.ItemsSource = new ProdutoItem(p => p.stat_sessao_laser == true || p.stat_sessao_estetica == true, "TODOS").ListaItens;
            animalComboBox.SelectedIndex = 0;

            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Resets the filter panels to their defaults and then shows the product panel for the one
        /// registered report at index 0.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // padrão
            naoFiltrosLabel.Visibility = Visibility.Hidden;
            resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
            produtoStackPanel.Visibility = Visibility.Collapsed;


            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    produtoStackPanel.Visibility = Visibility.Visible;
                    break;
             }
        }

        /// <summary>
        /// Escape and F9 are routed to the same handlers as the buttons, with null sender and args.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }

            // F9 - Imprimir
            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// When a run is in progress, confirming with the first button only requests cancellation.
        /// The window closes whether or not the user confirms.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, Deseja Cancelar a geração do Relatório",
                        CorFundo.Vermelha) == BotaoSelecao.Botao1)
                {
                    RelatorioWorker.CancelAsync();
                }
            }

            this.Close();
        }

        /// <summary>
        /// Turns Enter into a simulated Tab key press, so focus moves on from the list instead of
        /// the list handling Enter itself.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// The worker is started only if every check passes. Invalid input shows a message, focuses
        /// the offending control and returns without starting it.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já existe um Relatório em processamento.", CorFundo.Vermelha, 0);
                return;
            }

            OperacaoAsyncCancelada = false;
            // Stored in the static field because the worker instance reads it from there.
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.", CorFundo.Vermelha, 0);
                return;
            }

            if (produtoComboBox.SelectedIndex < 0)
            {
                produtoComboBox.SelectedIndex = 0;
                produtoComboBox.SelectedValue = 0;
            }

            if (funcionarioComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Funcionário não foi selecionada corretamente .", CorFundo.Vermelha, 0);
                funcionarioComboBox.Focus();
                return;
            }

            if (animalComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O Servico não foi selecionada corretamente .", CorFundo.Vermelha, 0);
                animalComboBox.Focus();
                return;
            }
            if (clienteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Cliente não foi selecionado corretamente .", CorFundo.Vermelha, 0);
                clienteComboBox.Focus();
                return;
            }
   
            // Both dates must parse. The inclusive range check follows, so equal start and end
            // dates cover a single day.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Período inválido", CorFundo.Vermelha, 0);
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final", CorFundo.Vermelha, 0);
                dataInicialTextBox.Focus();
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;

            var servicoSelecionado = int.Parse(animalComboBox.SelectedValue.ToString());
            var produtoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString());
            var clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());
            var vendedorSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
  
            ListaAtendimentosItens = new List<AtendimentoItem>();

            // A separate, hidden instance does the data loading, so its TarefaAtual events come
            // from the worker thread and never update this window's controls directly.
            var geradorRelatorio = new RelatorioWindowAsync();
            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            RelatorioWorker.DoWork += (o, args) =>
                {
                    // The handler runs on the worker thread each time the generator changes
                    // TarefaAtual. Cancellation is therefore noticed only when the row loop
                    // updates the text.
                    geradorRelatorio.TarefaAtualModificada += (o, e) =>
                    {
                        RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);

                        if (RelatorioWorker.CancellationPending)
                        {
                            // Setting Cancel makes RunWorkerCompleted see Cancelled. The static
                            // flag makes the row loop break on its next iteration.
                            args.Cancel = true;
                            OperacaoAsyncCancelada = true;
                        }
                    };

                    var resultado = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, clienteSelecionado, vendedorSelecionado, produtoSelecionado, servicoSelecionado);
                    // This compares references, not contents. It matches because identical string
                    // literals in one assembly are interned, so the "Sucesso" returned by
                    // CarregaDadosRelatorio is the same object.
                    if (resultado == (object)"Sucesso")
                        args.Result = true;
                    else
                    {
                        // Passes the generator's ErroOcorrido if it is set, otherwise the
                        // exception CarregaDadosRelatorio returned.
                        args.Result = geradorRelatorio.ErroOcorrido ?? resultado;
                        geradorRelatorio.GeracaoRptEmAndamento = false;
                    }
                };

            // Runs on the UI thread. The UserState text before '|' is the status and the text
            // after it is the elapsed time, e.g. "Filtrando...|" gives an empty time.
            RelatorioWorker.ProgressChanged += (o, args) =>
                {
                    statusAtualLabel.Content = (args.UserState.ToString()).Split('|')[0];
                    tempoDecorridoLabel.Content = (args.UserState.ToString()).Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
                {
                    // Returning here also avoids reading Result, which throws on a cancelled run.
                    if (args.Cancelled)
                        return;

                    if (args.Result is Exception result)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.",
                            null, result);
                    else if (args.Result is bool)
                    {
                        // An empty list means nothing matched the filters. The user is told, and
                        // no report is opened.
                        var consulta = ListaAtendimentosItens.Any();

                        if (consulta != true)
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelha, 0);
                            return;
                        }

                        // Atribui a Fonte de Dados do Relatório
                        classeRelatorio.SetDataSource(ListaAtendimentosItens);

                        // Envia os parâmetros para o Relatório
                        relatorio.Parametros.Clear();
                        string filtroRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                        filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString() + "\n";
                        filtroRelatorio += vendedorSelecionado == 0 ? "" : "  Vendedor:" + funcionarioComboBox.Text;
                        filtroRelatorio += clienteSelecionado == 0 ? "" : " Cliente:" + clienteComboBox.Text;
                        if (produtoSelecionado != 0)
                            filtroRelatorio += "\nProduto:" + produtoTextBox.Text + "-" + produtoComboBox.Text;

                        relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
                        // Passes the radio button's nullable check state directly as the detail
                        // flag.
                        relatorio.DefineParametro("ImprimirDetalhado", detalhadoRadioButton.IsChecked);

                        relatorio.FonteDeDadosLocal = true;

                        // Exibe o Relatório
                        new Report(relatorio, true);

                        progressoStackPanel.Visibility = Visibility.Collapsed;
                    }

                    else if (args.Result is string)
                    {
                        MessageBox.Show(args.Result.ToString());
                    }
                    else
                    {
                        // Any other result type is cast to Exception. A non-exception value would
                        // make this cast throw.
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    }
                }
            ;

                // Starts DoWork on a thread-pool thread and returns at once, leaving the UI
                // responsive while the progress panel updates.
                RelatorioWorker.RunWorkerAsync();

            
        }

        /// <summary>
        /// Dims the owner window while this one is active and focuses the start date.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.3;

            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Restores full opacity on the owner when focus leaves this window.
        /// </summary>
        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        /// <summary>
        /// Runs on the worker thread and fills the static ListaAtendimentosItens. It returns the
        /// literal "Sucesso" or the caught exception, and the DoWork lambda inspects that object. A
        /// report class other than AtendimentosPorFuncionario leaves the list empty but still
        /// succeeds.
        /// </summary>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int clienteSelecionado, int vendedorSelecionado, int produtoSelecionado, int servicoSelecionado)
        {
            var classeRelatorio = relatorio.ClasseRelatorio;
            try
            {

                var inicioProcessamento = DateTime.Now;

                TarefaAtual = "Filtrando os Lançamentos de Vendas...|";

                // The context is disposed when the block ends. The per-row employee and product
                // lookups below must stay inside it.
                using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    contexto.CommandTimeout = 380;

                    var atendimentoLancamentos = new List<ralritor_estetica_depilacao>();
                    decimal qtdeLancamentos;
                    decimal loopCounter;

                    #region Relatório Atendimento por funcionario
                    if (classeRelatorio is AtendimentosPorFuncionario)
                    {
                        // A filter of 0 disables its condition. Service and product both compare
                        // with codi_produto, so when both are set they must be the same product
                        // for any row to match. The date bounds are inclusive.
                        atendimentoLancamentos = contexto.ralritor_estetica_depilacao.Where(p => p.data_atendimento >= dataInicial
                                                                                       && p.data_atendimento <= dataFinal
                                                                                       && (servicoSelecionado == 0 || servicoSelecionado == p.codi_produto)
                                                                                       && (clienteSelecionado == 0 || clienteSelecionado == p.codi_relacionamento)
                                                                                       && (produtoSelecionado == 0 || produtoSelecionado == p.codi_produto)
                                                                                       && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                                                       && (vendedorSelecionado == 0 || vendedorSelecionado == p.codi_funcionario)
                                                                                      ).AsNoTracking().ToList();

                        // Atualiza os atributos de Controle do Progresso
                        qtdeLancamentos = atendimentoLancamentos.Count;
                        // Starts at 1 so the last row reports 100%. An empty result never enters
                        // the loop, so the division by zero count is never reached.
                        loopCounter = 1;

                        //  Loop do While da Query do Relatório
                        foreach (var itemAtendimento in atendimentoLancamentos)
                        {
                            // Checked before processing each row. The flag is set by the progress
                            // handler, which runs during the previous row's TarefaAtual
                            // assignments.
                            if (OperacaoAsyncCancelada == true)
                                break;

                            // --- Informações de Controle ---
                            TarefaAtual = "Processando Relatório de Vendas...  " + loopCounter + "|";
                            // Decimal division avoids integer truncation. Math.Round uses banker's
                            // rounding: 1 of 8 rows gives 12.5, rounded to 12, and 3 of 4 gives
                            // 75.
                            PercentualProgresso = Convert.ToInt32(Math.Round(loopCounter / qtdeLancamentos * 100, 0));
                            var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicioProcessamento, DateTime.Now);
                            // The compound assignment raises the event a second time for the same
                            // row, now with the updated percentage and the time text after the
                            // '|'.
                            TarefaAtual += tempoDecorrido + "  Processando " + loopCounter + " de " + qtdeLancamentos + " lançamentos";
                            // Incremented before the product check, so rows skipped below still
                            // count toward progress.
                            loopCounter++;

                            // Repeats the query's product condition on the loaded rows.
                            if (produtoSelecionado != 0 && itemAtendimento.codi_produto != produtoSelecionado)
                                continue;

                            // Cria um novo Registro para o Relatório
                            var item = new AtendimentoItem
                            {
                                codigoAtendimento = itemAtendimento.codi_produto ?? 0,
                                dataAtendimento = (DateTime)itemAtendimento.data_atendimento,
                                horaAtendimento = itemAtendimento.hora_atendimento.ToString()

                            };
                            // Each row issues its own database lookup for the employee name. A
                            // missing employee shows "???".
                            var funcionario = contexto.geral_funcionario.FirstOrDefault(p =>
                               p.codi_funcionario == itemAtendimento.codi_funcionario);
                            item.nomeFuncionario = funcionario?.nome_funcionario ?? "???";
                            item.qtdeCreditoProduto = itemAtendimento.qtde_credito_produto;
                            item.qtdeProdutoUsado = itemAtendimento.qtde_produto_usado;

                            item.codigoProduto = itemAtendimento.codi_produto ?? 0;
                            // Same per-row lookup for the product name, with "???" when the code
                            // has no matching product.
                            var produto = contexto.ralritor_produto.FirstOrDefault(p =>
                                p.codi_produto == itemAtendimento.codi_produto);
                            item.nomeProduto = produto?.nome_produto ?? "???";

                            item.codiVenda = itemAtendimento.codi_venda ?? 0;

                            // Insere a linha na QueryTable
                            ListaAtendimentosItens.Add(item);
                        }
                    }
                    #endregion

                }


            }
            catch (Exception erro)
            {
                // The exception is returned rather than thrown. DoWork then passes it as Result,
                // and RunWorkerCompleted shows it.
                return erro;
            }

            // Reached only when no exception occurs, including when the loop stopped early through
            // cancellation.
            GeracaoRptEmAndamento = false;

            return "Sucesso";
        }

        /// <summary>
        /// Only alerts. Focus is allowed to leave even when the code is not found.
        /// </summary>
        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!ValidarProduto())
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Código de Produto não localizado ou Inativo.", CorFundo.Vermelha, 0);
            }
        }

        private bool ValidarProduto()
        {
            ralritor_produto produtoModel;

            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.SelectedIndex = 0;
                return true;
            }

            long codigoBarras = 0;

            // An unparsable value leaves codigoBarras at 0, so the first lookup searches for
            // barcode 0.
            long.TryParse(produtoTextBox.Text, out codigoBarras);

            produtoModel = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);

            if (produtoModel == null)
            {
                double codiBarrasSemZero = 0;
                double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

                // Text that is neither a known long barcode nor a non-zero number is treated as no
                // product filter.
                if (codiBarrasSemZero == 0)
                {
                    produtoComboBox.SelectedIndex = 0;
                    return true;
                }

                // Rewrites the box in numeric form, which drops leading zeros, e.g. "000123"
                // becomes "123".
                produtoTextBox.Text = codiBarrasSemZero.ToString();

                // Keeps at most 13 characters of the numeric text.
                if (produtoTextBox.Text.Length > 13)
                    produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

                var produto = produtoTextBox.Text.Trim();


                // A new context is created for the second lookup, which compares the barcode
                // column with the double value.
                produtoModel = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto
                        .FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);

                if (produtoModel == null)
                    return false;
            }

            // Sets only the combo's display text, the same text later used in the report's filter
            // line.
            produtoComboBox.Text = produtoModel.nome_produto;
            return true;
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes its choice into produtoComboBox.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var telaProduto = new ListaProduto
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }

            };

            // A static setting on ListaProduto, assigned before the popup is shown.
            ListaProduto.TipoProdutoMercadoria = "*";

            new Popup(telaProduto, GetWindow(this)).ShowDialog();

            // Read after the dialog closes, so it holds whatever the popup selected.
            var codigoSelecionado = produtoComboBox.SelectedValue;
            // Rebuilt so that products added or changed in the popup appear, and then the captured
            // selection is restored.
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "*", "TODOS").ListaItens;
            produtoComboBox.SelectedValue = codigoSelecionado;


        }

        private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var codigoProduto = 0;

            // Guards against the event firing before the combo field is assigned or while nothing
            // is selected.
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null)
                return;

            int.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);

            if (codigoProduto > 0)
            {
                // First throws when no product has this code. The code comes from the combo's own
                // list.
                var produto = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.First(p => p.codi_produto == codigoProduto);
                produtoTextBox.Text = produto.codi_barras.ToString();
            }
        }
    }
}
