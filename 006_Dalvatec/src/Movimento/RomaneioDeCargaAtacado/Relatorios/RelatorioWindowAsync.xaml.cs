using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios
{
	public partial class RelatorioWindowAsync : Window
	{
        // Classe ReportClass do Crystal Reports atualmente selecionada para visualização
        public static RelatorioBase relatorio;
        /// <summary>
        /// These statics are shared by every window instance. The background generator instance
        /// fills the lists, and the completion handler on the visible instance reads them.
        /// </summary>
        public static bool OperacaoAsyncCancelada = false;
        public static List<EspelhoRomaneioDeCarga> ListaRomaneioDeCarga;
        public static List<EspelhoRomaneioDeCargaItem> ListaRomaneioDeCargaItem;

        /// <summary>
        /// Lista com os relatórios existentes
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Tarefa que está sendo realizada pela thread de processamento dos romaneios de carga
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Raised on every assignment with null sender and args. The worker relies on this
                // to push progress and to check for cancellation.
                TarefaAtualModificada(null, null); // Notifica que a tarefa atual foi modificada
            }
        }

        /// <summary>
        /// Informa se a geração do relatório está em execução
        /// </summary>
        public bool GeracaoRptEmAndamento;

        /// <summary>
        /// BackGroundWorked responsável por processar as informações em Background
        /// </summary>
        public BackgroundWorker RelatorioWorker;

        /// <summary>
        /// Exception resultante da geração do relatório
        /// </summary>
        public Exception ErroOcorrido;

        /// <summary>
        /// Evento gerado quando a tarefa atual da thread de processamento dos romaneios é modificada
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Percentual de progresso da tarefa da thread para processamento dos romaneios
        /// </summary>
        public int PercentualProgresso;
        
        /// <summary>
        /// Tarefa que está sendo realizada pela thread de processamento dos romaneios de carga
        /// </summary>
        private string tarefaAtual;

        public RelatorioWindowAsync()
		{
			InitializeComponent();

            // Ajustes para o settar o stacpanel de progresso para exibir posteriormente
		    this.progressoStackPanel.Visibility = Visibility.Collapsed;

            // Carrega Dados para os filtros
            this.Relatorios = new List<RelatorioBase>();
            this.Relatorios.Add(new RelatorioBase(
                "Relatório de Romaneios Emitidos",
                "Lista os Romaneios de Carga p/ Atacado.",
                new RelatorioRomaneioDeCargaAtacado()));
            this.selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            this.selecaoRelatorioListBox.SelectedIndex = 0;
            this.dataInicialTextBox.Text = SelecaoFiltroRomaneioDeCargaAtacado.DataInicialAtual.ToShortDateString();
            this.dataFinalTextBox.Text = SelecaoFiltroRomaneioDeCargaAtacado.DataFinalAtual.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
		    clienteComboBox.SelectedIndex = 0;

            selecaoRelatorioListBox.Focus();
        }

		private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				// Escape routes through the same path as the exit button, so a running report
				// still asks before cancelling.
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
		    if (RelatorioWorker != null && RelatorioWorker.IsBusy &&
                MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Vermelho,
                    BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                // This only requests cancellation. The worker notices it at the next progress
                // update, and the window closes without waiting.
                RelatorioWorker.CancelAsync();
            }

            this.Close();
		}

		private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Return)
			{
				return;
			}

			e.Handled = true;
			// Enter is turned into a simulated Tab so focus moves on to the next field.
			MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
		}

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Verifica se existe um Background Worker do Relatório e se já está ocorrendo algum processo
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.", CorFundo.Vermelho, 0);
                return;
            }

            OperacaoAsyncCancelada = false;

            // Verifica se foi selecionado algum relatório, se sim exibe
            relatorio = this.selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // The check covers a missing selection and a selected entry that
            // has no report class.
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho, 0);
                return;
            }

            var relacionamentoSelecionado = (short)0;
            // If parsing fails, the value stays 0, which is the same as "all clients" in the query
            // filter.
            short.TryParse(clienteComboBox.SelectedValue.ToString(), out relacionamentoSelecionado);

            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(this.dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(this.dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho, 0);
                this.dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and give a single-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho, 0);
                this.dataInicialTextBox.Focus();
                return;
            }

            // Mostra o painel de progresso
            progressoStackPanel.Visibility = Visibility.Visible;

            // Limpa os valores atuais
            ListaRomaneioDeCarga = new List<EspelhoRomaneioDeCarga>();
            // The lists are replaced before each run, so data from an earlier report is never
            // reused.
            ListaRomaneioDeCargaItem = new List<EspelhoRomaneioDeCargaItem>();

            // Variáveis necessárias para o BackGroundWorker
            var geradorRelatorio = new RelatorioWindowAsync();
            // A new worker is created for each run. The IsBusy check above prevents two runs at
            // once.
            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            // Ações executadas pela Thread separada
            RelatorioWorker.DoWork += delegate (object o, DoWorkEventArgs args)
            {
                // Define como será monitorado o progresso
                geradorRelatorio.TarefaAtualModificada += delegate (object s, EventArgs ex)
                {
                    // Quando a tarefa for modificada chama o método que notifica a tela
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso,
                        geradorRelatorio.TarefaAtual);

                    // Caso a thread esteja recebendo um pedido de cancelamento entende que o usuário solicitou o cancelamento
                    if (RelatorioWorker.CancellationPending)
                    {
                        // Cancelled is reported only if this line runs. The static flag makes the
                        // load loop stop at its next record.
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };

                // Executa o carregamento dos dados do relatório
                var retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, relacionamentoSelecionado);

                // Retorna o resultado
                if (retorno == "Sucesso") args.Result = true;
                else
                {
                    // An exception or a non-"Sucesso" string becomes the result, and the
                    // completion handler shows it.
                    args.Result = geradorRelatorio.ErroOcorrido ?? retorno;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            };

            // UserState must hold "status|elapsed". The first task text ends with '|', which gives
            // an empty elapsed part.
            RelatorioWorker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                // Chama o método que mostra o progresso do processo
                this.statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                this.tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                this.progressoLabel.Content = args.ProgressPercentage + @"%";
                this.progressoProgressBar.Value = args.ProgressPercentage;
            };

            // This runs on the UI thread, so it can update the controls and open the report.
            RelatorioWorker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                geradorRelatorio.Close();
                // Não entra no if caso tenha sido um pedido de cancelamento
                if (args.Cancelled) return;

                // Verifica se retornou alguma exception
                if (args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                else if (args.Result is bool)
                {
                    // An empty result shows a message instead of opening an empty report.
                    if (!ListaRomaneioDeCarga.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho, 0);
                        return;
                    }

                    relatorio.ClasseRelatorio.SetDataSource(ListaRomaneioDeCarga);
                    relatorio.FonteDeDadosLocal = true;
                    // Parameters are cleared first so values from an earlier run do not remain.
                    relatorio.Parametros.Clear();
                    var filtroRelatorio = @"Periodo: " + dataInicial.ToShortDateString() +
                                          (dataInicial != dataFinal ? " a " + dataFinal.ToShortDateString() : "");
                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

                    // Opens the formatted report for display and printing.
                    new Report(relatorio, true,false,"",false);
                    this.progressoStackPanel.Visibility = Visibility.Collapsed;
                }
                else if (args.Result is String)
                {
                    System.Windows.MessageBox.Show(args.Result.ToString());
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                }

                GerenciadorMemoria.LimpaLixo();
            };

            // Inicia a execução da Thread
            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Dims the owner window while this one is active. Deactivated restores the owner's
            // opacity.
            if (Owner != null) Owner.Opacity = 0.3;
            this.dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Returns the string "Sucesso" on success or the caught exception. It fills the static
        /// list one manifest at a time.
        /// </summary>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, short relacionamentoSelecionado)
        {
            try
            {
                var agora = DateTime.Now;

                TarefaAtual = @"Filtrando os Romaneios de Carga...|";
                using (var entidade = new DalvatecEntidades(ConexaoStringDalvatec))
                {
                    // A long command timeout, in seconds, so queries over wide periods do not time
                    // out.
                    entidade.CommandTimeout = 380;

                    var listaPedidoVenda = (from p in entidade.dalvatec_romaneio_carga_atacado.AsNoTracking()
                        where p.codi_empresa == EmpresaRegistrada.codi_empresa &&
                              p.data_romaneio_carga_atacado >= dataInicial && p.data_romaneio_carga_atacado <= dataFinal &&
                              (relacionamentoSelecionado == 0 ||
                               p.dalvatec_pedido_venda_atacado.codi_relacionamento == relacionamentoSelecionado)
                        select p).ToList();
                    var totalFiltrado = listaPedidoVenda.Count;
                    decimal processo = 1;
                    foreach (var pedido in listaPedidoVenda)
                    {
                        // Cancellation is checked once per record, so the record in progress
                        // always finishes.
                        if (OperacaoAsyncCancelada)
                        {
                            break;
                        }
                        TarefaAtual = @"Processando Relatório de Romaneios de Carga...  " +
                                      pedido.nume_romaneio_carga_atacado + "|";
                        // The percentage is computed before the counter is incremented. Example:
                        // the 3rd of 4 records gives round(3/4*100) = 75. The list is not empty
                        // when this runs, so the division is never by zero.
                        PercentualProgresso =
                            (int)Math.Round((processo / totalFiltrado) * 100, 0);
                        var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(agora, DateTime.Now);
                        // Appending here raises the change event again, so the progress report
                        // carries the elapsed time and the count.
                        TarefaAtual += tempoDecorrido +
                                           "  Processando " + processo + @" de " + totalFiltrado + @" lançamentos";
                        processo++;

                        var listaEspelhaRomaneio = new List<EspelhoRomaneioDeCarga>
                        {
                            new EspelhoRomaneioDeCarga(entidade, pedido)
                        };

                        // Each mirror object is built with the open context, so any data it loads
                        // must come in before the using block ends.
                        ListaRomaneioDeCarga.Add(listaEspelhaRomaneio[0]);

                    }
                }

                GeracaoRptEmAndamento = false;
                return "Sucesso";
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void selecaoRelatorioListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            gerarRelatorioButton_Click(null, null);
        }
    }
}
