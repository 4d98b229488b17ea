/*
 * Builds and shows the individual stock movement report for one product from filter values kept in
 * SelecaoFiltroFichaEstoqueProduto, starting the run as soon as the window is built.
 * gerarRelatorioButton_Click checks the product and period, then runs a BackgroundWorker that
 * sorts ListaFichaEstoqueProdutos.ListaLancamentos into the static ListaEstoque. Progress reaches
 * the UI through the static TarefaAtual property, whose setter raises TarefaAtualModificada; a
 * handler added in DoWork forwards each change as a progress report and checks for cancellation.
 * On completion the sorted list and a filter text are bound to the Crystal report and handed to
 * Report.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto.Relatorios
{
    public partial class RelatorioWindowAsync : Window
    {
        public RalritorEntidades Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
        public RelatorioBase relatorio;
        /// <summary>
        /// Static, so the list and the worker state below are shared by every instance of this
        /// window.
        /// </summary>
        public static List<ItemEstoqueProduto> ListaEstoque;
        List<RelatorioBase> relatorios;

        public static bool OperacaoAsyncCancelada;
        public static BackgroundWorker RelatorioWorker;
        public static Exception ErroOcorrido;
        public static int PercentualProgresso;

        private static string tarefaAtual;

        public List<RelatorioBase> Relatorios
        {
            get { return relatorios; }
            set { relatorios = value; }
        }

        /// <summary>
        /// Each assignment raises TarefaAtualModificada with null sender and args. The value must
        /// hold a '|' separating status from elapsed time, because ProgressChanged reads both
        /// halves.
        /// </summary>
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(null, null);
            }
        }

        public static event EventHandler TarefaAtualModificada;

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Ficha Movimento Individual de Itens", "Ficha Individual de Itens Movimentos.", new MovimentoIndividualEstoqueProduto(), false));

            dataInicialTextBox.IsEnabled = false;
            dataFinalTextBox.IsEnabled = false;
            produtoComboBox.IsEnabled = false;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            
            dataInicialTextBox.Text = SelecaoFiltroFichaEstoqueProduto.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroFichaEstoqueProduto.DataFinalAtual.ToShortDateString();

            // Only products with a code above zero are offered.
            produtoComboBox.ItemsSource = new Utilitarios.ProdutoItem(p => p.codi_produto >0, "", true, false).ListaItens;
            produtoComboBox.SelectedValue = SelecaoFiltroFichaEstoqueProduto.CodigoProdutoAtual;
             
            selecaoRelatorioListBox.Focus();
            // Generation starts right away with the filters disabled; a failed check enables only
            // the control that needs correcting.
            gerarRelatorioButton_Click(null, null);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each listed index shows the label; any other index leaves its visibility unchanged.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
                case 3:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }
            // F9 regenerates the report with the current filters.
            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // Confirmation is asked only while a run is busy, and the window closes whatever the
            // answer.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório") == BotaoSelecao.Sim)
            {
                RelatorioWorker.CancelAsync();
            }
            this.Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter is turned into a simulated Tab so focus moves to the next control.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        #region Relatorios

        #region Movimento Individual de Itens
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // RelatorioWorker is static, so this blocks a second run from any open instance of
            // this window.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.");
                return;
            }

            OperacaoAsyncCancelada = false;

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            // Parameters left over from an earlier run are removed before new ones are defined.
            relatorio.Parametros.Clear();

            if (produtoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O produto não foi selecionado corretamente .");
                produtoComboBox.Focus();
                produtoComboBox.IsEnabled = true;
                return;
            }

            // Both texts must parse as dates; the second parse only runs when the first succeeds.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido");
                dataInicialTextBox.Focus();
                dataInicialTextBox.IsEnabled = true;
                dataFinalTextBox.IsEnabled = true;
                return;
            }
            else if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                dataInicialTextBox.IsEnabled = true;
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible; // Mostrar a tela de progresso
            // The product is looked up by the stored filter code, not by the combo box selection;
            // a missing product yields a placeholder name and an empty barcode.
            ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == SelecaoFiltroFichaEstoqueProduto.CodigoProdutoAtual);

            string nomeProduto = produto == null? "PRODUTO NÃO CADASTRADO" : produto.nome_produto+ " "+ produto.nume_referencia_fabricante;
            string codigoBarras = produto == null ? "" : produto.codi_barras.ToString();
            ListaEstoque = new List<ItemEstoqueProduto>();
            RelatorioWorker = new BackgroundWorker {WorkerReportsProgress = true,WorkerSupportsCancellation = true};
            RelatorioWorker.DoWork += (o, args) =>
            {
                // Cancellation is noticed only when TarefaAtual is set, since CancellationPending
                // is checked inside this handler and nowhere else in DoWork.
                TarefaAtualModificada += (o, e) =>
                {
                    RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);

                    if (RelatorioWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };
                // Ordered by product name, then date, entry type and entry code.
                ListaEstoque = ListaFichaEstoqueProdutos.ListaLancamentos.OrderBy(p=> p.nomeProduto).ThenBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento).ToList();
            };
            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // For a UserState of "A|B", A goes to the status label and B to the elapsed-time
                // label.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // A cancelled run stops here without touching the UI.
                if (args.Cancelled) return;
                if (!ListaEstoque.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                }
                else
                {

                    // Re-sorted without the product name, so the report lists entries by date,
                    // type and code.
                    classeRelatorio.SetDataSource( ListaEstoque.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento).ToList());

                    relatorio.Parametros.Clear();

                    // With start D1 and end D2 this gives "Periodo:D1 a D2"; when both dates are
                    // equal it is just "Periodo:D1". The barcode and product name follow on a
                    // second line.
                    string filtro = "Periodo:" + dataInicial.ToShortDateString()+  ((dataInicial == dataFinal) ? "" : " a " +dataFinal.ToShortDateString());
                    filtro = filtro + "\n" +codigoBarras + " - "+ nomeProduto;

                    relatorio.DefineParametro("filtroRelatorio", filtro);

                    // Marks the data as supplied locally through SetDataSource before the report
                    // is handed to Report.
                    relatorio.FonteDeDadosLocal = true;
                    new Report(relatorio);
                    progressoStackPanel.Visibility = Visibility.Hidden;
                    GerenciadorMemoria.LimpaLixo();
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;

                }
            };
            RelatorioWorker.RunWorkerAsync();
        }
        #endregion
        #endregion



        #region Eventos

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner is dimmed while this window is active and restored when it loses
            // activation.
            if (Owner != null) Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
        #endregion
    }
}
