/*
 * Runs a report dialog for equipment service orders. The user picks a report, a period, a client
 * and a delivery status. Pressing the generate button or F9 validates these and starts a
 * BackgroundWorker. The worker calls CarregaDadosRelatorio on a second, hidden instance of the
 * window, which queries the database, fills the static item list and reports progress through the
 * TarefaAtual property and its change event. When the worker finishes, the completion handler on
 * the UI thread binds that static list to the selected Crystal Reports class, sets the filter
 * parameter and hands the report to Report.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using System.Windows.Controls;
using System.Data.Entity;
using static Titanium.Login;

#endregion

namespace Ralritor.Movimento.OrdemServicoEquipamento.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Filled on the worker thread by CarregaDadosRelatorio and read by the completion handler.
        /// It is static so that the hidden generator instance and the visible window see the same
        /// list. Each load replaces it with a new list.
        /// </summary>
        public static List<OrdemServicoEquipamentoItem> ListaOrdemServicoEquipamentoItens;
        /// <summary>
        /// Set from the list box before the worker starts. It is static because
        /// CarregaDadosRelatorio runs on another instance and reads the report class from here.
        /// </summary>
        public static RelatorioBase relatorio;

        public List<RelatorioBase> Relatorios { get; set; }

        public bool GeracaoRptEmAndamento = false;
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Set only in the catch of CarregaDadosRelatorio; DoWork prefers it over the returned
        /// value when building the failure result.
        /// </summary>
        public Exception ErroOcorrido = null;
        /// <summary>
        /// Read by the progress subscription whenever TarefaAtual changes, so it must be updated
        /// before the TarefaAtual assignment that should carry it.
        /// </summary>
        public int PercentualProgresso;

        private string tarefaAtual;
        public event EventHandler TarefaAtualModificada;

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                // Every assignment, including the += appends in the load loop, raises the event;
                // in the generator instance that becomes a ReportProgress call.
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        public RelatorioWindowAsync()
        {
            InitializeComponent();

            // Stays hidden until a generation is started.
            progressoStackPanel.Visibility = Visibility.Hidden;


            // Holds a single entry, so index 0 is the only report the list box can select.
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Lista Ordens de Serviços de Equipamentos", "Lista as O.S. do Período selecionado", new RelatorioListaOrdemServicoEquipamento(), false)
            };

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Both dates default to today, giving a one-day period.
            dataInicialTextBox.Text = DateTime.Today.ToShortDateString();
            dataFinalTextBox.Text = DateTime.Now.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedValue = SelecaoFiltroOrdemServicoEquipamento.ClienteAtual;
            situacaoEntregaComboBox.SelectedValue = SelecaoFiltroOrdemServicoEquipamento.SituacaoAtual;

            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender,
            System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Hides the label for every selection; the switch cases add nothing further.
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the exit handler, so a running generation still gets the cancel
            // question; both handlers ignore the null sender and args passed here.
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
            // Cancellation is only requested when the user answers Sim; the window closes in every
            // case, whatever the answer.
            if ((RelatorioWorker != null) && RelatorioWorker.IsBusy)
                if (MensagemAlerta.Pergunta(
                        UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório",
                        CorFundo.Vermelho) == BotaoSelecao.Sim)
                    RelatorioWorker.CancelAsync();

            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list box is turned into a simulated Tab key so focus moves to the next
            // field.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Prevents a second worker while one is still running.
            if ((RelatorioWorker != null) && RelatorioWorker.IsBusy)
                return;

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            if (clienteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cliente não foi selecionado corretamente .", CorFundo.Vermelho);
                clienteComboBox.Focus();
                return;
            }

            if (situacaoEntregaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Situação não foi selecionada corretamente .", CorFundo.Vermelho);
                situacaoEntregaComboBox.Focus();
                return;
            }

            DateTime dataInicial;
            DateTime dataFinal;

            // Both dates must parse in the current culture, the same format ToShortDateString
            // filled them with.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;

            // The selected value is parsed as the client code; 0 means no client filter in the
            // query.
            int clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());

            string situacaoSelecionada = situacaoEntregaComboBox.SelectedValue.ToString();

            // A separate instance does the loading so its progress event can be hooked for this
            // run alone; it is not shown and shares data with this window only through the static
            // fields.
            RelatorioWindowAsync geradorRelatorio = new RelatorioWindowAsync();

            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;
            RelatorioWorker.DoWork += (o, args) =>
            {
                geradorRelatorio.TarefaAtualModificada += (o, args) =>
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                object resultWorker = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, clienteSelecionado, situacaoSelecionada);
                // This compares object references. It matches because CarregaDadosRelatorio
                // returns the same interned literal, so any other value is treated as a failure.
                if (resultWorker == "Sucesso")
                    args.Result = true;
                else
                {
                    // The stored exception wins; otherwise whatever CarregaDadosRelatorio returned
                    // becomes the result.
                    args.Result = geradorRelatorio.ErroOcorrido != null ? geradorRelatorio.ErroOcorrido : resultWorker;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // UserState has the form "status|elapsed text". For example, "Processando
                // Relatório de O.S. ...  42|<elapsed>  Processando 2 de 5 lançamentos" puts the
                // order number in the status label and the rest in the time label. The first
                // assignment of each record ends with '|', so part 1 is then empty.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                if (args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Result as Exception, false);
                else if (args.Result is bool)
                {
                    // The list is empty when no rows matched or when the selected class is not the
                    // one CarregaDadosRelatorio handles.
                    if (!ListaOrdemServicoEquipamentoItens.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
                        return;
                    }

                    classeRelatorio.SetDataSource(ListaOrdemServicoEquipamentoItens);

                    // The static report is reused across runs, so earlier parameters are cleared
                    // before this one is defined.
                    relatorio.Parametros.Clear();
                    string filtroRelatorio;
                    // For 01/03 to 31/03, a situation and client code 5, this builds
                    // "Periodo:01/03 a 31/03- Situação da Entrega:<situation>\n\n
                    // Cliente:<client>". Equal dates drop the " a ..." part, and client 0 drops
                    // both the extra line break and the client part.
                    filtroRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                    filtroRelatorio += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();
                    filtroRelatorio += "- Situação da Entrega:" + situacaoEntregaComboBox.Text + "\n";
                    filtroRelatorio += clienteSelecionado > 0 ? "\n" : "";
                    filtroRelatorio += clienteSelecionado == 0 ? "" : " Cliente:" + clienteComboBox.Text;

                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
                    relatorio.FonteDeDadosLocal = true;

                    new Report(relatorio, true);
                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result.ToString());
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Result as Exception, false);
                }

                // Runs after every outcome except the early return for an empty list.
                GerenciadorMemoria.LimpaLixo();
            };

            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Dims the owner while this window is active; the Deactivated handler restores full
            // opacity.
            if (Owner != null) Owner.Opacity = 0.30;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int clienteSelecionado, string situacaoSelecionada)
        {
            // Reads the static report chosen by the window that started the worker, not a field of
            // this instance.
            ReportClass classeRelatorio = relatorio.ClasseRelatorio;

            try
            {
                DateTime inicioTempoExecucao = DateTime.Now;

                using (RalritorEntidades db = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                {

                    // Both date bounds are inclusive. Situation "T" and client 0 disable their
                    // filters. Rows are always restricted to the logged-in company, and rows are
                    // read without change tracking. A null order date fails both comparisons, so
                    // those rows are excluded.
                    List<ralritor_o_s_equipamento> listaRalritorOsEquipamento = db.ralritor_o_s_equipamento.AsNoTracking().Where(p=>
                        p.data_ordem_servico >= dataInicial && p.data_ordem_servico <= dataFinal &&
                        (situacaoSelecionada == "T" || (situacaoSelecionada == p.situ_entrega)) &&
                        (clienteSelecionado == 0 || (clienteSelecionado == p.codi_relacionamento_cliente)) &&
                        (p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)).ToList();

                    // Decimals keep the progress division from truncating; the loop only runs when
                    // the count is above zero, so it never divides by zero.
                    decimal registroAtual = 1;
                    decimal listaCount = listaRalritorOsEquipamento.Count;
                    string tempoExecucao;

                    ListaOrdemServicoEquipamentoItens = new List<OrdemServicoEquipamentoItem>();

                    // Only this report class is filled; for any other class the list stays empty
                    // and the result is still "Sucesso".
                    if (classeRelatorio is RelatorioListaOrdemServicoEquipamento)
                        foreach (ralritor_o_s_equipamento itemBanco in listaRalritorOsEquipamento)
                        {
                            // This assignment and the += below each raise a progress event, so
                            // each record reports twice. The first event still carries the
                            // previous record's percentage.
                            TarefaAtual = "Processando Relatório de O.S. ...  " + itemBanco.codi_o_s_equipamento + '|';
                            // With 3 rows, records 1, 2 and 3 give 33, 67 (66.67 rounded) and 100.
                            PercentualProgresso = (int)Math.Round((registroAtual / listaCount) * 100, 0);

                            tempoExecucao = GerenciadorTempo.TempoDecorridoHhMmSs(inicioTempoExecucao, DateTime.Now);
                            TarefaAtual +=
                                tempoExecucao +
                                "  Processando " + registroAtual + " de " + listaCount + " lançamentos";
                            registroAtual++;


                            OrdemServicoEquipamentoItem newItemRelatorio = new OrdemServicoEquipamentoItem(itemBanco);

                            newItemRelatorio.numeroOrdemServico = itemBanco.codi_o_s_equipamento.ToString();
                            // Value is present because the date filter excludes null dates.
                            newItemRelatorio.dataHoraOrdemServico = itemBanco.data_ordem_servico.Value.ToShortDateString() + " " + itemBanco.hora_ordem_servico;
                            // "A" maps to "A Entregar"; any other code, including null, shows as
                            // "ENTREGUE".
                            newItemRelatorio.situacaoEntrega = itemBanco.situ_entrega == "A" ? "A Entregar" : "ENTREGUE";
                            newItemRelatorio.situacaoOrdemServico = new ConversorStatusOs().Convert(itemBanco.situ_ordem_servico,
                                null,
                                null,
                                null).ToString();

                            // With neither a consumer name nor a relationship, the name is "NÃO
                            // IDENTIFICADO". With only a relationship, the name is left as the
                            // item constructor set it. A consumer name replaces it otherwise.
                            if (itemBanco.nome_consumidor == null && itemBanco.geral_relacionamento == null)
                                newItemRelatorio.nomeCliente = "NÃO IDENTIFICADO";
                            if (itemBanco.nome_consumidor != null)
                                newItemRelatorio.nomeCliente = itemBanco.nome_consumidor;
                            // With both present, the company name is appended in parentheses
                            // unless it already contains the consumer name; for consumer "X" and
                            // company "X LTDA" nothing is added.
                            if (itemBanco.nome_consumidor != null && itemBanco.geral_relacionamento != null)
                                newItemRelatorio.nomeCliente += !itemBanco.geral_relacionamento.nome_razao_social.Contains(itemBanco.nome_consumidor)
                                ? " (" + itemBanco.geral_relacionamento.nome_razao_social + ") "
                                : "";
                            // A missing total becomes 0.
                            newItemRelatorio.valoTotal = itemBanco.valo_total ?? 0;
                            newItemRelatorio.nomeAtendente = itemBanco.nome_atendente;
                            ListaOrdemServicoEquipamentoItens.Add(newItemRelatorio);
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is stored and also returned, so DoWork receives it either way.
                ErroOcorrido = ex;
                GeracaoRptEmAndamento = false;
                return ex;
            }

            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }
    }
}
