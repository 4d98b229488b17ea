/*
 * A WPF window that prints one of two reports. One is a day-by-day listing for a single product
 * over a period; the other is an opening and closing term filled only from parameters. The
 * constructor loads the report choices, a default period of the previous month, the stored book
 * number, the products that appear in fiscal_lmc and the first accountant row.
 * gerarRelatorioButton_Click validates the inputs and prints the term at once. For the daily
 * listing it starts a BackgroundWorker, and a second, hidden instance of this window runs
 * CarregaDadosRelatorio to fill the static ListaLMC. That instance reports progress through the
 * TarefaAtual setter, the TarefaAtualModificada event and ReportProgress to the progress labels.
 * ListaLMC, GeracaoRptEmAndamento and ContadorCrc are static, so both instances share them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Key = System.Windows.Input.Key;

namespace Ralritor.Movimento.SpedFiscal.Lmc.Relatorios
{
  public partial class RelatorioWindowAsync : Window
  {
    /// <summary>
    /// Set to the selected RelatorioBase on each generate click; its Parametros are cleared and
    /// refilled before a Report is built from it.
    /// </summary>
    public RelatorioBase relatorio;
    /// <summary>
    /// Static so that the hidden generator instance writes into the same list that
    /// RunWorkerCompleted of the calling window reads. It is replaced by a new empty list on every
    /// generate click, before any validation.
    /// </summary>
    public static List<ItemLMC> ListaLMC;
    /// <summary>
    /// Set to true at the start of DoWork and reset to false both at the end of a successful
    /// CarregaDadosRelatorio and in RunWorkerCompleted. While it is true,
    /// gerarRelatorioButton_Click refuses a new run.
    /// </summary>
    public static bool GeracaoRptEmAndamento;
    /// <summary>
    /// CarregaDadosRelatorio resets both to zero at the start of every run.
    /// </summary>
    public static decimal QtdeTotalEstoque, ValorTotalEstoque;
    /// <summary>
    /// Holds the accountant's name and registration number joined by a newline. It stays at its
    /// last value (null if never loaded), and the term report then receives a placeholder text
    /// instead.
    /// </summary>
    public static string ContadorCrc;
    /// <summary>
    /// Created anew for each daily-listing run and stays null until the first one; sairButton_Click
    /// checks it before asking to cancel.
    /// </summary>
    public BackgroundWorker RelatorioWorker;
    /// <summary>
    /// Filled by the catch in CarregaDadosRelatorio on the generator instance; DoWork passes it on
    /// as the worker result so that the completion handler takes the exception branch.
    /// </summary>
    public Exception ErroOcorrido;
    /// <summary>
    /// Must be assigned before TarefaAtual, because the TarefaAtualModificada handler reads the
    /// percentage at the moment the setter raises the event.
    /// </summary>
    public int PercentualProgresso;

    public event EventHandler TarefaAtualModificada;
    private string tarefaAtual;
    /// <summary>
    /// Every assignment raises TarefaAtualModificada. Values must contain a '|', because
    /// ProgressChanged splits on it and reads parts [0] and [1]; without the pipe, reading [1]
    /// throws.
    /// </summary>
    public string TarefaAtual
    {
      get { return tarefaAtual; }
      set
      {
        tarefaAtual = value;
        TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// The order matters: index 0 is Lmc and index 1 is AberturaEncerramentoLmc. The selection
    /// switch and relatorioSelecionado both depend on these positions.
    /// </summary>
    public List<RelatorioBase> Relatorios { get; set; }

    /// <summary>
    /// This constructor also runs for the hidden generator instance created in
    /// gerarRelatorioButton_Click, so the database loads below repeat for every daily-listing run.
    /// </summary>
    public RelatorioWindowAsync()
    {
      InitializeComponent();
      progressoStackPanel.Visibility = Visibility.Collapsed;

      Relatorios = new List<RelatorioBase>();
      Relatorios.Add(new RelatorioBase("LMC-Livro de Movimentação de Combustíveis",
                                       "Imprime o L.M.C. de acordo com a Portaria DNC nº 26/1992",
                                       new Lmc()));

      Relatorios.Add(new RelatorioBase("Termo de Abertura e de Encerramento do LMC",
                                       "Imprime a página de Abertura e a página de Encerramento",
                                       new AberturaEncerramentoLmc()));

      selecaoRelatorioListBox.ItemsSource = Relatorios;
      selecaoRelatorioListBox.SelectedIndex = 0;

      // The default start is day 1 of the previous month. Calling AddMonths(-1) for both year and
      // month handles January: any day in January gives 1 December of the prior year.
      var dataInicio = new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
      dataInicialTextBox.Text = dataInicio.ToShortDateString();
      // DaysInMonth gives the last day of the same month, so February ends on 28 or 29 depending
      // on the year.
      var dataFim = new DateTime(dataInicio.Year, dataInicio.Month, DateTime.DaysInMonth(dataInicio.Year, dataInicio.Month));
      dataFinalTextBox.Text = dataFim.ToShortDateString();

      // The book number is read from a stored parameter of the registered company; it can be
      // edited before printing.
      numeroLivroTextBox.Text = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.FiscalLmcNumeroLivroAtual);

      var listaProdutosComVendaNoPeriodo = new List<ItemCaixaCombinacao>();

      using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
      {
        // Product codes are taken distinct across every fiscal_lmc row, with no filter on date or
        // company.
        var listaCodigoProdutoLmc = (from p in contexto.fiscal_lmc
                                    select p.codi_produto).Distinct().ToList();

        foreach (var itemProduto in listaCodigoProdutoLmc)
        {
          // Codes that have no matching ralritor_produto row are skipped, so they never reach the
          // combo.
          var empresa = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProduto);
          if (empresa == null)
            continue;
          // chaveInteira becomes the combo's value; the daily listing later parses it with
          // int.Parse as the product code.
          listaProdutosComVendaNoPeriodo.Add(new ItemCaixaCombinacao
          {
            chaveInteira = empresa.codi_produto,
            texto = empresa.nome_produto + " Cód. " + empresa.codi_barras
          });
        }

        //Carrega o primeiro contador cadastrado e insere na variável ContadorCrc
        var contadorEmpresa = contexto.fiscal_contabilista.FirstOrDefault();
        // Only the first accountant row returned is used. With no rows, ContadorCrc keeps its
        // previous value.
        if (contadorEmpresa != null)
          ContadorCrc = contadorEmpresa.nome_contabilista + "\n" + contadorEmpresa.nume_registro;
      }


      // Items are sorted by display text and the first one is selected; an empty list leaves
      // SelectedValue null, which validation rejects.
      produtoComboBox.ItemsSource = listaProdutosComVendaNoPeriodo.OrderBy(p => p.texto);
      produtoComboBox.SelectedIndex = 0;

      numeroLivroTextBox.Focus();
    }

    /// <summary>
    /// Index 0 shows the period and initial-page fields; index 1 shows the opening and closing
    /// fields. Any other index, such as -1, leaves the visibility unchanged.
    /// </summary>
    private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      switch (selecaoRelatorioListBox.SelectedIndex)
      {
        case 0:
          periodoStackPanel.Visibility = paginaInicialStackPanel.Visibility = Visibility.Visible;
          aberturaFechamentoStackPanel.Visibility = Visibility.Collapsed;
          break;
        case 1:
          periodoStackPanel.Visibility = paginaInicialStackPanel.Visibility = Visibility.Collapsed;
          aberturaFechamentoStackPanel.Visibility = Visibility.Visible;
          break;
      }
    }

    /// <summary>
    /// Escape goes through the same exit path as the button, and F9 the same generate path; both
    /// pass null sender and args.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        e.Handled = true;
        sairButton_Click(null, null);
      }
      else if (e.Key == Key.F9)
      {
        gerarRelatorioButton_Click(null, null);
        e.Handled = true;
      }
    }

    private void sairButton_Click(object sender, RoutedEventArgs e)
    {
      // The user is asked only while a run is in progress. The window closes whatever the answer,
      // and closing it does not clear GeracaoRptEmAndamento.
      if (RelatorioWorker != null &&
          RelatorioWorker.IsBusy &&
          MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório") == BotaoSelecao.OpcaoSim)
      {
        RelatorioWorker.CancelAsync();
        RelatorioWorker.Dispose();
      }

      Close();
    }

    /// <summary>
    /// Enter in the list box is swallowed and turned into a simulated Tab key press, which moves
    /// focus to the next control.
    /// </summary>
    private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Return)
      {
        e.Handled = true;
        KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
      }
    }

    /// <summary>
    /// After the product popup closes, the combo is reloaded with every product whose tipo_produto
    /// is not "*", replacing the fiscal_lmc-based list. The previously selected value is restored
    /// when it is still present.
    /// </summary>
    private void produtoButton_Click(object sender, RoutedEventArgs e)
    {
      var listaProduto = new ListaProduto(null, "")
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = produtoComboBox,
          TipoComboBoxItem = typeof(ProdutoItem),
          OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.ListagemProduto, TipoPermissao.Visualizar, null, false, false)
        }
      };

      // A static property, set before the popup is shown, so it applies to ListaProduto as a whole
      // rather than to this instance.
      ListaProduto.TipoProdutoMercadoria = "*";

      new Popup(listaProduto, Window.GetWindow(this)).ShowDialog();

      var produtoAtual                   = produtoComboBox.SelectedValue;
      produtoComboBox.ItemsSource        = new ProdutoItem(p => p.tipo_produto != "*").ListaItens;
      produtoComboBox.SelectedValue      = produtoAtual;
    }

    /// <summary>
    /// Validation runs in this order: run in progress, report chosen, period parsed (Lmc only),
    /// start not after end, product chosen, then the branch-specific fields. Each failure shows a
    /// message and moves focus.
    /// </summary>
    private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
    {
      if (GeracaoRptEmAndamento)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Amarelo);
        return;
      }

      // The as-cast yields null when nothing is selected, and the null-conditional then leaves
      // classeRelatorio null.
      relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
      var classeRelatorio = relatorio?.ClasseRelatorio;
      if (classeRelatorio == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
        return;
      }

      // ListaLMC is reset before validation, so even a rejected click leaves it empty.
      ListaLMC = new List<ItemLMC>();

      // For the term report both dates stay at MinValue here, so the comparison below passes and
      // the real dates are parsed later.
      DateTime dataInicial = DateTime.MinValue, dataFinal = DateTime.MinValue;

      // TryParse uses the current culture, matching the ToShortDateString text written by the
      // constructor.
      if (classeRelatorio is Lmc)
        if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
            !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período está inconsistente.", CorFundo.Vermelho);
          dataInicialTextBox.Focus();
          return;
        }
      // There is no return here; the else-if chain alone keeps the later branches from running.
      if (dataInicial > dataFinal)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
        aberturaLivroTextBox.Focus();
      }

      else if (produtoComboBox.SelectedValue == null)
      {
        // A null product arises when the combo list was empty or nothing was picked.
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você deve selecionar um Produto Combustível", CorFundo.Vermelho);
        produtoComboBox.Focus();
      }
      else if (classeRelatorio is AberturaEncerramentoLmc)
      {
        // Because of short-circuit evaluation, the opening date is not parsed when the closing
        // date fails. No order between the two dates is checked.
        if (!DateTime.TryParse(fechamentoLivroTextBox.Text, out dataFinal) ||
            !DateTime.TryParse(aberturaLivroTextBox.Text, out dataInicial))
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período de Abertura/Fechamento está inconsistente.", CorFundo.Vermelho);
          aberturaLivroTextBox.Focus();
          return;
        }

        var numeroPaginaFinal = 0;
        // Text that fails to parse leaves 0, which the check below rejects along with negative
        // values.
        int.TryParse(totalPaginasTextBox.Text, out numeroPaginaFinal);
        if (numeroPaginaFinal < 1)
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº total de Páginas dever ser maior que zero", CorFundo.Vermelho);
          totalPaginasTextBox.Focus();
          return;
        }

        var numeroLmc = 0;
        // Only validated as a number; the parameter below receives the text exactly as typed, not
        // the parsed value.
        int.TryParse(numeroLivroTextBox.Text, out numeroLmc);
        if (numeroLmc < 1)
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº do Livro dever ser maior que zero", CorFundo.Vermelho);
          numeroLivroTextBox.Focus();
          return;
        }

        // The term takes its content from parameters, so it is bound to the empty ListaLMC.
        classeRelatorio.SetDataSource(ListaLMC);

        // Clearing first ensures that no parameter from an earlier run, such as
        // numeroPaginaInicial, is carried over.
        relatorio.Parametros.Clear();
        relatorio.DefineParametro("numeroLmc", numeroLivroTextBox.Text);
        relatorio.DefineParametro("numeroPaginaFinal", numeroPaginaFinal);
        relatorio.DefineParametro("nomeEmpresa", Login.EmpresaRegistrada.nome_razao_social);
        relatorio.DefineParametro("enderecoBairroEmpresa", Login.EmpresaRegistrada.ende_logradouro + ", " + Login.EmpresaRegistrada.ende_numero + " - " + Login.EmpresaRegistrada.ende_bairro);
        // If the company has no municipality, both parts are null and the value becomes " / ".
        relatorio.DefineParametro("cidadeUFEmpresa", Login.EmpresaRegistrada.sistema_municipio?.nome_municipio + " / " + Login.EmpresaRegistrada.sistema_municipio?.esta_municipio);
        relatorio.DefineParametro("cnpjEmpresa", TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj));
        relatorio.DefineParametro("registroJuntaComercial", Login.EmpresaRegistrada.nume_junta_comercial);
        relatorio.DefineParametro("iEEmpresa", TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual));
        // Falls back to a placeholder when no accountant was loaded.
        relatorio.DefineParametro("contadorCrc", ContadorCrc ?? "Contador / Nº CRC");

        relatorio.DefineParametro("dataAbertura", dataInicial.ToShortDateString());
        relatorio.DefineParametro("dataEncerramento", dataFinal.ToShortDateString());
        relatorio.DefineParametro("nomeDistribuidora", distribuidoraTextBox.Text);
        relatorio.DefineParametro("capacidadeArmazenamento", capacidadeTextBox.Text);
        relatorio.DefineParametro("nomeProduto", produtoComboBox.Text);

        relatorio.FonteDeDadosLocal = true;
        // The term is printed on the UI thread, with no worker involved; the Report object is not
        // kept.
        new Report(relatorio);
        progressoStackPanel.Visibility = Visibility.Collapsed;
      }
      else //Lmc
      {
        var numeroPaginaInicial = 0;
        // A page number that fails to parse or is below 1 is rejected, just like the book number.
        int.TryParse(numeroPaginaInicialTextBox.Text, out numeroPaginaInicial);
        if (numeroPaginaInicial < 1)
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº da Página inicial dever ser maior que zero", CorFundo.Vermelho);
          numeroPaginaInicialTextBox.Focus();
          return;
        }

        // SelectedValue is non-null here because the earlier branch rejected null; its string form
        // is the chaveInteira set when the combo was filled.
        var produtoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString());
        progressoStackPanel.Visibility = Visibility.Visible;

        // With the two entries in Relatorios, this branch is reached only for index 0, which is
        // the only value CarregaDadosRelatorio acts on.
        var relatorioSelecionado = int.Parse(selecaoRelatorioListBox.SelectedIndex.ToString());

        // Codes: T is all, N negative, Z zero, P positive closing stock. They are read here on the
        // UI thread because DoWork must not touch the controls.
        var filtroSelecionado = "T";
        if (filtroNegativoRadioButton.IsChecked.Value) filtroSelecionado = "N";
        else if (filtroZeroRadioButton.IsChecked.Value) filtroSelecionado = "Z";
        else if (filtroPositivoRadioButton.IsChecked.Value) filtroSelecionado = "P";

        // A separate instance that is never shown. It does the loading, so its
        // PercentualProgresso, TarefaAtual and ErroOcorrido are its own, while ListaLMC is shared
        // because it is static.
        var geradorRelatorio = new RelatorioWindowAsync();

        RelatorioWorker = new BackgroundWorker
        {
          WorkerReportsProgress = true,
          WorkerSupportsCancellation = true
        };

        // Runs on a thread-pool thread; it only uses values captured earlier, never controls.
        RelatorioWorker.DoWork += (o, args) =>
        {
          GeracaoRptEmAndamento = true;

          // Forwards each TarefaAtual change to ReportProgress. BackgroundWorker raises
          // ProgressChanged on the thread that called RunWorkerAsync, which is the UI thread here.
          geradorRelatorio.TarefaAtualModificada += (o, args) => RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);

          var retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, produtoSelecionado, relatorioSelecionado, filtroSelecionado);

          // Result encoding: true on success; otherwise the stored exception, or the returned
          // string when no exception was stored. The completion handler branches on these types.
          if (retorno == "Sucesso")
            args.Result = true;
          else
            args.Result = geradorRelatorio.ErroOcorrido ?? (object)retorno;
        };

        // For "…produto|12s  Processando 3 de 8 itens", part [0] goes to the status label and part
        // [1] to the elapsed label.
        RelatorioWorker.ProgressChanged += (o, args) =>
        {
          statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
          tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
          progressoLabel.Content = args.ProgressPercentage + "%";
          progressoProgressBar.Value = args.ProgressPercentage;
        };

        // Runs on the UI thread. It clears the busy flag and closes the hidden generator window
        // before looking at the result.
        RelatorioWorker.RunWorkerCompleted += (o, args) =>
        {
          GeracaoRptEmAndamento = false;
          geradorRelatorio.Close();
          if (args.Result is bool)
          {
            // An empty list can mean no rows in the period or every row filtered out. This return
            // also skips LimpaLixo and leaves the progress panel visible.
            if (ListaLMC.Any() == false)
            {
              carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
              return;
            }
                      
            // The query has no ordering, so rows are sorted by date here before binding.
            classeRelatorio.SetDataSource(ListaLMC.OrderBy(p => p.dataMovimento));

            relatorio.Parametros.Clear();

            // The listing needs only the starting page number; all other values come from the
            // ItemLMC rows.
            relatorio.DefineParametro("numeroPaginaInicial", numeroPaginaInicial);
            relatorio.FonteDeDadosLocal = true;
            new Report(relatorio);
            progressoStackPanel.Visibility = Visibility.Collapsed;
          }
          else if (args.Result is string)
          {
            // A string result is shown as a yellow alert, with the progress panel left as it is.
            MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Amarelo);
          }
          else
          {
            progressoStackPanel.Visibility = Visibility.Collapsed;
            // Any result that is neither a bool nor a string is the exception stored in
            // ErroOcorrido.
            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", ex: ((Exception)args.Result));
          }
           
          // Reached by every branch except the empty-list return.
          GerenciadorMemoria.LimpaLixo();
        };

        RelatorioWorker.RunWorkerAsync();

      }
    }

    /// <summary>
    /// While this window is active, the owner is dimmed to 30% opacity, and the deactivated handler
    /// restores it. Focus returns to the end date on every activation.
    /// </summary>
    private void RelatorioWindow_Activated(object sender, EventArgs e)
    {
      if (Owner != null) Owner.Opacity = 0.3;
      dataFinalTextBox.Focus();
    }

    private void RelatorioWindow_Deactivated(object sender, EventArgs e)
    {
      if (Owner != null) Owner.Opacity = 1;
    }

    /// <summary>
    /// Builds one ItemLMC per fiscal_lmc row of the product and registered company within the
    /// inclusive period, skipping rows that fail the stock filter. It returns "Sucesso", or "Erro"
    /// with the exception in ErroOcorrido.
    /// </summary>
    private string CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int codigoProdutoSelecionado, int relatorioSelecionado, string filtroSelecionado)
    {
      // The start time is used to show elapsed time on every progress update.
      var dataInicioProcesso = DateTime.Now;
      ValorTotalEstoque = QtdeTotalEstoque = 0;

      try
      {
        using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
        {
          // The trailing '|' leaves part [1] empty, so the split in ProgressChanged still finds
          // two parts.
          TarefaAtual = "Filtrando Lançamentos do Período... |";

          if (relatorioSelecionado == 0) //Lmc
          {
            // Both period bounds are inclusive and the query runs once; the nested collections are
            // read per row below.
            var listaLmc = contexto.fiscal_lmc.Where(p => p.codi_produto == codigoProdutoSelecionado &&
                                                          p.data_lmc >= dataInicial &&
                                                          p.data_lmc <= dataFinal &&
                                                          p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ToList();

            // i is decimal so that i / total keeps its fraction. For 1 of 8, 12.5 is rounded to
            // even, giving 12; the last row gives 100. With no rows the loop never runs, so there
            // is no division by zero.
            var i = 1.0M;
            var total = listaLmc.Count;
            // If the product row is missing, FirstOrDefault returns null, the property access
            // throws, and the catch returns "Erro".
            var nomeProduto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProdutoSelecionado).nome_produto;

            foreach (var itemMovimento in listaLmc)
            {
              var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataInicioProcesso, DateTime.Now);

              PercentualProgresso = (int)Math.Round(i / total * 100, 0);
              // Two assignments raise the event twice: first "status|", then the same text with
              // the elapsed time and the item count appended after the pipe.
              TarefaAtual = "Calculando Inventário..." + nomeProduto + '|';
              TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + i + " de " + total + " itens";
              // The counter advances before the filter test, so skipped rows still move the
              // progress forward.
              i++;
              // Only days whose closing stock matches the chosen filter are listed.
              if (filtroSelecionado == "N" && itemMovimento.esto_final >= 0 || filtroSelecionado == "Z" && itemMovimento.esto_final != 0 || filtroSelecionado == "P" && itemMovimento.esto_final <= 0) continue;

              var itemLmc = new ItemLMC();

              //Data do movimento
              itemLmc.dataMovimento = itemMovimento.data_lmc.GetValueOrDefault();

              //Nome do Produto
              itemLmc.nomeProduto = nomeProduto;
              //Estoque inicial e final de cada Tanque
              foreach (var itemEstoque in itemMovimento.fiscal_lmc_estoque_tanque.ToList())
              {
                // Only tanks 1 to 6 get their own columns; other tank numbers still count in the
                // totals below.
                if (itemEstoque.nume_tanque == 1)
                {
                  itemLmc.estoqueAberturaTanque1 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque1 = itemEstoque.esto_fechamento;
                }
                else if (itemEstoque.nume_tanque == 2)
                {
                  itemLmc.estoqueAberturaTanque2 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque2 = itemEstoque.esto_fechamento;
                }
                else if (itemEstoque.nume_tanque == 3)
                {
                  itemLmc.estoqueAberturaTanque3 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque3 = itemEstoque.esto_fechamento;
                }
                else if (itemEstoque.nume_tanque == 4)
                {
                  itemLmc.estoqueAberturaTanque4 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque4 = itemEstoque.esto_fechamento;
                }
                else if (itemEstoque.nume_tanque == 5)
                {
                  itemLmc.estoqueAberturaTanque5 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque5 = itemEstoque.esto_fechamento;
                }
                else if (itemEstoque.nume_tanque == 6)
                {
                  itemLmc.estoqueAberturaTanque6 = itemEstoque.esto_abertura;
                  itemLmc.estoqueFechamentoTanque6 = itemEstoque.esto_fechamento;
                }

                // The totals add up every tank row, including those outside 1 to 6.
                itemLmc.estoqueAberturaTotal = itemLmc.estoqueAberturaTotal + itemEstoque.esto_abertura;
                itemLmc.estoqueFechamentoTotal = itemLmc.estoqueFechamentoTotal + itemEstoque.esto_fechamento;
              }

              //Notas Fiscais de Entradas e Quantidades por Tanque, podendo ser 3 Tanques por Lançamento do LMC
              var numeroLista = 1;
              // The first three entries fill numbered slots; any further entries add only to
              // qtdeEntradaTotal.
              foreach (var itemNotaEntrada in itemMovimento.fiscal_lmc_entrada_tanque.ToList())
              {
                //Nota Fiscal de Entrada de cada Tanque
                var notaEntrada = "Nota Fiscal nº " + itemNotaEntrada.nume_nf_entrada.ToString().PadLeft(7, '0');
                // The invoice number is padded to 7 digits, so 1234 becomes "0001234". The date is
                // appended only when it is neither null nor MinValue.
                if (GerenciadorObjetos.EstaNullOuMinValue(itemNotaEntrada.data_nf_entrada) == false)
                  notaEntrada += " de " + itemNotaEntrada.data_nf_entrada.Value.ToShortDateString();
                
                if (numeroLista == 1)
                {
                  itemLmc.notaFiscalEntrada1 = notaEntrada;
                  itemLmc.qtdeEntrada1 = itemNotaEntrada.qtde_entrada;
                  // A null tank number becomes 0 in the report.
                  itemLmc.tanqueEntrada1 = itemNotaEntrada.nume_tanque ?? 0;
                }
                else if (numeroLista == 2)
                {
                  itemLmc.notaFiscalEntrada2 = notaEntrada;
                  itemLmc.qtdeEntrada2 = itemNotaEntrada.qtde_entrada;
                  itemLmc.tanqueEntrada2 = itemNotaEntrada.nume_tanque ?? 0;
                }
                else if (numeroLista == 3)
                {
                  itemLmc.notaFiscalEntrada3 = notaEntrada;
                  itemLmc.qtdeEntrada3 = itemNotaEntrada.qtde_entrada;
                  itemLmc.tanqueEntrada3 = itemNotaEntrada.nume_tanque ?? 0;
                }

                itemLmc.qtdeEntradaTotal = itemLmc.qtdeEntradaTotal + itemNotaEntrada.qtde_entrada;
                numeroLista++;
              }

              //Calcula o volume disponível para vender
              itemLmc.volumeDisponivel = itemLmc.estoqueAberturaTotal + itemLmc.qtdeEntradaTotal;

              //Número do Bico, Tanque usado, Leitura inicial, final, afirecação e Venda de Cada Bico. 8(oito) Bicos por Lançamento do LMC
              numeroLista = 1;
              // volumeDisponivel is the opening total plus entries; subtracting the nozzle sales
              // summed below gives estoqueEscritural, for example 5000 + 3000 − 2500 = 5500. Up to
              // 8 nozzles get slots, and any extra ones count only in qtdeVendaTotal.
              foreach (var itemVendaBico in itemMovimento.fiscal_lmc_movimento_bico.ToList())
              {
                // One query per nozzle finds its pump. A missing pump throws and ends the run with
                // "Erro"; a null nume_bico becomes 0.
                var numeroBico = contexto.ralritor_bomba_combustivel.FirstOrDefault(p => p.codi_bomba_combustivel == (int)itemVendaBico.codi_bomba_combustivel).nume_bico;

                if (numeroLista == 1)
                {
                  itemLmc.numeroBico1 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico1 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico1 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico1 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico1 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico1 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 2)
                {
                  itemLmc.numeroBico2 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico2 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico2 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico2 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico2 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico2 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 3)
                {
                  itemLmc.numeroBico3 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico3 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico3 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico3 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico3 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico3 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 4)
                {
                  itemLmc.numeroBico4 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico4 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico4 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico4 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico4 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico4 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 5)
                {
                  itemLmc.numeroBico5 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico5 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico5 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico5 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico5 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico5 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 6)
                {
                  itemLmc.numeroBico6 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico6 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico6 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico6 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico6 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico6 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 7)
                {
                  itemLmc.numeroBico7 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico7 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico7 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico7 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico7 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico7 = itemVendaBico.qtde_venda;
                }
                else if (numeroLista == 8)
                {
                  itemLmc.numeroBico8 = numeroBico ?? 0;
                  itemLmc.numeroTanqueBico8 = itemVendaBico.tanq_usado;
                  itemLmc.aberturaBico8 = itemVendaBico.qtde_abertura;
                  itemLmc.fechamentoBico8 = itemVendaBico.qtde_fechamento;
                  itemLmc.afericaoBico8 = itemVendaBico.qtde_afericao;
                  itemLmc.vendaBico8 = itemVendaBico.qtde_venda;
                }

                itemLmc.qtdeVendaTotal = itemLmc.qtdeVendaTotal + itemVendaBico.qtde_venda;
                numeroLista++;
              }

              // The sale value comes from the row's own qtde_venda and prec_unitario, not from the
              // nozzle totals. For example, 1000.5 × 5.899 = 5901.9495, rounded to 5901.95.
              itemLmc.valorVendaTotal = Math.Round(itemMovimento.qtde_venda * itemMovimento.prec_unitario, 2);

              var inicioMes = new DateTime(itemMovimento.data_lmc.Value.Year, itemMovimento.data_lmc.Value.Month, 1);
              // Month-to-date value from day 1 through this row's date, for the same product and
              // company, ignoring the chosen start date and the stock filter. With a period from
              // the 10th to the 20th, the row for the 12th sums days 1 to 12, using one query per
              // row.
              itemLmc.valorAcumuladoMes = Math.Round(contexto.fiscal_lmc.Where(p => p.data_lmc >= inicioMes && p.data_lmc <= itemMovimento.data_lmc && p.codi_produto == codigoProdutoSelecionado && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Sum(q => q.qtde_venda * q.prec_unitario), 2);

              //Quantidade Escritural
              itemLmc.estoqueEscritural = itemLmc.volumeDisponivel - itemLmc.qtdeVendaTotal;

              //Quantidade de Fechamento
              itemLmc.estoqueFechamento = itemMovimento.esto_final;

              //Quantidade Perda/Ganho
              itemLmc.qtdePerdaGanho = itemMovimento.qtde_perda > 0 ? -itemMovimento.qtde_perda : itemMovimento.qtde_sobra;

              //Observações
              itemLmc.observacao = itemMovimento.obse_lmc;

              // Before adding, qtdePerdaGanho is the negated loss when qtde_perda is positive (a
              // loss of 12 gives −12), and qtde_sobra otherwise.
              ListaLMC.Add(itemLmc);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // ListaLMC may already hold some rows, but the caller ignores them because the result is
        // an exception. The busy flag is reset by RunWorkerCompleted.
        ErroOcorrido = ex;
        return "Erro";
      }

      // Also reset in RunWorkerCompleted, so the flag is cleared before the report is shown.
      GeracaoRptEmAndamento = false;
      return "Sucesso";
    }

    #region Valida Checked RadioButton

    /// <summary>
    /// The four handlers each uncheck the other three, keeping a single filter selected. The null
    /// check returns early if this fires before filtroNegativoRadioButton has been assigned, as can
    /// happen while InitializeComponent is still running.
    /// </summary>
    private void filtroTodosRadioButton_Checked(object sender, RoutedEventArgs e)
    {
      if (filtroNegativoRadioButton == null) return;
      filtroNegativoRadioButton.IsChecked = false;
      filtroZeroRadioButton.IsChecked = false;
      filtroPositivoRadioButton.IsChecked = false;
    }

    private void filtroNegativoRadioButton_Checked(object sender, RoutedEventArgs e)
    {
      filtroTodosRadioButton.IsChecked = false;
      filtroZeroRadioButton.IsChecked = false;
      filtroPositivoRadioButton.IsChecked = false;
    }

    private void filtroZeroRadioButton_Checked(object sender, RoutedEventArgs e)
    {
      filtroTodosRadioButton.IsChecked = false;
      filtroNegativoRadioButton.IsChecked = false;
      filtroPositivoRadioButton.IsChecked = false;
    }

    private void filtroPositivoRadioButton_Checked(object sender, RoutedEventArgs e)
    {
      filtroTodosRadioButton.IsChecked = false;
      filtroNegativoRadioButton.IsChecked = false;
      filtroZeroRadioButton.IsChecked = false;
    }

    #endregion
  }
}
