/*
 * Lists reports in a window and builds the operational-account report on a BackgroundWorker,
 * showing its progress. Generating creates a second, never-shown instance of this window. Its
 * CarregaDadosRelatorio reads every operational account and fills the static Colecao list. Each
 * change to its TarefaAtual raises TarefaAtualModificada, which the worker turns into
 * ProgressChanged updates on the visible window. The worker's cancel request comes back as the
 * static OperacaoAsyncCancelada flag. Because relatorio, Colecao and that flag are static, the
 * helper instance and the visible window share them, and RunWorkerCompleted reads Colecao to feed
 * the Crystal report.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Static report chosen in the list, so the completion handler and the helper instance both
        /// see the same selection.
        /// </summary>
        public static RelatorioBase relatorio;
        
        /// <summary>
        /// Static flag set from the progress handler when cancellation is pending and polled by the
        /// loading loop to stop early; it is reset on each new generation.
        /// </summary>
        public static bool OperacaoAsyncCancelada;

        /// <summary>
        /// Static rows handed to the Crystal report; replaced with a new list on each load, and
        /// empty when the table has no accounts.
        /// </summary>
        public static List<ItemContaOperacional> Colecao;

        public List<RelatorioBase> Relatorios{ get; set; }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Hidden;
            this.Relatorios = new List<RelatorioBase>();

            // Only one report is registered, so index 0 is always this entry.
            this.Relatorios.Add(new RelatorioBase("Plano de Contas Operacionais", "Lista todas as contas operacionais, ordenadas hierarquicamente.", new RelatorioPlanoContaOperacional(), false));

            selecaoRelatorioListBox.ItemsSource = this.Relatorios;

            // Simulates a Tab key-down through MouseKeyboardLibrary; this also runs when the
            // helper instance is built for generation.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);

            selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape goes through the same cancel prompt as the exit button.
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
            // Only a running worker triggers the prompt; answering anything but SIM still closes
            // the window without cancelling.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório") == BotaoSelecao.SIM)
                    RelatorioWorker.CancelAsync();
            Close();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selecao = selecaoRelatorioListBox.SelectedIndex;

            switch (selecao)
            {
                case 0:
                    break;
            }
        }

        // <summary>
        // Permite que no modo de Seleção de Relatórios ao apertar a tecla ENTER o Foco vai para o Botão Gerar permitindo geração rápida
        // </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Moves focus on to the next control with a simulated Tab instead of letting Enter
                // reach the list.
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Blocks a second generation while this window's worker is still running.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já existe um Relatório em processamento.");
                return;
            }

            OperacaoAsyncCancelada = false;
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if(classeRelatorio == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.");
                return;
            }
            

            progressoStackPanel.Visibility = Visibility.Visible;
            
            // Helper instance used only as a data loader and event source; it is never shown and
            // is closed when the worker completes.
            var geradorRelatorio = new RelatorioWindowAsync();

            RelatorioWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            RelatorioWorker.DoWork += (o, args) =>
            {
                // Subscribed on the worker thread, so this handler runs on that thread each time
                // the helper sets TarefaAtual.
                geradorRelatorio.TarefaAtualModificada += (s, a) =>
                {
                    // ReportProgress passes the percentage and the text to ProgressChanged, which
                    // updates the labels on the UI thread.
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);

                    if (RelatorioWorker.CancellationPending)
                    {
                        // Marking the result as cancelled makes args.Cancelled true, so the
                        // completion handler returns before touching Colecao.
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };

                object retorno = geradorRelatorio.CarregaDadosRelatorio();

                // Compares identity with the "Sucesso" literal returned by CarregaDadosRelatorio;
                // any other return value is treated as an error.
                if (ReferenceEquals(retorno, "Sucesso"))
                    args.Result = true;
                else
                {
                    // ErroOcorrido takes precedence when set; otherwise the caught exception
                    // becomes the result.
                    args.Result = geradorRelatorio.ErroOcorrido ?? retorno;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // parse status atual
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];

                // parse tempo decorrido
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];

                // percentual progresso
                progressoLabel.Content = $"{args.ProgressPercentage}%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // Runs on the UI thread, where the helper window was created, so it can be closed
                // here.
                geradorRelatorio.Close();
                //Cancelado
                if (args.Cancelled)
                {
                    return;
                }

                //Erro inesperado
                if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception) args.Result);
                }

                //Processo Bem Sucedido
                else if (args.Result is bool)
                {
                    // An empty table leaves Colecao empty, so no report is opened.
                    if(!Colecao.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.");
                        return;
                    }

                    // Binds the in-memory rows to the Crystal report document.
                    classeRelatorio.SetDataSource(Colecao);

                    relatorio.Parametros.Clear();
                    // Marks the report as using the data source set just above.
                    relatorio.FonteDeDadosLocal = true;
                    new Report(relatorio, true);

                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                //Erro tratado
                else if (args.Result is string)
                {
                    MessageBox.Show(args.Result.ToString());
                }
                //Warning inesperado
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                }
            };

            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.3;
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            // Every assignment, including the += at the end of each loop pass, raises the event
            // once, so each account produces two progress reports.
            set { tarefaAtual = value; TarefaAtualModificada?.Invoke (this, EventArgs.Empty); }
        }
        private string tarefaAtual;

        public event EventHandler TarefaAtualModificada;

        public int PercentualProgresso;
        
        private object CarregaDadosRelatorio()
        {
            DateTime tempoInicio;
            try
            {
                tempoInicio = DateTime.Now;
                
                this.TarefaAtual = "Selecionando as contas...|";
                using (TitaniumEntidades TrmBancoDados = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    // Command timeout of 780 seconds applies to the count and the list query.
                    TrmBancoDados.CommandTimeout = 780;

                    short cont = 0;
                    int qtdTotal = TrmBancoDados.cash_conta_operacional.Count();
                    
                    Colecao = new List<ItemContaOperacional>();

                    // ToList loads every account, ordered by extended code, before the loop
                    // starts, so rows come out in hierarchical order.
                    foreach (cash_conta_operacional curItem in TrmBancoDados.cash_conta_operacional.OrderBy(p => p.nume_codigo_extendido).ToList())
                    {
                        // caso o usuario tenha clicado em cancelar no processamento asycrono, sai do loop
                        if(OperacaoAsyncCancelada)
                        {
                            break;
                        }

                        this.TarefaAtual = "Processando o Relatório...  " + curItem.codi_conta_operacional + '|';

                        // Computed before cont is incremented: with 10 accounts the first reports
                        // 0% and the last 90%; an empty table never enters the loop, so qtdTotal
                        // is never a zero divisor.
                        this.PercentualProgresso = (int)Math.Round(cont / (double)qtdTotal * 100, 0);
                        var tempoProcessado = Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(tempoInicio, DateTime.Now);
                        this.TarefaAtual += tempoProcessado + "  " + $"Processando {cont} de {qtdTotal} contas";

                        cont++;

                        // The natureza converter gets only the natureza field; the other
                        // converters get the whole entity, with null target type, parameter and
                        // culture.
                        Colecao.Add(new ItemContaOperacional
                        {
                            codigoConta = curItem.codi_conta_operacional,
                            codigoExtendido = new ConversorCodigoExtendidoContaOperacional().Convert(curItem, null, null,null).ToString(),
                            tituloConta = new ConversorTabulacaoNomeContaOperacional().Convert(curItem, null, null, null).ToString(),
                            tipoNatureza = new ConversorNaturezaContaOperacionalNome().Convert(curItem.tipo_natureza_conta, null, null,null).ToString(),
                            tipoFixaVariavel = new ConversorFixaVariavelContaOperacional().Convert(curItem, null, null,null).ToString(),
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are returned rather than thrown so the worker can pass them through
                // args.Result.
                return ex;
            }
            
            this.GeracaoRptEmAndamento = false;
        
            return "Sucesso";
        }

        public bool GeracaoRptEmAndamento = false;

        public BackgroundWorker RelatorioWorker = null;

        public Exception ErroOcorrido = null;

        private void selecaoRelatorioListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            gerarRelatorioButton_Click(null, null);
        }
    }

    /// <summary>
    /// Flat row type whose properties are the fields the Crystal report reads from Colecao.
    /// </summary>
    public class ItemContaOperacional
    {
        public int codigoConta { get; set; }
        public string tituloConta { get; set; }
        public string codigoExtendido { get; set; }
        public string tipoNatureza { get; set; }
        public string tipoFixaVariavel { get; set; }
    }
}
