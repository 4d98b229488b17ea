/*
 * Generates the individual stock sheet report for pesticides and fertilizers in a window that
 * starts generation as soon as it opens. The constructor registers the single report option and
 * calls gerarRelatorioButton_Click. That method reads the dates and product code held by
 * SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante, looks up the product name and starts a
 * BackgroundWorker. The worker sorts
 * ListaFichaIndividualEstoqueDefensivoFertilizante.ListaLancamentos into the static ListaEstoque,
 * and the completion handler binds that list to the report class, sets the filter parameter and
 * opens Report. Progress travels through the static TarefaAtual property, whose setter raises
 * TarefaAtualModificada so a handler can forward it to the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Controls = System.Windows.Controls;
using Forms = System.Windows.Forms;
using Input = System.Windows.Input;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        #region Propriedades
        /// <summary>
        /// Report options shown in the list box; the constructor fills it with one entry.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        // A propriedade pública é do tipo evento
        public static event EventHandler TarefaAtualModificada;

        // Campo privado para armazenar os valores na propriedade
        private static string tarefaAtual;

        // A propriedade que irá usar o evento disparador e armazenar valores no campo de backup
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Every assignment raises TarefaAtualModificada. During generation the handler
                // added in DoWork turns each assignment into a ReportProgress call, so the value
                // is expected to carry status and elapsed time separated by '|'.
                TarefaAtualModificada(null, null);
            }
        }

        /// <summary>
        /// Report selected when generation starts; the completion handler uses it to set parameters
        /// and open the report.
        /// </summary>
        public RelatorioBase relatorio;

        /// <summary>
        /// These fields are static, so every instance of the window shares and replaces the same
        /// list, worker and flags.
        /// </summary>
        public static List<ItemEstoqueDefensivoFertilizante> ListaEstoque;
        public static bool OperacaoAsyncCancelada = false;
        public static bool GeracaoRptEmAndamento = false;
        public static BackgroundWorker RelatorioWorker;
        public static Exception ErroOcorrido;
        /// <summary>
        /// Percentage sent with every ReportProgress call made from the TarefaAtual event handler.
        /// </summary>
        public static int PercentualProgresso = 0;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();
            // Hidden until a generation starts; gerarRelatorioButton_Click shows it and a
            // successful completion hides it again.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Estoque de Defensivos e Fertilizantes",
                "Ficha Individual de cada item movimentado.",
                new FichaEstoqueDefensivoFertilizanteIndividual(),
                false));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Index 0 must be selected before the call below, because generation reads
            // SelectedItem and stops with a message when it is null.
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();

            // Generation starts on opening, without waiting for the button or F9.
            gerarRelatorioButton_Click(null, null);
        }
        #endregion

        #region Interações com o Usuário
        private void selecaoRelatorioListBox_SelectionChanged(object sender, Controls.SelectionChangedEventArgs e)
        {
            // Any selection change shows the label; nothing here hides it again.
            naoFiltrosLabel.Visibility = Visibility.Visible;
        }

        private void Window_PreviewKeyDown(object sender, Input.KeyEventArgs e)
        {
            if (e.Key == Input.Key.Escape)
            {
                // Marking the key handled before closing stops it from reaching other controls.
                e.Handled = true;
                sairButton_Click(null, null);
            }

            if (e.Key == Input.Key.F9)
            {
                // F9 repeats generation; the busy check in gerarRelatorioButton_Click blocks a
                // second run while one is active.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null)
            {
                if (RelatorioWorker.IsBusy)
                {
                    // The question is asked only while a worker is running. Answering no leaves it
                    // running, and the window still closes below in every case.
                    if (MensagemAlerta.Pergunta(
                            $"{UsuarioRegistrado.nome_usuario}, Deseja Cancelar a geração do Relatório",
                            CorFundo.PadraoAviso, BotoesVisiveis.BotaoSimNao) == BotaoSelecao.botaoSim)
                    {
                        // CancelAsync only sets CancellationPending; the worker notices it the
                        // next time TarefaAtual is set and then marks the run cancelled.
                        RelatorioWorker.CancelAsync();
                        RelatorioWorker.Dispose();
                    }
                }
            }

            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, Input.KeyEventArgs e)
        {
            if (e.Key == Input.Key.Return)
            {
                e.Handled = true;
                // Enter is swallowed and a Tab key press is simulated so focus moves to the next
                // control.
                KeyboardSimulator.KeyDown(Forms.Keys.Tab);
            }
        }
        #endregion

        #region Criação do Relatório
        /// <summary>
        /// Evento que cria o Relatório depois que o Botão Gerar Relatório foi pressionado.
        /// Obtém os dados no Banco, e processa os dados para o relatório ser exibido.
        /// Este evento é iniciado a partir de um Método Assíncrono. Enquanto Gera o relatório permite
        /// que outras Rotinas sejam Executadas, como a Atualização da Barra de Progresso.
        /// </summary>
        /// <param name="sender">quem chamou</param>
        /// <param name="e">evento</param>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Only one run at a time: a busy worker gets a message instead of a second start.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, Já existe um Relatório em processamento.",
                    CorFundo.PadraoAviso);
                return;
            }

            // Resets the flag that the TarefaAtual handler sets on cancellation.
            OperacaoAsyncCancelada = false;
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // Null when nothing is selected or the item is not a RelatorioBase.
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.", CorFundo.PadraoAviso);
                return;
            }

            relatorio.Parametros.Clear();
            progressoStackPanel.Visibility = Visibility.Visible;


            //Captura os dados passados pelas Seleções anteriores
            var dataInicial = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataInicialAtual;
            var dataFinal = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataFinalAtual;
            var codigoDefensivoSelecionado =
                SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DefensivoFertilizanteAtual;
            // The product lookup runs on the UI thread with a fresh FrotaEntidades context; a code
            // with no match gives the placeholder name in the filter text.
            frota_defensivo_fertilizante defensivoFertilizante =
                new FrotaEntidades(ConexaoStringFrota).frota_defensivo_fertilizante.FirstOrDefault(p =>
                    p.codi_defensivo_fertilizante == codigoDefensivoSelecionado);

            var nomeProduto = defensivoFertilizante == null
                ? "DEFEN/FERT NÃO CADASTRADO"
                : defensivoFertilizante.nome_defensivo_fertilizante;

            // A new list and worker are created on each run, replacing the static references left
            // by the previous one.
            ListaEstoque = new List<ItemEstoqueDefensivoFertilizante>();
            RelatorioWorker = new BackgroundWorker();

            // Declaração de uma nova tarefa como Assíncrona
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            RelatorioWorker.DoWork += (o, args) =>
            {
                GeracaoRptEmAndamento = true;
                // This handler subscribes to the static event from the worker thread. Each
                // TarefaAtual assignment then reports progress and, if cancellation was requested,
                // sets args.Cancel so RunWorkerCompleted sees Cancelled.
                TarefaAtualModificada += (o, e) =>
                {
                    RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    if (!RelatorioWorker.CancellationPending) return;
                    args.Cancel = true;
                    OperacaoAsyncCancelada = true;
                };

                // Orders by name, date, type and code; an empty source gives an empty list, which
                // the completion handler reports.
                ListaEstoque = ListaFichaIndividualEstoqueDefensivoFertilizante.ListaLancamentos
                    .OrderBy(p => p.nomeDefensivoFertilizante)
                    .ThenBy(p => p.dataLancamento)
                    .ThenBy(q => q.tipoLancamento)
                    .ThenBy(r => r.codigoLancamento)
                    .ToList();
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // UserState must hold at least one '|'. The part before it becomes the status text
                // and the part after it the elapsed time; without it, index 1 throws.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];

                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];

                progressoLabel.Content = $@"{args.ProgressPercentage}{"%"}";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            // Processo que irá exibir o Relatório ao término da consulta
            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // A cancelled run returns without touching the UI, so the progress panel stays
                // visible.
                if (args.Cancelled)
                    return;

                if (args.Error != null)
                {
                    // The exception is kept in the static ErroOcorrido and its message is shown to
                    // the user.
                    ErroOcorrido = args.Error;
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, {args.Error.Message}", CorFundo.PadraoAviso);
                    return;
                }

                if (!ListaEstoque.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.", CorFundo.PadraoAviso);
                    return;
                }

                // The data source is reordered by date, type and code only, dropping the name
                // order applied in DoWork.
                classeRelatorio.SetDataSource(ListaEstoque
                    .OrderBy(p => p.dataLancamento)
                    .ThenBy(q => q.tipoLancamento)
                    .ThenBy(r => r.codigoLancamento));

                relatorio.Parametros.Clear();

                // With equal dates the text is 'Período:' followed by one date; otherwise both
                // dates appear, joined by ' a '. The next line adds the product code and name on a
                // second line.
                var filtros = $"Período:{dataInicial.ToShortDateString()}" +
                              (dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}");

                filtros += $"\n{codigoDefensivoSelecionado} - {nomeProduto}";

                relatorio.DefineParametro("filtroRelatorio", filtros);
                relatorio.FonteDeDadosLocal = true;

                // Report is created only for its effect; the instance is not kept.
                new Report(relatorio, true);

                progressoStackPanel.Visibility = Visibility.Hidden;
                GerenciadorMemoria.LimpaLixo();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            };

            RelatorioWorker.RunWorkerAsync();
        }
        #endregion

        #region Estilos
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Dims the owner window to 30% opacity while this one is active; Deactivated
                // restores full opacity.
                Owner.Opacity = 0.3;
            }
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                Owner.Opacity = 1;
            }
        }
        #endregion
    }
}
