/*
 * Builds a fiscal inventory report for one closing date in a window where the user picks filters,
 * with the data load running on a BackgroundWorker. Clicking Generate (or F9) checks the filters
 * and starts the worker, which calls CarregaDadosRelatorio on a second, separate instance of this
 * window; that load fills the static ListaInventario and stock totals. Each time the loading
 * instance sets TarefaAtual, its event reports progress to this window's labels and checks for
 * cancellation. When the worker finishes, the completion handler binds ListaInventario to the
 * chosen report, sets its header parameters and hands it to Titanium.Controles.Report. Static
 * fields carry data between the two instances, so each run resets them before it starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLib = MouseKeyboardLibrary;
using Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync
    {

        #region DataMember

        /// <summary>
        /// Report chosen in the list box when generation starts; the completion handler uses it
        /// later to set parameters, so it must not change while a run is in progress.
        /// </summary>
        public Titanium.Controles.RelatorioBase relatorio;
        /// <summary>
        /// Order matters: index 0 and index 1 are the values that selecComboBox handling in
        /// selecaoRelatorioListBox_SelectionChanged switches on.
        /// </summary>
        public List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Static because the loading instance fills it on the worker thread while this window's
        /// completion handler reads it; gerarRelatorioButton_Click replaces it with a new empty
        /// list before each run.
        /// </summary>
        public static List<ItemInventarioProdutoAgrupado> ListaInventario;
        /// <summary>
        /// Set to true when the worker starts, and set back to false both at the end of a
        /// successful load and in the completion handler.
        /// </summary>
        public static bool GeracaoRptEmAndamento;
        /// <summary>
        /// Checked by the loading loop at the top of each inventory row; the progress handler sets
        /// it when a cancellation is pending, and each new run clears it.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        /// <summary>
        /// Running sums of positive quantities and positive values only, reset at the start of
        /// CarregaDadosRelatorio and passed to the report as parameters.
        /// </summary>
        public static decimal QtdeTotalEstoque, ValorTotalEstoque;
        /// <summary>
        /// Static, so the accountant name and registration number from an earlier run stay here if
        /// a later run finds no accountant row.
        /// </summary>
        public static string ContadorCrc;

        /// <summary>
        /// Created again for each run; both the Exit button and the Generate button test IsBusy on
        /// it to decide whether a run is still active.
        /// </summary>
        public BackgroundWorker RelatorioWorker   = null;
        /// <summary>
        /// Raised on every assignment to TarefaAtual, and it is the only way the loading instance
        /// passes progress and cancellation back to the worker.
        /// </summary>
        public event EventHandler         TarefaAtualModificada;
        /// <summary>
        /// Filled by CarregaDadosRelatorio when its load throws; the worker then uses this
        /// exception as its result in place of the returned text.
        /// </summary>
        public Exception                  ErroOcorrido;
        /// <summary>
        /// Percentage for the row being processed; it is read by the TarefaAtualModificada handler,
        /// so it must be set before TarefaAtual.
        /// </summary>
        public int                        PercentualProgresso;
        private string                    tarefaAtual;

        #endregion /DataMember

        #region Propriedade

        /// <summary>
        /// Text of the current step, made of two parts split by '|': the status on the left and
        /// elapsed time or item count on the right.
        /// </summary>
        public string TarefaAtual  {
            get => tarefaAtual;
            set {
                tarefaAtual = value;
                // Raised even when the new value equals the old one, so each assignment yields one
                // progress report and one cancellation check.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion /Propriedade

        #region Construtor

        /// <summary>
        /// Fills the report list, the filter combo boxes and the date fields; it runs again in full
        /// for the extra instance created to do the load.
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();
            // Hidden until a run starts; gerarRelatorioButton_Click shows it just before the
            // worker is created.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<Titanium.Controles.RelatorioBase>();
            // First entry, index 0: report ordered by barcode, shown without the tax combination
            // selector.
            Relatorios.Add(new Titanium.Controles.RelatorioBase(
                                           "Inventário Fiscal por Código de Barras",
                                           "Lista do Inventário Fiscal de Produtos/Mercadorias ordenado por Código de Barras.",
                                           new InventarioFiscalPorCodigoBarras(),
                                           false));

            // Second entry, index 1: the only report that shows the tax combination panel, which
            // makes choosing at least one combination required.
            Relatorios.Add(new Titanium.Controles.RelatorioBase(
                                           "Inventário Fiscal por Combinação Tributária",
                                           "Lista o inventário com Descrição, NCM, Preço de Compra, agrupado por Combinação Tributária",
                                           new InventarioFiscalPorCombinacaoTributaria(),
                                           false));


            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Both dates start from the same stored closing date, so by default the range is a
            // single day.
            dataInicialTextBox.Text             = SelecaoFiltroInventarioFiscal.DataFinalAtual.ToShortDateString();
            dataFinalTextBox.Text               = SelecaoFiltroInventarioFiscal.DataFinalAtual.ToShortDateString();
            // Only brands with a positive code are listed, after a leading "TODAS" item; the
            // selected value is later parsed as an int, and 0 means no brand filter.
            marcaFabricanteComboBox.ItemsSource = new Titanium.Utilitarios.MarcasFabricantesItem(p => p.codi_marca_fabricante > 0, primeiroItem: "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;
            departamentoComboBox.ItemsSource    = new Cash.Utilitarios.DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, primeiroItem: "TODOS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;
            secaoProdutoComboBox.ItemsSource    = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, primeiroItem: "TODAS").ListaItens;
            secaoProdutoComboBox.SelectedIndex = 0;
            grupoProdutoComboBox.ItemsSource    = new GrupoProdutoItem(p => p.codi_grupo_produto > 0, primeiroItem: "TODOS").ListaItens;
            grupoProdutoComboBox.SelectedIndex  = 0;
            tipoProdutoComboBox.SelectedIndex   = 0;
            // Book number read from the company's stored parameter; after a successful run it is
            // written back only if the typed number is larger.
            numeroLivroTextBox.Text             = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.NumeroLivroInventario);
            // Tax combination items; their chaveNumerica is compared with each product's
            // codi_combinacao_tributaria during the load.
            combTribListBox.ItemsSource         = new CombinacaoTributariaItem().ListaItens;
            tipoProdutoComboBox.Focus();
        }

        #endregion /Construtor


        #region Eventos

        /// <summary>
        /// Shows the tax combination panel only for the second report; gerarRelatorioButton_Click
        /// uses that panel's visibility to decide whether the selection is required.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0 :
                    selecaoCombTribStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case 1 :
                    selecaoCombTribStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Escape acts like the Exit button and F9 like the Generate button; both handlers are
        /// called with null arguments, which they do not read.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.sairButton_Click(null, null);
            }
            if (e.Key == Key.F9)
            {
                this.gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// When a run is active, the worker is cancelled only if the user confirms with the left
        /// button; the window closes either way.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
                if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, Deseja Cancelar a geração do Relatório") ==
                    Titanium.Controles.BotaoSelecao.Esquerda)
                {
                    // CancelAsync only sets CancellationPending; the load stops when its next
                    // TarefaAtual change sets OperacaoAsyncCancelada and the loop reaches its
                    // check.
                    RelatorioWorker.CancelAsync();
                    RelatorioWorker.Dispose();
                }

            this.Close();
        }

        /// <summary>
        /// Turns Enter into a simulated Tab key press so that focus moves to the next field.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLib.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }


        /// <summary>
        /// Refuses to start while the worker is busy; otherwise it checks the selection, combo
        /// boxes and dates in order, reports the first problem found and moves focus there.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já existe um relatório em andamento. Aguarde o término.", Titanium.Controles.CorFundo.Laranja);
            }
            else
            {
                // The flag is static and shared with the loading instance, so it must be cleared
                // here or a cancel from an earlier run would stop this one at once.
                OperacaoAsyncCancelada = false;
                this.relatorio = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;

                // ClasseRelatorio is the report object that receives ListaInventario as its data
                // source when the run ends.
                var classeRelatorio = relatorio?.ClasseRelatorio;

                if (classeRelatorio == null)
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
                }
                else
                {
                    // Clears the parameters before the checks; they are cleared again and then
                    // refilled in the completion handler.
                    relatorio.Parametros.Clear();

                    if (marcaFabricanteComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Marca/Fabricante não foi selecionada corretamente .",
                                             Titanium.Controles.CorFundo.Vermelho);
                        marcaFabricanteComboBox.Focus();
                    }
                    else if (departamentoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O Departamento de Produtos não foi selecionado corretamente .",
                                             Titanium.Controles.CorFundo.Vermelho);
                        departamentoComboBox.Focus();
                    }
                    else if (secaoProdutoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Seção de Produtos não foi selecionada corretamente .",
                                             Titanium.Controles.CorFundo.Vermelho);
                        secaoProdutoComboBox.Focus();
                    }
                    else if (grupoProdutoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O Grupo de Produtos não foi selecionado corretamente .",
                                             Titanium.Controles.CorFundo.Vermelho);
                        grupoProdutoComboBox.Focus();
                    }
                    else if (tipoProdutoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Categoria do Estoque não foi selecionada corretamente .",
                                             Titanium.Controles.CorFundo.Vermelho);
                        tipoProdutoComboBox.Focus();
                    }
                    else if (!DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal) ||
                             !DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial))
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data inválida", Titanium.Controles.CorFundo.Vermelho);
                        dataFinalTextBox.Focus();
                    }
                    else if (dataInicial > dataFinal)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Vermelho);
                        dataInicialTextBox.Focus();
                    }
                    else
                    {
                        var codigoMarcaSelecionada       = int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
                        var codigoDepartamentoSelecionado = int.Parse(departamentoComboBox.SelectedValue.ToString());
                        var codigoGrupoSelecionado       = int.Parse(grupoProdutoComboBox.SelectedValue.ToString());
                        var codigoSecaoSelecionada       = int.Parse(secaoProdutoComboBox.SelectedValue.ToString());
                        var categoriaSelecionada         = tipoProdutoComboBox.SelectedValue.ToString();
                        // Stock filter codes: T all, N negative only, Z zero only, P positive
                        // only; T stays the default when no other radio button is checked.
                        string filtroSelecionado         = "T";

                        if (filtroNegativoRadioButton.IsChecked.Value) filtroSelecionado    = "N";
                        else if (filtroZeroRadioButton.IsChecked.Value) filtroSelecionado   = "Z";
                        else if (filtroPositivoRadioButton.IsChecked.Value) filtroSelecionado = "P";

                        List<Titanium.Controles.ItemCaixaCombinacao> listaCombTribSelecionada = new List<Titanium.Controles.ItemCaixaCombinacao>();

                        // Only for the report whose panel is visible; for the other report the
                        // empty list switches the tax combination filter off in the load.
                        if (selecaoCombTribStackPanel.Visibility == Visibility.Visible)
                        {
                            listaCombTribSelecionada = combTribListBox.SelectedItems.Cast<Titanium.Controles.ItemCaixaCombinacao>().ToList();
                            if (listaCombTribSelecionada.Count == 0)
                            {
                                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione ao menos uma Combinação Tributária.", Titanium.Controles.CorFundo.Vermelho);
                                combTribListBox.Focus();
                                // Returns before the progress panel is shown or the worker is
                                // created, so nothing has been started.
                                return;
                            }
                        }

                        progressoStackPanel.Visibility = Visibility.Visible;

                        // Replaced on every run so that rows from an earlier report are never
                        // added to the new one.
                        ListaInventario = new List<ItemInventarioProdutoAgrupado>();
                        // Separate instance whose constructor runs fully here on the UI thread;
                        // only its CarregaDadosRelatorio, TarefaAtual event, PercentualProgresso
                        // and ErroOcorrido are used.
                        var geradorRelatorio = new RelatorioWindowAsync
                        {

                        };

                        var horaInicioGeracaoRpt = DateTime.Now;

                        RelatorioWorker                                = new BackgroundWorker();
                        RelatorioWorker.WorkerReportsProgress          = true;
                        RelatorioWorker.WorkerSupportsCancellation     = true;
                        // Runs on a worker thread; all UI updates go through ReportProgress and
                        // RunWorkerCompleted, which BackgroundWorker raises on the UI thread.
                        RelatorioWorker.DoWork += (o, args) =>
                                                   {
                                                       GeracaoRptEmAndamento = true;

                                                       // Subscribed inside DoWork, so every TarefaAtual
                                                       // assignment during the load reports progress and
                                                       // then checks for a cancellation request.
                                                       geradorRelatorio.TarefaAtualModificada += delegate
                                                                                                 {
                                                                                                     RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso,
                                                                                                                                    geradorRelatorio.TarefaAtual);

                                                                                                     if (RelatorioWorker.CancellationPending)
                                                                                                     {
                                                                                                         args.Cancel       = true;
                                                                                                         // args.Cancel marks the result as cancelled, and the
                                                                                                         // static flag makes the loop exit at its next row.
                                                                                                         OperacaoAsyncCancelada = true;
                                                                                                     }
                                                                                                 };

                                                       // dataInicial is not passed; the load reads only the
                                                       // inventory taken on dataFinal.
                                                       var resultadoGeracaoRpt = geradorRelatorio.CarregaDadosRelatorio(dataFinal,
                                                                                                                        filtroSelecionado,
                                                                                                                        codigoMarcaSelecionada,
                                                                                                                        codigoDepartamentoSelecionado,
                                                                                                                        codigoGrupoSelecionado,
                                                                                                                        codigoSecaoSelecionada,
                                                                                                                        categoriaSelecionada,
                                                                                                                        listaCombTribSelecionada);
                                                       // Success is passed on as a bool; the completion
                                                       // handler selects its branch by the type of Result:
                                                       // bool, string or Exception.
                                                       if (resultadoGeracaoRpt == "Sucesso")
                                                           args.Result = true;
                                                       else
                                                           args.Result = geradorRelatorio.ErroOcorrido ?? (object)resultadoGeracaoRpt;
                                                   };
                        RelatorioWorker.ProgressChanged       += new ProgressChangedEventHandler(delegate(object o, ProgressChangedEventArgs args)
                                                                                                 {
                                                                                                     // Every TarefaAtual value must contain '|', or index
                                                                                                     // [1] of the split throws here; for example
                                                                                                     // "Calculando Inventário...X|00:01:05  Processando 3
                                                                                                     // de 8 itens" fills both labels.
                                                                                                     statusAtualLabel.Content   = args.UserState.ToString().Split('|')[0];
                                                                                                     tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                                                                                                     progressoLabel.Content     = $"{args.ProgressPercentage}%";
                                                                                                     progressoProgressBar.Value = args.ProgressPercentage;
                                                                                                 });
                        RelatorioWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate(object o, RunWorkerCompletedEventArgs args)
                                                                                                 {
                                                                                                     // Cleared first, so the flag resets even for a
                                                                                                     // cancelled or failed run.
                                                                                                     GeracaoRptEmAndamento = false;

                                                                                                     // A cancelled run returns before every branch below,
                                                                                                     // including the memory cleanup at the end.
                                                                                                     if (args.Cancelled) return;

                                                                                                     if (args.Result is bool)
                                                                                                     {
                                                                                                         // An empty result, either because no rows matched
                                                                                                         // the filters or because the loop broke early, shows
                                                                                                         // a message and skips the report.
                                                                                                         if (!ListaInventario.Any())
                                                                                                         {
                                                                                                             carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                                                                                                             MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.",
                                                                                                                                  Titanium.Controles.CorFundo.Vermelho);
                                                                                                             return;
                                                                                                         }

                                                                                                         classeRelatorio.SetDataSource(ListaInventario);
                                                                                                         
                                                                                                         // Cleared again so that parameters from an earlier
                                                                                                         // run of the same report object are not kept.
                                                                                                         this.relatorio.Parametros.Clear();

                                                                                                         string filtroAplicadoRpt = "Data do Inventário:" + dataFinal.ToShortDateString();
                                                                                                         // When the two dates differ, " a " and the final
                                                                                                         // date are appended; for equal dates nothing is
                                                                                                         // added.
                                                                                                         filtroAplicadoRpt       += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

                                                                                                         // A line break is added only when the sum of the
                                                                                                         // four filter codes is positive, that is when at
                                                                                                         // least one code filter is applied.
                                                                                                         if (codigoMarcaSelecionada + codigoDepartamentoSelecionado + codigoSecaoSelecionada + codigoGrupoSelecionado > 0)
                                                                                                             filtroAplicadoRpt += "\n";

                                                                                                         if (codigoGrupoSelecionado > 0)
                                                                                                             filtroAplicadoRpt = filtroAplicadoRpt + " Grupo:" + grupoProdutoComboBox.Text;

                                                                                                         if (codigoDepartamentoSelecionado > 0)
                                                                                                             filtroAplicadoRpt = filtroAplicadoRpt + " Departamento:" + departamentoComboBox.Text;

                                                                                                         if (codigoMarcaSelecionada > 0)
                                                                                                             filtroAplicadoRpt = filtroAplicadoRpt + " Marca:" + marcaFabricanteComboBox.Text;

                                                                                                         if (codigoSecaoSelecionada > 0)
                                                                                                             filtroAplicadoRpt = filtroAplicadoRpt + " Seção:" + secaoProdutoComboBox.Text;

                                                                                                         // The category text is converted from
                                                                                                         // SelecaoFiltroInventarioFiscal.CategoriaProdutoAtual,
                                                                                                         // not from the value picked in tipoProdutoComboBox.
                                                                                                         filtroAplicadoRpt += "\nCategoria: " + new ConversorCategoriaProduto()
                                                                                                            .Convert(SelecaoFiltroInventarioFiscal.CategoriaProdutoAtual, null, null, null);

                                                                                                         // Appends the description that matches the stock
                                                                                                         // filter code chosen before the run.
                                                                                                         if (filtroSelecionado.Equals("N")) filtroAplicadoRpt += " - Somente com ESTOQUE NEGATIVO";
                                                                                                         else if (filtroSelecionado.Equals("Z")) filtroAplicadoRpt += " - Somente com ESTOQUE IGUAL A ZERO";
                                                                                                         else if (filtroSelecionado.Equals("P")) filtroAplicadoRpt  += " - Somente com ESTOQUE POSITIVO";
                                                                                                         else filtroAplicadoRpt                                     += " - ESTOQUE POSITIVO, IGUAL A ZERO e NEGATIVO";

                                                                                                         relatorio.DefineParametro("filtroRelatorio",      filtroAplicadoRpt);
                                                                                                         relatorio.DefineParametro("qtdeTotalEstoque",     QtdeTotalEstoque);
                                                                                                         relatorio.DefineParametro("valorTotalEstoque",    ValorTotalEstoque);
                                                                                                         relatorio.DefineParametro("numeroLivroInventario",numeroLivroTextBox.Text);
                                                                                                         relatorio.DefineParametro("nomeEmpresa",          Login.EmpresaRegistrada.nome_razao_social);
                                                                                                         relatorio.DefineParametro("enderecoBairroEmpresa", Login.EmpresaRegistrada.ende_logradouro + ", " +
                                                                                                                                                            Login.EmpresaRegistrada.ende_numero + " - " +
                                                                                                                                                            Login.EmpresaRegistrada.ende_bairro);
                                                                                                         relatorio.DefineParametro("cidadeUFEmpresa",      Login.EmpresaRegistrada.sistema_municipio?.nome_municipio + " / " +
                                                                                                                                                           Login.EmpresaRegistrada.sistema_municipio?.esta_municipio);
                                                                                                         relatorio.DefineParametro("cnpjEmpresa",          Titanium.Utilitarios.TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false));
                                                                                                         relatorio.DefineParametro("registroJuntaComercial",Login.EmpresaRegistrada.nume_junta_comercial);
                                                                                                         relatorio.DefineParametro("iEEmpresa",            Titanium.Utilitarios.TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false));
                                                                                                         // Uses a fixed placeholder text when no accountant
                                                                                                         // row has been loaded since the program started.
                                                                                                         relatorio.DefineParametro("contadorCrc", ContadorCrc ?? "Contador / Nº CRC");
                                                                                                         // Opening and closing dates always cover the
                                                                                                         // calendar year of the final date, for example the
                                                                                                         // whole of 2023 for 31/12/2023.
                                                                                                         relatorio.DefineParametro("dataAbertura",         "01 de Janeiro  de " + dataFinal.Year);
                                                                                                         relatorio.DefineParametro("dataEncerramento",     "31 de Dezembro de " + dataFinal.Year);

                                                                                                         var numeroLivroInventario         = 0;
                                                                                                         var numeroMaiorContador           = 0;
                                                                                                         // A stored value that cannot be parsed leaves
                                                                                                         // numeroMaiorContador at 0, so any positive typed
                                                                                                         // number then replaces it.
                                                                                                         int.TryParse(Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.NumeroLivroInventario), out numeroMaiorContador);
                                                                                                         int.TryParse(numeroLivroTextBox.Text, out numeroLivroInventario);

                                                                                                         // Example: stored 12 and typed 13 saves "13"; typed
                                                                                                         // 10 or 12 leaves 12 in place.
                                                                                                         if (numeroLivroInventario > numeroMaiorContador)
                                                                                                         {
                                                                                                             Titanium.Utilitarios.GerenciadorParametros.DefineParametro(Titanium.Login.EmpresaRegistrada,
                                                                                                                                                                        Parametros.NumeroLivroInventario,
                                                                                                                                                                        numeroLivroTextBox.Text);
                                                                                                         }

                                                                                                         // Marks the report as fed by the local list set by
                                                                                                         // SetDataSource above.
                                                                                                         relatorio.FonteDeDadosLocal = true;
                                                                                                         // Hands the fully prepared report, with its data
                                                                                                         // source and parameters, to
                                                                                                         // Titanium.Controles.Report.
                                                                                                         new Titanium.Controles.Report(relatorio, true);
                                                                                                         progressoStackPanel.Visibility = Visibility.Hidden;
                                                                                                     }
                                                                                                     else if (args.Result is string)
                                                                                                     {
                                                                                                         // Shows the returned text when the load ended
                                                                                                         // without "Sucesso" and no exception was stored.
                                                                                                         MensagemAlerta.Exibe(args.Result.ToString(), Titanium.Controles.CorFundo.Laranja);
                                                                                                     }
                                                                                                     else
                                                                                                     {
                                                                                                         progressoStackPanel.Visibility = Visibility.Hidden;
                                                                                                         // Result is not bool or string here, so it is taken
                                                                                                         // to be the Exception stored by the load.
                                                                                                         Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                                                                                                     }

                                                                                                     Titanium.Utilitarios
                                                                                                        .GerenciadorMemoria
                                                                                                        .LimpaLixo(); // Coleta de Lixo após geração de um evento
                                                                                                 });
                        // Starts DoWork on a thread pool thread; control returns to the UI right
                        // away.
                        RelatorioWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Dims the owner window while this one is active and puts focus on the final date;
        /// Deactivated restores full opacity.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity  = 0.3;
            dataFinalTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        #endregion /Eventos

        #region Metodos

        /// <summary>
        /// Carrega/Filtra os dados com base nos parametros definidos na tela de seleção
        /// </summary>
        private string CarregaDadosRelatorio(DateTime                                dataFinal,
                                             string                                  filtroSelecionado,
                                             int                                     codigoMarcaSelecionada,
                                             int                                     codigoDepartamentoSelecionado,
                                             int                                     codigoGrupoSelecionado,
                                             int                                     codigoSecaoSelecionada,
                                             string                                  categoriaSelecionada,
                                             List<Titanium.Controles.ItemCaixaCombinacao> listaCombTribSelecionada)
        {
            // Start time used to build the elapsed-time text shown for each row.
            var horaInicioGeracaoRpt = DateTime.Now;
            // Totals are static, so they are reset here before the rows are summed.
            QtdeTotalEstoque = ValorTotalEstoque = 0;

            try
            {
                using (var context = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                {

                    // Applies to every query run through this context, including the per-row
                    // product lookups in the loop.
                    context.CommandTimeout = 780;
                    
                    TarefaAtual = "Carregando os Produtos selecionados... |";
                    
                    // ContadorCrc is rebuilt as the name, a line break and the registration
                    // number, taken from the first accountant row.
                    var configContador = context.fiscal_contabilista.FirstOrDefault();

                    if(configContador != null)
                    {
                        ContadorCrc = $"{configContador.nome_contabilista}" +
                                      $"\n{configContador.nume_registro}";
                    }

                    // Exact match on the final date and the logged-in company; this list is what
                    // the loop and the percentage work from.
                    var dadosInventario = context.fiscal_inventario.Where(p => p.data_inventario == dataFinal &&
                                                                          p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                                 .ToList();

                    var listaNotasEntrada = new List<fiscal_nfe_item>();
                    // With tax combinations selected, only the status text changes here; no notes
                    // are loaded into listaNotasEntrada.
                    if (listaCombTribSelecionada.Count > 0)
                    {
                        TarefaAtual = "Carregando as Notas Fiscais de Entrada... |";
                        var anoAtual = new DateTime(dataFinal.Year, 1, 1);
                    }
                    
                    // Decimal so that the division below is not integer division; it starts at 1
                    // for the first row processed.
                    decimal contItem       = 1;
                    // Counts every row for the date, including those skipped by category below, so
                    // with a category filter the percentage may stay below 100.
                    var    qtdeTotalDeItem = dadosInventario.Count;
                    foreach (var itemProduto in dadosInventario)
                    {

                        // Set by the progress handler after a cancellation request; rows already
                        // added stay in ListaInventario.
                        if (OperacaoAsyncCancelada) break;

                        // Exact string comparison with the category code picked in the combo box;
                        // rows of other categories neither count nor advance contItem.
                        if (categoriaSelecionada != itemProduto.tipo_produto) continue;

                        var horaAtual = Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(horaInicioGeracaoRpt, DateTime.Now);

                        // Example: row 1 of 8 gives 12.5, which Math.Round's default
                        // round-half-to-even makes 12; row 3 of 8 gives 37.5, rounded to 38.
                        PercentualProgresso = (int)Math.Round(contItem / qtdeTotalDeItem * 100, 0);

                        // Keeps the required '|' between the status part and the
                        // elapsed-time/count part, and triggers the progress report and the
                        // cancellation check.
                        TarefaAtual = "Calculando Inventário..." + itemProduto.nome_produto + "|" +
                                      horaAtual + "  Processando " + contItem + " de " + qtdeTotalDeItem + " itens";

                        contItem++;
                        // One query per row; when the product is not in the active table, the
                        // inactive table is tried, and rows found in neither are skipped.
                        var produtoAtual = context.ralritor_produto
                                                  .FirstOrDefault(p => p.codi_produto == itemProduto.codi_produto);

                        var numeCodigoBarras       = "";
                        var nomeNecessidadeReceita = "";
                        var nomeLaboratorio        = "";
                        var qtdeFracionavel        = false;

                        var itemInventario = new ItemInventarioProdutoAgrupado();

                        if (produtoAtual != null)
                        {
                            // A code of 0 means no filter on that field. For tax combinations, a
                            // product with a null or zero combination is always kept; with {10,
                            // 20} selected, 30 is skipped and 10 is kept.
                            if((codigoMarcaSelecionada        != 0 && codigoMarcaSelecionada        != produtoAtual.codi_marca_fabricante)
                            || (codigoDepartamentoSelecionado != 0 && codigoDepartamentoSelecionado != produtoAtual.codi_departamento_produto)
                            || (codigoGrupoSelecionado       != 0 && codigoGrupoSelecionado       != produtoAtual.ralritor_departamento_produto?.codi_grupo_produto)
                            || (codigoSecaoSelecionada       != 0 && codigoSecaoSelecionada       != produtoAtual.codi_secao_estoque)
                            || (listaCombTribSelecionada.Count > 0 && !Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(produtoAtual.codi_combinacao_tributaria) && !listaCombTribSelecionada.Any(p => p.chaveNumerica == produtoAtual.codi_combinacao_tributaria)))
                                continue;


                            itemInventario.numeCodigoBarras = produtoAtual.codi_barras.ToString();
                            itemInventario.codigoProduto    = produtoAtual.codi_produto;
                            // data_cadastro is nullable; a null here throws, the outer catch
                            // returns "Erro" and the whole run ends without a report.
                            itemInventario.dataCadastroProduto    = produtoAtual.data_cadastro.Value;
                            nomeLaboratorio                 = produtoAtual.geral_marca_fabricante != null ? produtoAtual.geral_marca_fabricante.nome_marca_fabricante : "";
                            // The displayed name is the product name, then a space and the brand
                            // name when there is one, for example "PRODUTO X MARCA Y".
                            nomeNecessidadeReceita          = produtoAtual.nome_produto;

                            if (!string.IsNullOrEmpty(nomeLaboratorio))
                                nomeNecessidadeReceita          = nomeNecessidadeReceita + " " + nomeLaboratorio;

                            var nomeDepartamento = produtoAtual.ralritor_departamento_produto != null ? produtoAtual.ralritor_departamento_produto.nome_departamento_produto : "?";
                            // No department gives "?"; a department without a group gives " ? NÃO
                            // LOCALIZADO".
                            var nomeGrupo        = produtoAtual.ralritor_departamento_produto != null ? produtoAtual.ralritor_departamento_produto.ralritor_grupo_produto != null ? produtoAtual.ralritor_departamento_produto.ralritor_grupo_produto.nome_grupo_produto : " ? NÃO LOCALIZADO" : "?";
                            var nomeSecao        = produtoAtual.ralritor_secao_estoque != null ? produtoAtual.ralritor_secao_estoque.nome_secao_estoque : "?";
                            qtdeFracionavel    = Titanium.Utilitarios.TrataBooleano.EhVerdadeiro(produtoAtual.stat_unidade_fracionavel);
                            var nomeCombinacaoTributaria = produtoAtual.fiscal_st_combinacao != null ? produtoAtual.fiscal_st_combinacao.desc_situacao_tributaria : " ? NÃO INFORMADA" ;
                            var numeroNcm = produtoAtual.fiscal_ncm == null ? "" : produtoAtual.fiscal_ncm.nume_codigo_ncm;

                            itemInventario.nomeProduto          = nomeNecessidadeReceita;
                            // Read without a null check, so a product with no unit of measure also
                            // ends the run through the outer catch.
                            itemInventario.nomeUnidadeMedida    = produtoAtual.geral_unidade_medida_unitaria.unid_medida;
                            itemInventario.nomeDepartamento     = nomeDepartamento;
                            itemInventario.nomeGrupo            = nomeGrupo;
                            itemInventario.nomeMarcaFabricante  = nomeLaboratorio;
                            itemInventario.nomeSecao            = nomeSecao;
                            itemInventario.nomeCombinacaoTributaria = nomeCombinacaoTributaria;
                            itemInventario.numeNCM = numeroNcm;
                        }
                        else
                        {
                            // Inactive products fill only barcode, code, registration date, name
                            // and the fractional flag; department, group, brand and section names
                            // stay unset.
                            var produtoInativo = context.ralritor_produto_inativo.FirstOrDefault(p => p.codi_produto == itemProduto.codi_produto);
                            
                            if(produtoInativo == null) continue;
                            
                            if((codigoMarcaSelecionada        != 0 && codigoMarcaSelecionada        != produtoInativo.codi_marca_fabricante)
                            || (codigoDepartamentoSelecionado != 0 && codigoDepartamentoSelecionado != produtoInativo.codi_departamento_produto)
                            || (codigoGrupoSelecionado       != 0 && codigoGrupoSelecionado       != context.ralritor_departamento_produto.FirstOrDefault(p => p.codi_departamento_produto == produtoInativo.codi_departamento_produto)?.codi_grupo_produto)
                            || (codigoSecaoSelecionada       != 0 && codigoSecaoSelecionada       != produtoInativo.codi_secao_estoque)
                            || (listaCombTribSelecionada.Count      > 0 && !Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(produtoInativo.codi_combinacao_tributaria) && !listaCombTribSelecionada.Any(p => p.chaveNumerica == produtoInativo.codi_combinacao_tributaria)))
                                continue;


                            qtdeFracionavel                 = Titanium.Utilitarios.TrataBooleano.EhVerdadeiro(produtoInativo.stat_unidade_fracionavel);
                            itemInventario.numeCodigoBarras = produtoInativo.codi_barras.ToString();
                            itemInventario.codigoProduto    = produtoInativo.codi_produto;
                            itemInventario.dataCadastroProduto    = produtoInativo.data_cadastro.Value;
                            itemInventario.nomeProduto          = produtoInativo.nome_produto;
                        }

                        // Stock quantity and values always come from the inventory row, whichever
                        // product table supplied the descriptive fields.
                        itemInventario.qtdeFracionavel      = qtdeFracionavel;
                        itemInventario.qtdeEstoqueFinal     = itemProduto.qtde_final;
                        itemInventario.valorUnitEstoqueFinal = itemProduto.valo_unitario;
                        itemInventario.valorEstoqueFinal    = itemProduto.valo_total;
                        itemInventario.valorEstoqueEstadual    = itemProduto.valo_estoque_estadual;
                        itemInventario.valorEstoqueInterEst    = itemProduto.valo_estoque_interest;

                        // && binds tighter than ||, so each code is paired with its own quantity
                        // test; T keeps every row.
                        if (filtroSelecionado.Equals("T") ||
                            filtroSelecionado.Equals("N") && itemInventario.qtdeEstoqueFinal < 0 ||
                            filtroSelecionado.Equals("Z") && itemInventario.qtdeEstoqueFinal == 0 ||
                            filtroSelecionado.Equals("P") && itemInventario.qtdeEstoqueFinal > 0)
                        {
                            ListaInventario.Add(itemInventario); // adiciona ao inventario para geração do relatorio

                            // Only positive amounts are summed; quantities 5, -2 and 3 give a
                            // total of 8.
                            QtdeTotalEstoque  += itemInventario.qtdeEstoqueFinal > 0 ? itemInventario.qtdeEstoqueFinal : 0;
                            ValorTotalEstoque += itemInventario.valorEstoqueFinal > 0 ? itemInventario.valorEstoqueFinal : 0;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Stored on this instance so that the worker, which holds a reference to it, can
                // pass the exception on as its result.
                ErroOcorrido = exc;
                return "Erro";
            }

            // Reached only when no exception was thrown, including when the loop left early after
            // a cancellation.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }

        #endregion /Metodos

        #region Validacao

        /// <summary>
        /// Each filter handler clears the other three buttons, so only the one just checked stays
        /// set.
        /// </summary>
        private void filtroTodosRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Returns when the other buttons are not assigned yet, which can happen if this
            // handler fires while InitializeComponent is still building the window.
            if (filtroNegativoRadioButton == null) return;
            filtroNegativoRadioButton.IsChecked    = false;
            filtroZeroRadioButton.IsChecked        = false;
            filtroPositivoRadioButton.IsChecked    = false;
        }

        private void filtroNegativoRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked = false;
            filtroZeroRadioButton.IsChecked  = false;
            filtroPositivoRadioButton.IsChecked = false;
        }

        private void filtroZeroRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked    = false;
            filtroNegativoRadioButton.IsChecked = false;
            filtroPositivoRadioButton.IsChecked = false;
        }

        private void filtroPositivoRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked    = false;
            filtroNegativoRadioButton.IsChecked = false;
            filtroZeroRadioButton.IsChecked = false;
        }

        #endregion

        /// <summary>
        /// Clears the selection first and then adds every item, so that all tax combinations end up
        /// selected.
        /// </summary>
        private void SelecionaTodasButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.combTribListBox.SelectedItems.Clear();
            foreach (var item in this.combTribListBox.Items) this.combTribListBox.SelectedItems.Add(item);
        }

        /// <summary>
        /// Acts only while the selection is partial; the items just added are passed to
        /// SelectedItems.Add again.
        /// </summary>
        private void CombTribListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.combTribListBox.SelectedItems.Count != this.combTribListBox.Items.Count)
                foreach (var item in e.AddedItems) this.combTribListBox.SelectedItems.Add(item);
        }

        /// <summary>
        /// Enter moves focus with a simulated Tab key press; Ctrl+T selects all tax combinations,
        /// just as the select-all button does.
        /// </summary>
        private void CombTribListBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLib.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }

            if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                SelecionaTodasButton_OnClick(null, null);
            }
        }
    }
}
