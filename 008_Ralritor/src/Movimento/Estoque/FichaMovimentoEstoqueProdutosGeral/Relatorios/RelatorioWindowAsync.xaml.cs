/*
 * Implements a WPF window that picks one of several stock reports, collects its filters and runs
 * the data load on a BackgroundWorker. The constructor builds the report list and shows or hides
 * filter panels according to company parameters. Both generate paths, the screen report and the
 * block H text file, go through gerarRelatorio. That method validates the filters, copies them
 * into locals and static fields, and starts the worker. The worker runs the query on a second
 * instance of this window, then drains produced items into ListaEstoque through Queue0, sorts
 * them, fills CMV and optionally writes the text file. On completion, the screen report is grouped
 * or the error is shown, and resources are released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using _MessageBox = System.Windows.MessageBox;
using Frota;
using Timer = System.Timers.Timer;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Static, so every instance shares it; it holds the report chosen in the last run of
        /// gerarRelatorio, and its Parametros list is cleared at the start of each run.
        /// </summary>
        public static Titanium.Controles.RelatorioBase relatorio;
        /// <summary>
        /// Stays null until the first run; gerarRelatorio replaces it with a new worker on each
        /// run, and the busy checks test it for null first.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// Receives the worker's error in RunWorkerCompleted; a non-blank message there shows the
        /// error instead of the grouped report.
        /// </summary>
        public Exception ErroOcorrido;
        public int PercentualProgresso;
        /// <summary>
        /// Static, so the second window instance created in gerarRelatorio and this one share the
        /// same list; it is replaced with a new list before each run and again after sorting.
        /// </summary>
        public static List<ItemEstoqueProdutoAgrupado> ListaEstoque;
        /// <summary>
        /// Set to false at the start of every run.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        /// <summary>
        /// True only for the text-file path: the F8 or block H button sets it before the folder
        /// checks, the screen-report button clears it, and the worker clears it again after a
        /// successful write.
        /// </summary>
        public static bool GerarArquivoTxtBlocoH;
        /// <summary>
        /// Read from a company parameter in the constructor and used as the caption of the
        /// counter-stock radio button.
        /// </summary>
        public string DescricaoEstoqueBalcao;
        /// <summary>
        /// "T" for counter plus warehouse, "B" for counter only, "D" for warehouse only; fixed to
        /// "B" when the warehouse panel is hidden, otherwise read from the radio buttons on each
        /// run.
        /// </summary>
        public static string EstoqueBalcaoDeposito;
        /// <summary>
        /// A percentage, so 30 means 30%; it is parsed from the text box on each run and divided by
        /// 100 when CMV is computed.
        /// </summary>
        public static decimal PercentualCMV;

        /// <summary>
        /// Bound to the selection list box, so the position of each entry is the SelectedIndex that
        /// selecoRelatorioListBox_SelectionChanged switches on; reordering entries changes which
        /// filter panels each report shows.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        private string tarefaAtual;

        public string TarefaAtual
        {
            // Returns the stored value without raising the event.
            get => tarefaAtual;
            set
            {
                // The value is stored before the event is raised, so handlers that read
                // TarefaAtual see the new text.
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised by the TarefaAtual setter with EventArgs.Empty on every assignment, even when the
        /// value has not changed.
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Builds the report list, applies company parameters to the filter panels and fills every
        /// filter combo box, so all filters have a selection before the first run.
        /// </summary>
        public RelatorioWindowAsync()
        {
            // The named controls used below exist only after InitializeComponent has run.
            InitializeComponent();

            // The progress panel stays hidden until gerarRelatorio passes validation.
            progressoStackPanel.Visibility = Visibility.Hidden;

            // Six fixed entries take indexes 0 to 5; the validity report, added below only when
            // its parameter is "S", always lands at index 6.
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase(
                    "Estoque de Produtos - Ordem de Código de Barras",
                    "Lista dos Estoques de Produtos/Mercadorias ordenado por Código de Barras.",
                    new EstoqueFisicoPorCodigoBarras()),

                new RelatorioBase(
                    "Estoque de Produtos - Ordem Alfabética",
                    "Lista dos Estoques de Produtos/Mercadorias ordenado por Nome de Produto.",
                    new EstoqueFisicoPorNomeProduto()),

                new RelatorioBase(
                    "Inventário Físico do Estoque por Grupo e Marca",
                    "Estoques de Produtos/Mercadorias agrupado por Grupo e Marca.",
                    new InventarioFisicoProdutoPorGrupoMarca()),

                new RelatorioBase(
                    "Inventário Financeiro do Estoque p/ Grupo e Marca",
                    "Lista entradas, Vendas e outras saídas de Produtos/Mercadorias.",
                    new InventarioFinanceiroProdutoPorGrupoMarca()),

                new RelatorioBase(
                    "Inventário Físico/Financeiro p/ Combinação Tributária",
                    "Lista o inventário com Descrição, NCM, Preço de Compra, agrupado por Combinação Tributária",
                    new InventarioSefazMtLC631()),
                
                new RelatorioBase(
                    "Estoque de Produtos - Lista para Conferência",
                    "Lista do Estoque Atual com espaço para informar a quantidade conferida. Por ordem Alfabética.",
                    new EstoqueFisicoParaConferencia(), false)
                
            };

            // verifica se deve exibir o relat´rio opcional do controle de validade
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CONTROLE_DE_VALIDADE_DE_PRODUTOS_SN) == "S")
                Relatorios.Add(new RelatorioBase(
                    "Estoque de Produtos - Controle de Validade",
                    "Estoques de Produtos/Mercadorias agrupado por Data de Vencimento, Grupo e Departamento.",
                    new InventarioFisicoProdutoValidade()));

            // verifica se deve exibir o combobox do fornecedor
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_POR_FORNECEDOR_SN) == "S")
            {
                // The supplier filter is shown only when stock per supplier is enabled; otherwise
                // the combo box keeps no items, and gerarRelatorio then sends supplier code 0.
                painelFornecedor.Visibility = Visibility.Visible;
                fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"),
                    "TODOS").ListaItens;
                // Selects the first entry so the supplier combo box never starts empty.
                fornecedorComboBox.SelectedIndex = 0;
            }

            // esconde o botao para gerar o arquivo txt do bloco H p/ o usuario caso o parametro nao esteja confingurado
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GERACAO_DE_ARQUIVO_TXT_BLOCO_H_DO_ESTOQUE_FISICO_SN) != "S")
                gerarAruivoTxtDominioButton.Visibility = Visibility.Collapsed;

            // This parameter text is used as the caption for the counter-stock option.
            DescricaoEstoqueBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
            // Shows the CMV percentage saved by the last run, because gerarRelatorio writes it
            // back to the same parameter.
            percentualCMVTextBox.Text = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_PERCENTUAL_CMV_CUSTO_DAS_MERCADORIAS_VENDIDAS_APURADO_MANUALMENTE);

            // The warehouse parameter decides whether the user may choose counter, warehouse or
            // both.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S")
            {
                // When the panel is shown, EstoqueBalcaoDeposito is read from the radio buttons on
                // each run.
                balcaoDepositoStackPanel.Visibility = Visibility.Visible;
                estoqueBalcaoRadioButton.Content = DescricaoEstoqueBalcao;
            }
            else
            {
                // With the panel hidden, gerarRelatorio never touches EstoqueBalcaoDeposito, so
                // the "B" set here stays in effect.
                balcaoDepositoStackPanel.Visibility = Visibility.Collapsed;
                // Being static, this value is shared with the window instance that runs the query.
                EstoqueBalcaoDeposito = "B";
            }

            // Binding the list and selecting index 0 raises SelectionChanged, which sets the
            // filter panels for the first report.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Both dates default to today, so the period is valid without any edits.
            dataInicialTextBox.Text = DateTime.Today.ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            marcaFabricanteComboBox.ItemsSource =
                new MarcasFabricantesItem(p => p.codi_marca_fabricante > 0, "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;

            departamentoComboBox.ItemsSource =
                new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;

            // Same pattern for sections, filtered on a positive codi_secao_estoque.
            secaoProdutoComboBox.ItemsSource = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, "TODAS").ListaItens;
            secaoProdutoComboBox.SelectedIndex = 0;

            grupoProdutoComboBox.ItemsSource =
                new GrupoProdutoItem(p => p.codi_grupo_produto > 0, "TODOS").ListaItens;
            grupoProdutoComboBox.SelectedIndex = 0;

            // Focus starts on the report list so the arrow keys and Enter work at once.
            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Resets the filter panels to a baseline and then adjusts them by list position; the case
        /// numbers match the order of the Relatorios entries.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // garante que a primeira chamada deste evento recebe a visilidade do panel de Data
            // pois na construção do form, algumas vezes não consegue acessar o panel
            // e o evento seguinte não é disparado para trocar a visibilidade
            periodoStackPanel.Visibility = Visibility.Visible;
            // CMV stays hidden unless the switch below shows it, so leaving a financial report
            // hides it again.
            percentualCMVStackPanel.Visibility = Visibility.Collapsed;
            // Resets the label that case 6 renames, so another report does not keep "Data de
            // Validade".
            periodoLabel.Content = "Período";

            // An index with no case, such as -1, keeps the baseline and leaves the price-type
            // panel as it was.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                // The two physical stock lists and the physical inventory by group and brand need
                // no price type.
                case 0:
                case 1:
                case 2:
                    tipoPrecoInventarioStackPanel.Visibility = Visibility.Hidden;
                    break;
                // The financial inventory and the tax-combination inventory both use CMV and the
                // price type.
                case 3:
                case 4:
                    percentualCMVStackPanel.Visibility = Visibility.Visible;
                    tipoPrecoInventarioStackPanel.Visibility = Visibility.Visible;
                    break;
                // The checklist report always uses today's date, which gerarRelatorio fills in, so
                // the period panel is hidden.
                case 5:
                    periodoStackPanel.Visibility = tipoPrecoInventarioStackPanel.Visibility = Visibility.Hidden;
                    break;
                // The validity report reuses the period fields as a range of expiry dates.
                case 6:
                    tipoPrecoInventarioStackPanel.Visibility = Visibility.Hidden;
                    periodoLabel.Content = "Data de Validade";
                    break;
            }
        }

        /// <summary>
        /// Maps Escape to close, F8 to the text file and F9 to the screen report, marking each key
        /// as handled.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // The called handlers do not use sender or args, so null is passed for both.
                sairButton_Click(null, null);
            }
            else if (e.Key == Key.F8)
            {
                // Calls the handler directly, so F8 starts the text-file path whether or not its
                // button is visible.
                gerarArquivoTxtBlocoHButton_Click(null, null);
                e.Handled = true;
            }
            else if (e.Key == Key.F9)
            {
                // F9 runs the same validation as the generate button.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the window; while a run is busy it first asks whether to cancel it.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // se está processando, faz pergunta ao usuario

            if (RelatorioWorker != null && RelatorioWorker.IsBusy &&
                MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                        ", Deseja Cancelar a geração do Relatório",
                    CorFundo.Vermelho,
                    BotoesVisiveis.SimNao) == BotaoSelecao.Opcao1)
            {
                // pergunta se ele deseja fechar a janela se está processando alguma coisa

                RelatorioWorker.CancelAsync();
                // Runs right after CancelAsync; the worker reads CancellationPending on its next
                // pass and disposes the product collection.
                RelatorioWorker.Dispose();
            }

            // Reached whatever the answer, so the window closes even when the user declines to
            // cancel.
            Close();
        }

        /// <summary>
        /// Turns Enter in the report list into a simulated Tab, so Enter moves focus to the next
        /// control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Simulated through the keyboard library instead of moving focus in code.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Builds the output path for the block H inventory text file and hands it to
        /// gerarRelatorio, which writes the file instead of grouping a screen report.
        /// </summary>
        private void gerarArquivoTxtBlocoHButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before the checks below, so after an early return the flag stays true until the
            // screen-report button resets it.
            GerarArquivoTxtBlocoH = true;
            // Without a shared folder no path can be built, so the run stops here.
            if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !",
                    CorFundo.Laranja);
                return;
            }

            string _nomeArquivoTxtEstoque;

            // cria pasta para os arquivos txt
            string _pasta_arquivos_efd = Path.Combine(Login.PastaArquivosComunsValrazo, "Efd");
            // The CNPJ becomes a subfolder name, so each company's files go under Efd/<cnpj>.
            string _cnpj = Login.EmpresaRegistrada.nume_cnpj;
            // After accents are removed, the name is split on every invalid file-name character
            // and joined with "_", so "A/B Ltda" becomes "A_B Ltda".
            string _nomeEmpresa = string.Join("_", TrataString.RemoveAcentos(Login.EmpresaRegistrada.nome_razao_social).Split(Path.GetInvalidFileNameChars()));
            // Combined only after the base folder path, because both folders are created in that
            // order below.
            string _pastaComCnpj = Path.Combine(_pasta_arquivos_efd, _cnpj);

            try
            {
                // The Efd folder is created before its CNPJ subfolder; any failure is reported
                // with the subfolder path and nothing is generated.
                if (!Directory.Exists(_pasta_arquivos_efd)) Directory.CreateDirectory(_pasta_arquivos_efd);
                if (!Directory.Exists(_pastaComCnpj)) Directory.CreateDirectory(_pastaComCnpj);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", não consegui acessar a Pasta: \n" + _pastaComCnpj,
                    CorFundo.Laranja);
                return;
            }

            // Uses the final date as typed, with "/" replaced by "-", before gerarRelatorio
            // validates or overwrites the dates.
            _nomeArquivoTxtEstoque = "INVENTARIO_DO_ESTOQUE_FISICO_" + dataFinalTextBox.Text.Replace("/", "-") + " " +
                                     _nomeEmpresa + ".TXT";
            // The full path is what RunWorkerCompleted tests to tell the file path from a screen
            // report.
            string _nomeCompletoArquivo = Path.Combine(_pastaComCnpj, _nomeArquivoTxtEstoque);

            // A non-empty path here suppresses AgrupaDados at completion.
            gerarRelatorio(_nomeCompletoArquivo);
        }

        /// <summary>
        /// Starts a screen report.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Clears any flag left by an aborted text-file attempt, so the worker skips the file
            // step.
            GerarArquivoTxtBlocoH = false;
            // An empty path is the signal, checked with IsNullOrWhiteSpace at completion, to group
            // and show the data on screen.
            gerarRelatorio("");
        }

        /// <summary>
        /// Validates the selection and filters and copies them into locals and static fields. It
        /// then starts a worker that loads, sorts and prices the stock items, and at completion
        /// either groups them on screen or stops after the text file. The worker code reads the
        /// captured locals, not the controls.
        /// </summary>
        private void gerarRelatorio(string nomeArquivoTxtEstoque)
        {
            // Only one run at a time: a busy worker blocks a new one instead of being replaced.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", Já existe um Relatório em processamento.",
                    CorFundo.Vermelho);
                return;
            }

            // Reset on every run.
            OperacaoAsyncCancelada = false;

            // Stored in the static field, so the second window instance that runs the query reads
            // the same report.
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // Catches both a non-report selection and a report without a report class.
            if (relatorio?.ClasseRelatorio is null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelho);
                return;
            }

            // Cleared before validation, so a run that stops early also leaves the list empty.
            relatorio.Parametros.Clear();
            // Each combo box must have a selection, because its SelectedValue is parsed as an int
            // further down.
            if (marcaFabricanteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a Marca/Fabricante não foi selecionada corretamente .",
                    CorFundo.Vermelho);
                marcaFabricanteComboBox.Focus();
                return;
            }

            if (departamentoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", O Departamento de Produtos não foi selecionado corretamente .",
                    CorFundo.Vermelho);
                departamentoComboBox.Focus();
                return;
            }

            if (secaoProdutoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a Seção de Produtos não foi selecionada corretamente .",
                    CorFundo.Vermelho);
                secaoProdutoComboBox.Focus();
                return;
            }

            if (grupoProdutoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", O Grupo de Produtos não foi selecionado corretamente .",
                    CorFundo.Vermelho);
                grupoProdutoComboBox.Focus();
                return;
            }

            // preenche a data de hoje para o relatorio de lista para conferência do estoque
            if (relatorio.ClasseRelatorio is EstoqueFisicoParaConferencia )
            {
                // The checklist report is always for today, so both dates are overwritten before
                // parsing.
                dataInicialTextBox.Text = dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            }

            // Either date failing to parse stops the run and focuses the initial date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido",
                    CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and form a single-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final",
                    CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Shown only after every check passes, so a rejected run leaves no progress display.
            progressoStackPanel.Visibility = Visibility.Visible;

            // int.Parse throws on a non-numeric value, so every entry in these lists is expected
            // to carry a numeric key.
            int codigoMarcaSelecionada = int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
            int codigoDepartamentoSelecionado = int.Parse(departamentoComboBox.SelectedValue.ToString());
            int codigoGrupoSelecionado = int.Parse(grupoProdutoComboBox.SelectedValue.ToString());
            int codigoSecaoSelecionada = int.Parse(secaoProdutoComboBox.SelectedValue.ToString());
            // 0 means no price type chosen, 1 purchase price, 2 sale price.
            int precoSelecionado = 0;
            if (TrataBooleano.EhVerdadeiro(precoCompraRadioButton.IsChecked)) precoSelecionado = 1;
            else if (TrataBooleano.EhVerdadeiro(precoVendaRadioButton.IsChecked)) precoSelecionado = 2;
            // Dots are stripped before parsing, so "1.234,50" reads as 1234.50 under a
            // comma-decimal culture; a text that fails to parse leaves PercentualCMV at 0.
            decimal.TryParse(percentualCMVTextBox.Text.Replace(".", ""), out PercentualCMV);
            // The percentage is saved with two decimals, and the constructor reloads it on the
            // next opening.
            GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada,
                Parametros.E_PERCENTUAL_CMV_CUSTO_DAS_MERCADORIAS_VENDIDAS_APURADO_MANUALMENTE,
                $"{PercentualCMV:n2}");

            // Read only when the panel is visible: both → "T", counter → "B", otherwise "D".
            if (balcaoDepositoStackPanel.Visibility == Visibility.Visible)
                EstoqueBalcaoDeposito = estoqueTodosRadioButton.IsChecked == true
                    ? "T"
                    : estoqueBalcaoRadioButton.IsChecked == true
                        ? "B"
                        : "D";

            // Stays 0 when the supplier list is unused or its value is not numeric.
            int codigoFornecedorSelecionado = 0;
            if (fornecedorComboBox.SelectedValue != null)
                int.TryParse(fornecedorComboBox.SelectedValue.ToString(), out codigoFornecedorSelecionado);

            // "T" keeps all stock levels; "N", "Z" and "P" select negative, zero or positive
            // stock, checked in that order.
            string filtroPosNegSelecionado = "T";
            if (filtroNegativoRadioButton.IsChecked.Value) filtroPosNegSelecionado = "N";
            else if (filtroZeroRadioButton.IsChecked.Value) filtroPosNegSelecionado = "Z";
            else if (filtroPositivoRadioButton.IsChecked.Value) filtroPosNegSelecionado = "P";

            // define se vai obter flags de baixa devido a operacoes nao fiscais financeiro no inventario por grupo e marca
            bool ehFinanceiro = relatorio.ClasseRelatorio is InventarioFinanceiroProdutoPorGrupoMarca ||
                                relatorio.ClasseRelatorio is InventarioSefazMtLC631;

            ListaEstoque = new List<ItemEstoqueProdutoAgrupado>();

            // o worker executa a tarefa demorada em paralelo
            // e esta janela eh a que tem a interface com o usuario
            var geradorRelatorio = new RelatorioWindowAsync();
            // Captured by the completion handler to report the elapsed seconds when an error
            // occurs.
            var horaInicio = DateTime.Now;

            // Progress reports and cancellation are enabled, since the loop below reports progress
            // and checks CancellationPending.
            RelatorioWorker = new BackgroundWorker {WorkerReportsProgress = true, WorkerSupportsCancellation = true};
            // Runs on a worker thread: it loads and drains the data, sorts it, computes CMV and,
            // on the text-file path, writes the file.
            RelatorioWorker.DoWork += (o, args) =>
            {
                // atualiza label que avisa o usuario atual
                // após esta linha o codigo pula para a thread do UI
                geradorRelatorio._RelatorioWindowAsync_TarefaAtualModificada(this, new EventArgs());

                // dados para o relatorio para gerar o txt
                List<ItemEstoqueProdutoAgrupado> arquivoTxtEstoqueItens = null;

                // The bar starts at 5% before the query runs.
                int percentualProgresso = 5;
                RelatorioWorker.ReportProgress(percentualProgresso);

                // funcao como parâmetro que agrupa os resultados para serem impressos corretamente.
                Task.Factory.StartNew(() =>
                {
                    // Set before the query and cleared after it, so it stays set only if
                    // ExecutaQueryLinqRelatorio throws; Wait then rethrows and the worker ends
                    // with that error.
                    InicioExecutaRelatorioException
                        = new Exception(Login.UsuarioRegistrado.nome_usuario + ", Não foi possível obter o relatório");
                    // Runs on the second window instance, which produces the items this loop
                    // drains.
                    geradorRelatorio.ExecutaQueryLinqRelatorio(codigoMarcaSelecionada,
                        codigoDepartamentoSelecionado, codigoSecaoSelecionada, codigoGrupoSelecionado,
                        precoSelecionado, filtroPosNegSelecionado, codigoFornecedorSelecionado,
                        ehFinanceiro);
                    InicioExecutaRelatorioException = null;
                }).Wait();

                // The loop polls until the producer marks vcon_Produtos as completed. Each pass
                // first moves one queued item into ListaEstoque, then moves whatever is currently
                // available into Queue0.
                while (!ListaProdutosConsulta.vcon_Produtos.IsCompleted)
                {
                    // consome de quem está recebendo
                    if (Queue0.TryDequeue(out var item))
                        if (item != null)
                            ListaEstoque.Add((ItemEstoqueProdutoAgrupado) item);

                    // Moves every item the collection can hand over right now into Queue0 without
                    // waiting.
                    while (ListaProdutosConsulta.vcon_Produtos.TryTake(out var itemEnumerado))
                        Queue0.Enqueue(itemEnumerado);

                    // checa se usuario fechou a janela para interromper o processamento
                    if (RelatorioWorker != null && RelatorioWorker.CancellationPending)
                        ListaProdutosConsulta.vcon_Produtos.Dispose();

                    // The bar moves 4 points per pass and stops at 95: pass 1 shows 9%, and pass
                    // 23 would reach 97 and is held at 95.
                    percentualProgresso += 4;
                    if (percentualProgresso > 95) percentualProgresso = 95;
                    RelatorioWorker.ReportProgress(percentualProgresso);
                }

                // On cancellation the worker marks itself cancelled and skips sorting, CMV and the
                // file, so completion shows no report.
                if (RelatorioWorker != null && RelatorioWorker.CancellationPending) args.Cancel = true;
                else
                {
                    // consome resto de quem está recebendo
                    while (Queue0.TryDequeue(out var item))
                        if (item != null)
                            ListaEstoque.Add((ItemEstoqueProdutoAgrupado) item);
                    // ordena pela descrição do agrupador (grupo, marca, etc) e despois pela descrição ANSI
                    ListaEstoque = ListaEstoque.Where(p => p != null).ToList()
                        .OrderBy(p => p.DescricaoAgrupamento)
                        .ThenBy(p => p.DescricaoTemporaria).ToList();
                    // Queue0 is emptied so a later run starts without leftover items.
                    Queue0.Clear();

                    // verifica se tem percentual CMV para ser aplicado no relatório
                    // tipo de faturamento do sistema pos restaurante
                    bool contemCMV = false;
                    // CMV = PercentualCMV/100 × (EstoqueBalcao + ValorPVendaGourmetTemperatura +
                    // ValorPVendaGelado), with the last term halved when there is warehouse stock:
                    // at 30%, 10 + 4 + 6 gives 6.0, or 0.3 × (10 + 4 + 3) = 5.1 with warehouse
                    // stock.
                    foreach (var itemEstoqueProduto in ListaEstoque)
                    {
                        if (itemEstoqueProduto.EstoqueDeposito > 0.0m)
                            itemEstoqueProduto.CMV = PercentualCMV / 100.0m * (itemEstoqueProduto.EstoqueBalcao +
                                itemEstoqueProduto.ValorPVendaGourmetTemperatura +
                                itemEstoqueProduto.ValorPVendaGelado / 2m);
                        else
                            itemEstoqueProduto.CMV = PercentualCMV / 100.0m *
                                (itemEstoqueProduto.EstoqueBalcao + itemEstoqueProduto.ValorPVendaGourmetTemperatura +
                                 itemEstoqueProduto.ValorPVendaGelado);

                        // caso algum produto tenha CMV diferente de zero
                        // assume-se que extisa percentual informado
                        if (itemEstoqueProduto.CMV > 0m) contemCMV = true;
                    }

                    // Passed to the report generator as a flag; with PercentualCMV at 0 every CMV
                    // is 0, and the flag is false.
                    GeradorRelatorio.ContemCMV = contemCMV;

                    // Builds a separate item list carrying only the quantity for the chosen stock
                    // location.
                    if (GerarArquivoTxtBlocoH)
                    {
                        // processa os itens selecionados relacionados ao bloco H
                        arquivoTxtEstoqueItens = new List<ItemEstoqueProdutoAgrupado>();
                        foreach (ItemEstoqueProdutoAgrupado itemEstoqueProduto in ListaEstoque)
                        {
                            // The quantity written to the file depends on EstoqueBalcaoDeposito:
                            // with counter 8 and warehouse 5, "T" gives 13, "B" gives 8 and "D"
                            // gives 5.
                            decimal estoque;
                            switch (EstoqueBalcaoDeposito)
                            {
                                // balcao + depósito
                                case "T":
                                    // With "T", items without warehouse stock are left out of the
                                    // file; with counter 8 and warehouse 0, the item is skipped.
                                    if (itemEstoqueProduto.EstoqueDeposito > 0)
                                    {
                                        estoque = itemEstoqueProduto.EstoqueBalcao + itemEstoqueProduto.EstoqueDeposito;
                                        arquivoTxtEstoqueItens.Add(new ItemEstoqueProdutoAgrupado(
                                            itemEstoqueProduto.CodigoInternoProduto, itemEstoqueProduto.CodigoBarras,
                                            itemEstoqueProduto.CodigoSecao, itemEstoqueProduto.CodigoGrupo,
                                            itemEstoqueProduto.CodigoDepartamento, itemEstoqueProduto.CodigoMarca,
                                            itemEstoqueProduto.NomeProduto,
                                            itemEstoqueProduto.DescricaoAlfanumerica,
                                            estoque, itemEstoqueProduto.ValorPCusto, itemEstoqueProduto.ValorPVenda1,
                                            itemEstoqueProduto.ValorPVendaGelado, itemEstoqueProduto.ValorPCustoMedio,
                                            itemEstoqueProduto.ValorPCustoContabil,
                                            itemEstoqueProduto.SituacaoCadastroSn,
                                            itemEstoqueProduto.CodigoCombinacaoTributaria,
                                            itemEstoqueProduto.CodigoNCM, itemEstoqueProduto.CodigoCFOP,
                                            itemEstoqueProduto.Servico_SN, itemEstoqueProduto.CPF_CNPJ_Fornecedor));
                                    }

                                    break;

                                // balcao
                                case "B":
                                    // With "B", every item is written with its counter quantity,
                                    // even zero or negative.
                                    estoque = itemEstoqueProduto.EstoqueBalcao;
                                    arquivoTxtEstoqueItens.Add(new ItemEstoqueProdutoAgrupado(
                                        itemEstoqueProduto.CodigoInternoProduto, itemEstoqueProduto.CodigoBarras,
                                        itemEstoqueProduto.CodigoSecao, itemEstoqueProduto.CodigoGrupo,
                                        itemEstoqueProduto.CodigoDepartamento, itemEstoqueProduto.CodigoMarca,
                                        itemEstoqueProduto.NomeProduto,
                                        itemEstoqueProduto.DescricaoAlfanumerica,
                                        estoque, itemEstoqueProduto.ValorPCusto, itemEstoqueProduto.ValorPVenda1,
                                        itemEstoqueProduto.ValorPVendaGelado, itemEstoqueProduto.ValorPCustoMedio,
                                        itemEstoqueProduto.ValorPCustoContabil, itemEstoqueProduto.SituacaoCadastroSn,
                                        itemEstoqueProduto.CodigoCombinacaoTributaria,
                                        itemEstoqueProduto.CodigoNCM, itemEstoqueProduto.CodigoCFOP,
                                        itemEstoqueProduto.Servico_SN, itemEstoqueProduto.CPF_CNPJ_Fornecedor));
                                    break;

                                // deposito
                                case "D":
                                    // With "D", only items with positive warehouse stock are
                                    // written.
                                    if (itemEstoqueProduto.EstoqueDeposito > 0)
                                    {
                                        estoque = itemEstoqueProduto.EstoqueDeposito;
                                        arquivoTxtEstoqueItens.Add(new ItemEstoqueProdutoAgrupado(
                                            itemEstoqueProduto.CodigoInternoProduto, itemEstoqueProduto.CodigoBarras,
                                            itemEstoqueProduto.CodigoSecao, itemEstoqueProduto.CodigoGrupo,
                                            itemEstoqueProduto.CodigoDepartamento, itemEstoqueProduto.CodigoMarca,
                                            itemEstoqueProduto.NomeProduto,
                                            itemEstoqueProduto.DescricaoAlfanumerica,
                                            estoque, itemEstoqueProduto.ValorPCusto, itemEstoqueProduto.ValorPVenda1,
                                            itemEstoqueProduto.ValorPVendaGelado, itemEstoqueProduto.ValorPCustoMedio,
                                            itemEstoqueProduto.ValorPCustoContabil,
                                            itemEstoqueProduto.SituacaoCadastroSn,
                                            itemEstoqueProduto.CodigoCombinacaoTributaria,
                                            itemEstoqueProduto.CodigoNCM, itemEstoqueProduto.CodigoCFOP,
                                            itemEstoqueProduto.Servico_SN, itemEstoqueProduto.CPF_CNPJ_Fornecedor));
                                    }

                                    break;
                            }
                        }

                        // gera o txt para importacao do bloco H da declaração de Sped Fiscal para a Dominio
                        if (EstoqueFisicoPorCodigoBarras.GerarArquivoTxtBlocoHSpedFiscal(arquivoTxtEstoqueItens,
                                dataFinal,
                                nomeArquivoTxtEstoque) == "")
                        {
                            // An empty return string means the file was written, so the flag is
                            // cleared before asking whether to open the folder.
                            GerarArquivoTxtBlocoH = false;
                            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                                        ", Deseja abrir a pasta e importar o arquivo para a Declaração do Bloco H de Estoque Físico ? " +
                                                        nomeArquivoTxtEstoque,
                                    CorFundo.Laranja, BotoesVisiveis.SimNao) == BotaoSelecao.Opcao1)
                            {
                                // Only the directory of the written file is passed on.
                                string pasta = Path.GetDirectoryName(nomeArquivoTxtEstoque);
                                ET.OpenFolderAndSelectFile(pasta);
                            }
                            else
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                                     ", arquivo txt gerado com sucesso: " + nomeArquivoTxtEstoque);
                        }
                    }
                }
            };

            // Updates the status, elapsed time and percentage; UserState is read as "status|time"
            // and split on "|".
            RelatorioWorker.ProgressChanged += (object o, ProgressChangedEventArgs args) =>
            {
                // Index 0 is the status text and index 1 the elapsed time.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = $"{args.ProgressPercentage}%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            // Runs after DoWork ends, whether it finished, was cancelled or threw.
            RelatorioWorker.RunWorkerCompleted += (sender, args) =>
            {
                // Disposed here as well, so the producer's collection is released on every
                // outcome.
                ListaProdutosConsulta.vcon_Produtos.Dispose();
                // The query instance is closed whatever the result.
                geradorRelatorio.Close();

                // The worker's error, if any, is copied into ErroOcorrido before the check. A screen
                // report is grouped only when the run was not cancelled and no text file path was given.
                if (args.Error != null) ErroOcorrido = args.Error;
                // Elapsed time is cast to whole seconds: 12.7 seconds shows as 12.
                if (!String.IsNullOrWhiteSpace(ErroOcorrido?.Message))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Erro Ocorrido: " + ErroOcorrido.Message + "\n Parando Geração: " +
                                         ( (int) ( DateTime.Now - horaInicio ).TotalSeconds ) + " Segundos", CorFundo.Vermelho);
                // agrupa pelo tipo selecionado para visualizar na tela
                else if (!args.Cancelled && string.IsNullOrWhiteSpace(nomeArquivoTxtEstoque)) AgrupaDados();

                // libera memória
                DisposeRelatorio();
            };

            // inicia thread responsavel pela tarefa demorada
            RelatorioWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Dims the owner window while this one is active and puts focus on the initial date.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Opacity 0.3 makes it plain that the owner is behind this window.
            if (Owner != null) Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Restores the owner's full opacity when focus leaves.
        /// </summary>
        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
