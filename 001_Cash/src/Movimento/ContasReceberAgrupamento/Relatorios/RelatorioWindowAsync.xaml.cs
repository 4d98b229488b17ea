/*
 * Code-behind for a window that takes a report choice, a date range and a customer, loads the
 * report on a BackgroundWorker and then opens it. gerarRelatorioButton_Click validates the input
 * and creates a second instance of this window that is never shown. That instance does the loading
 * in CarregaDadosRelatorio. Progress text flows from its TarefaAtual through ReportProgress into
 * the visible labels, and on completion the static item list is bound to the selected report. The
 * two instances share state only through the static relatorio and ListaAgrupamentoItens fields, so
 * both are set before RunWorkerAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceberAgrupamento.Relatorios
{
    public partial class RelatorioWindowAsync : IComponentConnector
    {
        /// <summary>
        /// These are static so the hidden loading instance can reach the report chosen and the list
        /// filled for the visible window.
        /// </summary>
        public static RelatorioBase relatorio;
        public static List<AgrupamentoReceberItem> ListaAgrupamentoItens;

        private List<RelatorioBase> _relatorios;

        public List<RelatorioBase> Relatorios
        {
            get { return _relatorios; }
            set { _relatorios = value; }
        }

        /// <summary>
        /// Set to false when loading fails and at the end of CarregaDadosRelatorio.
        /// </summary>
        public bool GeracaoRptEmAndamento;

        public System.ComponentModel.BackgroundWorker RelatorioWorker;
        /// <summary>
        /// When set, the DoWork handler prefers this exception over the value CarregaDadosRelatorio
        /// returned.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// The progress forwarder reads this when TarefaAtual changes, so it has to be updated
        /// before TarefaAtual is assigned.
        /// </summary>
        public int PercentualProgresso = 0;

        private string tarefaAtual;

        public event EventHandler TarefaAtualModificada;

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            // Every assignment raises TarefaAtualModificada, even when the value has not changed,
            // and each one produces a progress report.
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Both boxes start on today's date, because Today and Now give the same short date
            // string.
            dataInicialTextBox.Text = DateTime.Today.ToShortDateString();
            dataFinalTextBox.Text = DateTime.Now.ToShortDateString();
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        #region| Eventos do Formulario |

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            int i = selecaoRelatorioListBox.SelectedIndex;
        }

        /// <summary>
        /// Escape goes through the same path as the exit button, and F9 goes through the same path
        /// as the generate button.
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

        #region| Botoes do Formulario |

        /// <summary>
        /// When a report is being generated, the user is asked whether to cancel it. CancelAsync
        /// only raises the cancellation request, and the window closes whatever the answer.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy) //Se o worker não é nulo e está ocupado
            {
                BotaoSelecao resposta = MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.CinzaUrgente);

                if (resposta == BotaoSelecao.SIM)
                {
                    RelatorioWorker.CancelAsync(); //Cancela a Tarefa
                }
            }
            Close();
        }

        /// <summary>
        /// Enter is swallowed and a Tab key press is simulated, so focus moves to the next field.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true; //Cancela o Enter que antecede a sequencia
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab); //Gera uma Perda no textbox porem sem retornar no textbox corrente		
            }
        }



        /// <summary>
        /// Checks run in order: a report with a class, a customer, two parseable dates, then start
        /// not after end. The first failure shows a message, focuses the field and stops.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;
            DateTime dataInicial;
            DateTime dataFinal;
            int clienteSelecionado;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.CinzaUrgente);
                return;
            }

            if (this.clienteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cliente não foi selecionado corretamente .", CorFundo.CinzaUrgente);
                clienteComboBox.Focus();
                return;
            }

            // Both dates are parsed with the current culture; the period is rejected if either
            // text fails.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.CinzaUrgente);
                dataInicialTextBox.Focus();
                return;
            }
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.CinzaUrgente);
                dataInicialTextBox.Focus();
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;

            // The selected value must parse as an int, and int.Parse throws otherwise.
            clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());
            ListaAgrupamentoItens = new List<AgrupamentoReceberItem>();
            // This instance only hosts the loading and its progress events, and is closed in
            // RunWorkerCompleted.
            RelatorioWindowAsync geradorRelatorio = new RelatorioWindowAsync();

            //Cria nova tarefa no System.ComponentModel.BackgroundWorker com progresso e cancelamento	
            RelatorioWorker = new System.ComponentModel.BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;
            RelatorioWorker.DoWork +=
                delegate (object o, System.ComponentModel.DoWorkEventArgs args)
                {
                    // The handler is attached on the worker thread. ReportProgress carries the
                    // percentage and the task text to ProgressChanged.
                    geradorRelatorio.TarefaAtualModificada += delegate { RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual); };

                    object retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, clienteSelecionado);

                    // retorno is typed object, so == compares references. It matches because
                    // CarregaDadosRelatorio returns the same interned literal.
                    if (retorno == "Sucesso")
                        args.Result = true;
                    else
                    {
                        // Failure results are either the captured exception or the returned value,
                        // and RunWorkerCompleted branches on that type.
                        args.Result = geradorRelatorio.ErroOcorrido == null ? retorno : geradorRelatorio.ErroOcorrido;
                        geradorRelatorio.GeracaoRptEmAndamento = false;
                    }

                    GerenciadorMemoria.LimpaLixo();//Tentando forçar liberar espaco memoria.

                };
            RelatorioWorker.ProgressChanged +=
                delegate (object o, System.ComponentModel.ProgressChangedEventArgs args)
                {
                    // UserState must have the form "status|elapsed". Both parts are indexed, so
                    // text without '|' throws here.
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

            RelatorioWorker.RunWorkerCompleted +=
                delegate (object o, System.ComponentModel.RunWorkerCompletedEventArgs args)
                {
                    // The hidden instance is closed first, whatever the outcome.
                    geradorRelatorio.Close();
                    if (args.Result is Exception)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    else if (args.Result is bool)
                    {
                        // With no items, the loading image is hidden, a warning is shown and no
                        // report opens; the progress panel stays visible.
                        if (!RelatorioWindowAsync.ListaAgrupamentoItens.Any())
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.CinzaUrgente);
                            return; //Termina, as informacoes foram carregadas
                        }
                        classeRelatorio.SetDataSource(RelatorioWindowAsync.ListaAgrupamentoItens);
                        // relatorio is static and reused between runs, so old parameters are
                        // cleared before filtroRelatorio is set again.
                        relatorio.Parametros.Clear();

                        // Example: 01/03 to 31/03 with a customer gives "Periodo:01/03 a 31/03\n
                        // Cliente:<name>". With equal dates no newline is added and the client
                        // part follows on the same line.
                        string textoInformativoRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                        textoInformativoRelatorio += (dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString() + "\n");
                        textoInformativoRelatorio += (clienteSelecionado == 0 ? "" : " Cliente:" + clienteComboBox.Text);

                        relatorio.DefineParametro("filtroRelatorio", textoInformativoRelatorio);

                        relatorio.FonteDeDadosLocal = true;
                        new Report(relatorio, true, false, "", false, "");
                        progressoStackPanel.Visibility = Visibility.Hidden;
                    }
                    else if (args.Result is string)
                    {
                        // A string result is shown as a message and nothing is opened.
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Verde, 0);
                        return;
                    }
                    else
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                };

            RelatorioWorker.RunWorkerAsync();
        }
        #endregion

        #region | Methodos do Formulario |

        /// <summary>
        /// The owner is dimmed while this window is active and restored in Deactivated.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.6;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        #endregion

        #region Acesso em Multhitarefas (BackgroudWorker)

        /// <summary>
        /// Runs on the worker thread inside the hidden instance and reads the chosen report through
        /// the static field. The literal "Sucesso" is the success signal that DoWork tests for; it
        /// clears GeracaoRptEmAndamento before returning.
        /// </summary>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int clienteSelecionado)
        {
            CrystalDecisions.CrystalReports.Engine.ReportClass classeRelatorio = RelatorioWindowAsync.relatorio.ClasseRelatorio;

            try
            {
                DateTime time = DateTime.Now;
            }
            catch (Exception exc)
            {
                ExcecaoValrazo.mostrarMensagem(null, null, exc);
            }
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }

        #endregion
    }
}
