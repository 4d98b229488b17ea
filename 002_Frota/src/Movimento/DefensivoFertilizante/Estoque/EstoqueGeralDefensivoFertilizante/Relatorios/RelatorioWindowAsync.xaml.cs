/*
 * Lets the user pick one of two stock reports on fertilizers and pesticides, set a period and
 * brand, section, group and balance-sign filters, and then build the report without freezing the
 * window. Clicking generate, or pressing F9, validates the inputs and starts a BackgroundWorker.
 * On the worker thread, a second, hidden instance of this window runs CarregaDadosRelatorio, which
 * fills the static ListaEstoque. Each progress update runs from the TarefaAtual setter through
 * TarefaAtualModificada to ReportProgress, and from there to the labels on the visible window.
 * When the worker finishes, the rows and a filter caption are handed to the selected RelatorioBase
 * and shown through Report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Static, so it stays selected across runs; gerarRelatorioButton_Click sets it and the
        /// completion handler reuses it.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// Static, so rows that the hidden loader instance adds are the same rows this window reads
        /// when the worker completes.
        /// </summary>
        public static List<ItemEstoqueDefensivoFertilizanteGeral> ListaEstoque;
        /// <summary>
        /// Static flag that blocks a second generation while one is running; it is set inside
        /// DoWork and cleared on completion.
        /// </summary>
        public static bool GeracaoRptEmAndamento = false;
        /// <summary>
        /// Recreated on each generation and checked by sairButton_Click to offer cancelling a run
        /// that is still in progress.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Set by CarregaDadosRelatorio when it catches an exception, and read from the loader
        /// instance to pick the worker result.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Must be set before TarefaAtual, because the TarefaAtualModificada handler reads it when
        /// it calls ReportProgress.
        /// </summary>
        public int PercentualProgresso;
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Holds "status|detail" text; the ProgressChanged handler splits it at '|' into two
        /// labels.
        /// </summary>
        private string tarefaAtual;
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Raised on whichever thread assigns the value; during a run that is the worker
                // thread.
                if (TarefaAtualModificada != null) TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        public RelatorioWindowAsync()
        {
            InitializeComponent();

            // The progress area stays hidden until a generation starts.
            progressoStackPanel.Visibility = Visibility.Collapsed;

            Relatorios = new List<RelatorioBase>();
            // The list order must match the SelectedIndex cases in
            // selecaoRelatorioListBox_SelectionChanged: index 0 is physical, index 1 is financial.
            Relatorios.Add(new RelatorioBase("Inventário Físico - Estoque de Denfensivos/Fertilizantes", "Lista o Estoque de Denfensivos/Fertilizantes em quantidades.",
                new InventarioFisicoDefensivoFertilizante(), false));
            Relatorios.Add(new RelatorioBase("Inventário Financeiro - Estoque de Denfensivos/Fertilizantes", "Lista o Estoque de Denfensivos/Fertilizantes valorado pelo Custo.",
                new InventarioFinanceiroDefensivoFertilizante(), false));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Defaults the period to the first day of the current month through today.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            marcaFabricanteComboBox.ItemsSource = new MarcasFabricantesItem(p => p.codi_marca_fabricante > 0, "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;

            secaoComboBox.ItemsSource = new SecaoEstoqueDefensivoFertilizanteItem(p => p.codi_secao_defensivo_fertilizante > 0, "TODAS").ListaItens;
            secaoComboBox.SelectedIndex = 0;

            grupoComboBox.ItemsSource = new GrupoDefensivoFertilizanteItem(p => p.codi_grupo_defensivo_fertilizante > 0, "TODOS").ListaItens;
            grupoComboBox.SelectedIndex = 0;


            selecaoRelatorioListBox.Focus();
        }


        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The financial report (index 1) hides the balance filter and forces positive
            // balances, so it only lists items with a quantity above zero.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    filtroEstoqueStackPanel.Visibility = Visibility.Visible;

                    break;
                case 1:
                    filtroEstoqueStackPanel.Visibility = Visibility.Collapsed;
                    filtroPositivoRadioButton.IsChecked = true;
                    break;
            }
        }


        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //verifica se a tecla Esc e F9 estão pressionadas
            if (e.Key == Key.Escape)
            {
                // Esc goes through sairButton_Click, so a running generation still prompts for
                // cancellation first.
                e.Handled = true;
                sairButton_Click(null, null);
            }
            if (e.Key == Key.F9)
            {
                // F9 passes null sender and args; gerarRelatorioButton_Click uses neither.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // The window closes whatever the user answers; only a "Sim" answer also requests
            // cancellation.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório",
                        CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
                {
                    // CancelAsync only sets CancellationPending on the worker;
                    // CarregaDadosRelatorio does not read that flag.
                    RelatorioWorker.CancelAsync();
                    RelatorioWorker.Dispose();
                }
            }
            this.Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter in the report list is turned into a simulated Tab key, which moves focus
                // to the next control.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Only one report may run at a time, across all instances, because the flag is static.
            if (GeracaoRptEmAndamento)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Laranja);
                return;
            }

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio != null ? relatorio.ClasseRelatorio : null;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            // The checks run in order: report, brand, section, group, date parsing, date order.
            // The first one that fails shows a message, focuses the offending control and stops.
            if (marcaFabricanteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Marca/Fabricante não foi selecionada corretamente .",
                    CorFundo.Vermelho);
                marcaFabricanteComboBox.Focus();
                return;
            }

            if (secaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Seção de Peças não foi selecionada corretamente .",
                    CorFundo.Vermelho);
                secaoComboBox.Focus();
                return;
            }

            if (grupoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Grupo de Peças não foi selecionado corretamente .",
                    CorFundo.Vermelho);
                grupoComboBox.Focus();
                return;
            }

            DateTime dataInicial;
            DateTime dataFinal;
            // Because of short-circuiting, dataFinal is only parsed when dataInicial parses, and
            // either failure shows the same "invalid period" message.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and give a single-day report.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;

            // The selected values are parsed as integer codes for CarregaDadosRelatorio.
            int codigoMarcaSelecionada = int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
            int codigoGrupoSelecionado = int.Parse(grupoComboBox.SelectedValue.ToString());
            int codigoSecaoSelecionada = int.Parse(secaoComboBox.SelectedValue.ToString());
            // Defaults to "T" (all balances) when no sign radio button is checked.
            string filtroPosNegSelecionado = "T";
            if (filtroNegativoRadioButton.IsChecked.Value) filtroPosNegSelecionado = "N";
            else if (filtroZeroRadioButton.IsChecked.Value) filtroPosNegSelecionado = "Z";
            else if (filtroPositivoRadioButton.IsChecked.Value) filtroPosNegSelecionado = "P";

            // Cleared before each run, because the static list would otherwise keep rows from the
            // previous report.
            ListaEstoque = new List<ItemEstoqueDefensivoFertilizanteGeral>();
            // A separate instance that is never shown, used only to run the loader and carry its
            // progress and error fields; it is closed when the worker completes.
            RelatorioWindowAsync geradorRelatorio = new RelatorioWindowAsync();

            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;
            RelatorioWorker.DoWork +=
                delegate(object o, DoWorkEventArgs args)
                {
                    // Set on the worker thread once DoWork starts.
                    GeracaoRptEmAndamento = true;

                    geradorRelatorio.TarefaAtualModificada +=
                        delegate(object _, EventArgs __)
                        {
                            // Runs on the worker thread; ReportProgress raises ProgressChanged on
                            // the thread that called RunWorkerAsync, which here is the UI thread.
                            RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                        };
                    string retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, filtroPosNegSelecionado, codigoMarcaSelecionada, codigoGrupoSelecionado, codigoSecaoSelecionada);

                    // The result is true on success, otherwise the caught exception; the returned
                    // "Erro:" text is used only when no exception was stored.
                    if (retorno == "Sucesso") args.Result = true;
                    else args.Result = (object)geradorRelatorio.ErroOcorrido ?? retorno;
                };

            RelatorioWorker.ProgressChanged +=
                delegate(object o, ProgressChangedEventArgs args)
                {
                    // For example, "Processando X|3 de 8" shows "Processando X" as the status and
                    // "3 de 8" in tempoDecorridoLabel.
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

            RelatorioWorker.RunWorkerCompleted +=
                delegate(object o, RunWorkerCompletedEventArgs args)
                {
                    GeracaoRptEmAndamento = false;
                    geradorRelatorio.Close();
                    // A bool result means the load succeeded, a string is shown as a warning, and
                    // anything else is treated as the exception to display.
                    if (args.Result is bool)
                    {
                        // An empty result is reported to the user and ends the handler before the
                        // report is shown or memory cleanup runs.
                        if (!ListaEstoque.Any())
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                                CorFundo.Vermelho);
                            return;
                        }
                        classeRelatorio.SetDataSource(ListaEstoque);

                        // Cleared because the static relatorio keeps its parameters from earlier
                        // runs.
                        relatorio.Parametros.Clear();

                        // Example: a period of 01/03 to 15/03 with only group 2 chosen gives
                        // "Periodo:01/03/… a 15/03/…", a line break, then " Grupo:<group name>".
                        // With equal dates, only one date is shown.
                        string textoRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                        textoRelatorio += (dataInicial == dataFinal) ? "" : (" a " + dataFinal.ToShortDateString());
                        // The line break is added only when at least one of the three codes is
                        // non-zero.
                        if ((codigoMarcaSelecionada + codigoSecaoSelecionada + codigoGrupoSelecionado) > 0) textoRelatorio += "\n";
                        if (codigoGrupoSelecionado > 0) textoRelatorio += " Grupo:" + grupoComboBox.Text;
                        if (codigoMarcaSelecionada > 0) textoRelatorio += " Marca:" + marcaFabricanteComboBox.Text;
                        if (codigoSecaoSelecionada > 0) textoRelatorio += " Seção:" + secaoComboBox.Text;
                        relatorio.DefineParametro("filtroRelatorio", textoRelatorio);

                        // Marks the report as fed by the list set through SetDataSource above, not
                        // by its own query.
                        relatorio.FonteDeDadosLocal = true;
                        new Report(relatorio, true);
                        progressoStackPanel.Visibility = Visibility.Collapsed;
                    }
                    else if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Laranja);
                    }
                    else
                    {
                        progressoStackPanel.Visibility = Visibility.Collapsed;
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    }

                    // Runs after every outcome except the empty-list return above.
                    GerenciadorMemoria.LimpaLixo();
                };

            RelatorioWorker.RunWorkerAsync();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner is dimmed while this window is active and restored when it is deactivated.
            if (Owner != null) Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Fills ListaEstoque with one row per product of the chosen brand, group and section (0 =
        /// all): its balance before dataInicial and at dataFinal, read from the dated balance rows
        /// (frota_estoque_defensivo_fertilizante), with the stock value and the average cost they
        /// give. filtroPosNeg keeps the positive (P), negative (N) or zero (Z) balances, or all (T).
        /// </summary>
        public string CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, string filtroPosNeg, int codigoMarca, int codigoGrupo, int codigoSecao)
        {
            // Any exception while querying is caught, so the worker always ends with a return
            // value instead of a throw.
            try
            {
                using (var contexto = new FrotaEntidades(ConexaoStringFrota))
                {
                    // Only the matching products are loaded, ordered by name; that order becomes
                    // the row order in ListaEstoque and therefore in the report.
                    var produtos = contexto.frota_defensivo_fertilizante.Where(p =>
                        (codigoMarca == 0 || p.codi_marca_fabricante == codigoMarca) &&
                        (codigoGrupo == 0 || p.codi_grupo_defensivo_fertilizante == codigoGrupo) &&
                        (codigoSecao == 0 || p.codi_secao_estoque == codigoSecao)).OrderBy(p => p.nome_defensivo_fertilizante).ToList();

                    int q = 0;
                    foreach (var produto in produtos)
                    {
                        q++;
                        // Progress is rounded with Math.Round's default to-even rule: 1 of 8 is
                        // 12.5, shown as 12; 3 of 8 is 37.5, shown as 38.
                        PercentualProgresso = (int)Math.Round(q * 100.0 / produtos.Count, 0);
                        // Assigning TarefaAtual raises the progress event, so the percentage set
                        // just above travels with this text.
                        TarefaAtual = "Processando " + produto.nome_defensivo_fertilizante + "|" + q + " de " + produtos.Count;

                        var codigo = produto.codi_defensivo_fertilizante;
                        // Takes the latest balance row strictly before the start date, which is
                        // the opening balance.
                        var anterior = contexto.frota_estoque_defensivo_fertilizante.Where(p => p.codi_defensivo_fertilizante == codigo && p.data_estoque < dataInicial)
                            .OrderByDescending(p => p.data_estoque).FirstOrDefault();
                        // Takes the latest balance row on or before the end date; a product with
                        // no rows gets a quantity and value of 0.
                        var final = contexto.frota_estoque_defensivo_fertilizante.Where(p => p.codi_defensivo_fertilizante == codigo && p.data_estoque <= dataFinal)
                            .OrderByDescending(p => p.data_estoque).FirstOrDefault();

                        decimal qtdeFinal = final == null ? 0 : final.qtde_estoque ?? 0;
                        decimal valorFinal = final == null ? 0 : final.valo_estoque ?? 0;

                        // Products are skipped by final quantity: "P" keeps quantities above 0,
                        // "N" keeps those below 0, "Z" keeps exactly 0, and "T" keeps all.
                        if ((filtroPosNeg == "P" && qtdeFinal <= 0) || (filtroPosNeg == "N" && qtdeFinal >= 0) || (filtroPosNeg == "Z" && qtdeFinal != 0))
                            continue;

                        // Group and section names are looked up per product; a missing row gives
                        // an empty name.
                        var grupo = contexto.frota_grupo_defensivo_fertilizante.FirstOrDefault(p => p.codi_grupo_defensivo_fertilizante == produto.codi_grupo_defensivo_fertilizante);
                        var secao = contexto.frota_secao_defensivo_fertilizante.FirstOrDefault(p => p.codi_secao_defensivo_fertilizante == produto.codi_secao_estoque);

                        // qtdeEstoqueAtual and qtdeEstoqueFinal both take the balance at
                        // dataFinal. Average cost is the value divided by the quantity, rounded to
                        // three places: 100 over 3 gives 33.333. A zero or negative quantity
                        // yields 0 for both average cost and stock cost.
                        ListaEstoque.Add(new ItemEstoqueDefensivoFertilizanteGeral
                        {
                            codigoProduto = codigo,
                            numeCodigoBarras = produto.codi_barras.ToString(),
                            nomeProduto = produto.nome_defensivo_fertilizante,
                            codigoMarcaFabricante = produto.codi_marca_fabricante ?? 0,
                            nomeMarcaFabricante = produto.geral_marca_fabricante == null ? "" : produto.geral_marca_fabricante.nome_marca_fabricante,
                            codigoGrupo = produto.codi_grupo_defensivo_fertilizante ?? 0,
                            nomeGrupo = grupo == null ? "" : grupo.nome_grupo_defensivo_fertilizante,
                            codigoSecao = produto.codi_secao_estoque ?? 0,
                            nomeSecao = secao == null ? "" : secao.nome_secao_defensivo_fertilizante,
                            nomeUnidadeMedida = produto.geral_unidade_medida == null ? "" : produto.geral_unidade_medida.unid_medida,
                            qtdeEstoqueAnterior = anterior == null ? 0 : anterior.qtde_estoque ?? 0,
                            qtdeEstoqueAtual = qtdeFinal,
                            qtdeEstoqueFinal = qtdeFinal,
                            valorEstoqueFinal = valorFinal,
                            custoMedio = qtdeFinal > 0 ? Math.Round(valorFinal / qtdeFinal, 3) : 0,
                            custoEstoque = qtdeFinal > 0 ? valorFinal : 0,
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // Rows added before the failure stay in ListaEstoque; the stored exception becomes
                // the worker result.
                ErroOcorrido = e;
                return "Erro:" + e.Message;
            }
            return "Sucesso";
        }
    }
}
