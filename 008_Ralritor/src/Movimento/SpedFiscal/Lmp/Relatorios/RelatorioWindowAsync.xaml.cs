/*
 * Builds a dialog that prints two Crystal Reports books for a fuel product: the daily LMP movement
 * book and its opening/closing terms. The constructor fills the report list, the default period
 * (the previous month), the book number and a product combo built from products that have
 * fiscal_lmp rows for the logged-in company. On generation, the opening/closing report is printed
 * at once from parameters. The LMP report is first loaded by CarregaDadosRelatorio on a
 * BackgroundWorker, run on a second hidden RelatorioWindowAsync, which reports progress through
 * TarefaAtual and TarefaAtualModificada. The rows go into the static ListaLMP shared by both
 * instances, and the static GeracaoRptEmAndamento flag stops a new run while one is loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using ListBox = System.Windows.Controls.ListBox;

namespace Ralritor.Movimento.SpedFiscal.Lmp.Relatorios
{
   /// <summary>
   /// Interaction logic for RelatorioWindowAsync.xaml
   /// </summary>
   public partial class RelatorioWindowAsync
   {
      /// <summary>
      /// Report chosen at the last generation; the completion handler reads it after the worker
      /// finishes.
      /// </summary>
      public RelatorioBase relatorio;

      public List<RelatorioBase> Relatorios { get; set; }

      /// <summary>
      /// Static so that the loader instance can fill it on the worker thread and this window can
      /// read it in RunWorkerCompleted; each click on generate replaces it with an empty list.
      /// </summary>
      public static List<ItemLMP> ListaLMP;
      /// <summary>
      /// Set true at the start of DoWork and cleared at the end of a successful load and again in
      /// RunWorkerCompleted.
      /// </summary>
      public static bool GeracaoRptEmAndamento;

      // OPERAÇÕES PARALELAS DE VISUALIZAÇÃO DE PROGRESSO NA INTERFACE
      // PROGRESSO 
      public BackgroundWorker RelatorioWorker;
      /// <summary>
      /// Filled by the catch in CarregaDadosRelatorio; DoWork passes it on as the worker result so
      /// the completion handler can show it.
      /// </summary>
      public Exception ErroOcorrido;
      /// <summary>
      /// Must be assigned before TarefaAtual, because the TarefaAtual setter raises the event whose
      /// handler reads this value.
      /// </summary>
      public int PercentualProgresso;

      /// <summary>
      /// Both reset to zero at the start of every CarregaDadosRelatorio call.
      /// </summary>
      public static decimal QtdeTotalEstoque, ValorTotalEstoque;
      
      /// <summary>
      /// Recupera os dados do contador
      /// </summary>
      public static string ContadorCrc;

      string tarefaAtual;
      /// <summary>
      /// Raised on every assignment to TarefaAtual, including each +=, so one status update written
      /// in two steps raises it twice; each value must contain a '|' because ProgressChanged reads
      /// the text after it.
      /// </summary>
      public event EventHandler TarefaAtualModificada;
      /// <summary>
      /// Permite conhecer a tarefa que está sendo executada
      /// </summary>
      public string TarefaAtual
      {
         get { return tarefaAtual; }
         set
         {
            tarefaAtual = value;
            // Runs on the thread that set the value, which is the worker thread during a load; the
            // subscriber hands it to ReportProgress to reach the UI.
            TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
         }
      }

      public RelatorioWindowAsync()
      {
         InitializeComponent();

         progressoStackPanel.Visibility = Visibility.Hidden;
         Relatorios = new List<RelatorioBase>();

         // Order matters: index 0 is the LMP and index 1 the opening/closing terms, matching the
         // switch in SelectionChanged and the relatorioSelecionado value that
         // CarregaDadosRelatorio checks.
         Relatorios.Add(new RelatorioBase("LMP-Livro de Movimentação de Produto", "Imprime o L.M.P. de acordo com a Portaria DNC nº 26/1992", new Ralritor.Movimento.SpedFiscal.Lmp.Relatorios.Lmp(), false));
         Relatorios.Add(new RelatorioBase("Termo de Abertura e de Encerramento do LMP", "Imprime a página de Abertura e a página de Encerramento", new Ralritor.Movimento.SpedFiscal.Lmp.Relatorios.AberturaEncerramentoLmp(), false));

         selecaoRelatorioListBox.ItemsSource = Relatorios;
         selecaoRelatorioListBox.SelectedIndex = 0;

         // inicializa a data
         var dataInicial = new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
         // Start is day 1 of last month; if today falls in January, AddMonths(-1) also moves the
         // year back, giving 1 to 31 December.
         dataInicialTextBox.Text = dataInicial.ToShortDateString();

         // DaysInMonth gives the last day, so a February start ends on the 28th or, in a leap
         // year, the 29th.
         var dataFinal = new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));
         dataFinalTextBox.Text = dataFinal.ToShortDateString();

         // Book number comes from the parameter stored for the registered company.
         numeroLivroTextBox.Text = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.NumeroLivroLmp);

         // combobox produto
         var listaCmbProdutos = new List<ItemCaixaCombinacao>();
         using (var dbxConsulta = new Ralritor.RalritorEntidades(Login.ConexaoStringRalritor))
         {
            // Distinct product codes that have any LMP day for this company, so the combo offers
            // only products with movement.
            var idsProdutos = dbxConsulta.fiscal_lmp.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Select(p => p.codi_produto).Distinct().ToList();
            foreach (var itemProduto in idsProdutos)
            {
               var itemProdutoLmp = dbxConsulta.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProduto);
               // Codes with no matching product row are skipped instead of being shown without a
               // name.
               if (itemProdutoLmp == null) continue;
               // The key is the product code, later read back through SelectedValue and parsed as
               // an int; the text joins name and barcode.
               var item = new ItemCaixaCombinacao { chaveInteira = itemProdutoLmp.codi_produto, texto = itemProdutoLmp.nome_produto + " Cód. " + itemProdutoLmp.codi_barras};
               listaCmbProdutos.Add(item);
            }

            var contadorCrc = dbxConsulta.fiscal_contabilista.FirstOrDefault();
            // Name and registration are joined by a newline; with no accountant row nothing is
            // assigned here, and the opening report falls back to a placeholder text.
            if (contadorCrc != null) ContadorCrc = contadorCrc.nome_contabilista + "\n" + contadorCrc.nume_registro;
         }
         produtoComboBox.ItemsSource = listaCmbProdutos.OrderBy(p => p.texto);
         // Selects the first product alphabetically; with no products SelectedValue stays null and
         // generation refuses to start.
         produtoComboBox.SelectedIndex = 0;
      }

      /// <summary>
      /// Shows the period and first-page fields for the LMP and the opening/closing fields for the
      /// terms; any other index leaves the panels unchanged.
      /// </summary>
      private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         // seleciona o relatorio 
         switch (selecaoRelatorioListBox.SelectedIndex)
         {
            case 0: // lmp
               periodoStackPanel.Visibility = paginaInicialStackPanel.Visibility = Visibility.Visible;
               aberturaFechamentoStackPanel.Visibility = Visibility.Collapsed;
               break;
            case 1: // cabecalho/rodape
               periodoStackPanel.Visibility = paginaInicialStackPanel.Visibility = Visibility.Collapsed;
               aberturaFechamentoStackPanel.Visibility = Visibility.Visible;
               break;
         }
      }

      private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
      {
         // Escape and F9 reuse the button handlers, which do not read their arguments, so null is
         // passed.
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
         // se o gerador existe e tá em andamento, então pergunta
         if (RelatorioWorker != null && RelatorioWorker.IsBusy &&
             MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório") == BotaoSelecao.Naveg_Principal)
         {
            RelatorioWorker.CancelAsync();
            RelatorioWorker.Dispose();
         }
         this.Close();
      }

      private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
      {
         if (e.Key == Key.Return)
         {
            e.Handled = true;
            // Enter is turned into a simulated Tab so focus moves on to the next field.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
         }
      }

      private void produtoButton_Click(object sender, RoutedEventArgs e)
      {
         // Opens the product list as a popup that writes its choice back into produtoComboBox; the
         // view button is hidden for users without permission to alter products.
         ListaProduto produtoLista = new ListaProduto(null, "")
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               ComboBoxRetornoPesquisa = produtoComboBox,
               TipoComboBoxItem = typeof(ProdutoItem),
               // Esconde o botão visualizar sensitivamente
               OcultaBotaoVisualizarNaPopUp = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.CadastroProdutoAlterar) == false
            }
         };
         // adiciona a lista como janela nova
         ListaProduto.TipoProdutoMercadoria = "P";
         // ShowDialog blocks, so the lines below run only after the popup closes.
         new Popup(produtoLista, GetWindow(this)).ShowDialog();

         // depois de fecahda, atualiza os produtos na listagem de produtos
         var selecionado = produtoComboBox.SelectedValue;
         produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_departamento_produto == 1, "TODOS", false).ListaItens;
         produtoComboBox.SelectedValue = selecionado;
      }

      private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
      {
         // se já estiver executando um relatóprio, aborta 
         if (GeracaoRptEmAndamento)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Azul, 0);
            return;
         }

         // localiza o relatorio selecioando
         relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
         // The Lmp or AberturaEncerramentoLmp object created in the constructor; its type chooses
         // the path below.
         var classeRelatorio = relatorio?.ClasseRelatorio;
         if (classeRelatorio == null)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho, 0);
            return;
         }
         
         ListaLMP = new List<ItemLMP>();

         // pega as datas 
         DateTime dataInicial = DateTime.MinValue, dataFinal = DateTime.MinValue;

         // LMP = 0
         if (classeRelatorio is Lmp && (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal)))
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período está inconsistente.", CorFundo.Vermelho, 0);
            dataInicialTextBox.Focus();
            return;
         }

         // Equal dates are allowed, so a single day can be printed.
         if (dataInicial > dataFinal)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho, 0);
            aberturaLivroTextBox.Focus();
            return;
         }

         if (produtoComboBox.SelectedValue == null)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você deve selecionar um Produto Combustível", CorFundo.Vermelho, 0);
            produtoComboBox.Focus();
            return;
         }
         
         // LMP = 1
         if (classeRelatorio is AberturaEncerramentoLmp)
         {
            // The closing date is parsed first; if it fails, the || skips parsing the opening
            // date.
            if (!DateTime.TryParse(fechamentoLivroTextBox.Text, out dataFinal) ||
                !DateTime.TryParse(aberturaLivroTextBox.Text, out dataInicial))
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período de Abertura/Fechamento está inconsistente.", CorFundo.Vermelho, 0);
               aberturaLivroTextBox.Focus();
               return;
            }

            int numeroPaginaFinal = 0;
            // A failed parse leaves 0, so text such as "abc" is rejected by the < 1 check.
            int.TryParse(totalPaginasTextBox.Text, out numeroPaginaFinal);
            if (numeroPaginaFinal < 1)
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº total de Páginas dever ser maior que zero", CorFundo.Vermelho, 0);
               totalPaginasTextBox.Focus();
               return;
            }

            var numeroLmp = 0;
            // Only used for validation; the report receives the raw text, so "007" passes and
            // prints as "007".
            int.TryParse(numeroLivroTextBox.Text, out numeroLmp);
            if (numeroLmp < 1)
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº do Livro dever ser maior que zero", CorFundo.Vermelho, 0);
               numeroLivroTextBox.Focus();
               return;
            }

            // Binds the list just emptied above, so this report gets no LMP rows, only the
            // parameters below.
            classeRelatorio.SetDataSource(ListaLMP);
            relatorio.Parametros.Clear();
            relatorio.DefineParametro("numeroLmp", numeroLivroTextBox.Text);
            relatorio.DefineParametro("numeroPaginaFinal", numeroPaginaFinal);
            relatorio.DefineParametro("nomeEmpresa", Login.EmpresaRegistrada.nome_razao_social);
            relatorio.DefineParametro("enderecoBairroEmpresa", Login.EmpresaRegistrada.ende_logradouro + ", " + Login.EmpresaRegistrada.ende_numero + " - " + Login.EmpresaRegistrada.ende_bairro);
            // A company with no municipality yields the bare text " / ".
            relatorio.DefineParametro("cidadeUFEmpresa", Login.EmpresaRegistrada.sistema_municipio?.nome_municipio + " / " + Login.EmpresaRegistrada.sistema_municipio?.esta_municipio);
            relatorio.DefineParametro("cnpjEmpresa", TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false));
            relatorio.DefineParametro("registroJuntaComercial", Login.EmpresaRegistrada.nume_junta_comercial);
            relatorio.DefineParametro("iEEmpresa", TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false));
            relatorio.DefineParametro("contadorCrc", ContadorCrc ?? "Contador / Nº CRC");
            relatorio.DefineParametro("dataAbertura", dataInicial.ToShortDateString());
            relatorio.DefineParametro("dataEncerramento", dataFinal.ToShortDateString());
            relatorio.DefineParametro("nomeDistribuidora", distribuidoraTextBox.Text);
            relatorio.DefineParametro("capacidadeArmazenamento", capacidadeTextBox.Text);
            relatorio.DefineParametro("nomeProduto", produtoComboBox.Text);

            relatorio.FonteDeDadosLocal = true;
            // Runs on the UI thread; this report path uses no worker.
            new Report(relatorio, true, false, "", false, "", 1);
            progressoStackPanel.Visibility = Visibility.Hidden;
            return;
         }

         int numeroPaginaInicial = 0;
         // Starting page number of the LMP; it is validated the same way as the page count above.
         int.TryParse(numeroPaginaInicialTextBox.Text, out numeroPaginaInicial);
         if (numeroPaginaInicial < 1)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº da Página inicial dever ser maior que zero", CorFundo.Vermelho, 0);
            numeroPaginaInicialTextBox.Focus();
            return;
         }

         // carrega so dados do relatorio
         var produtoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString());
         
         progressoStackPanel.Visibility = Visibility.Visible;
         // a outra tarefa é gerar o relatorio
         var relatorioSelecionado = int.Parse(selecaoRelatorioListBox.SelectedIndex.ToString());

         // filtro selecionado
         var filtroSelecionado = "T";
         if (filtroNegativoRadioButton.IsChecked.Value) filtroSelecionado = "N";
         else if (filtroZeroRadioButton.IsChecked.Value) filtroSelecionado = "Z";
         else if (filtroPositivoRadioButton.IsChecked.Value) filtroSelecionado = "P";

         // Second instance of this window, never shown, used only as the loader: its constructor
         // runs here on the UI thread, it carries its own progress and error state, and it is
         // closed when the worker completes.
         var geradorRelatorio = new RelatorioWindowAsync();
         var horaInicial = DateTime.Now;
         // como vai carregar muitos dados e esse serviço trava a tela, faz a parada em paralelo...
         RelatorioWorker = new BackgroundWorker
         {
            WorkerReportsProgress = true,
            WorkerSupportsCancellation = true
         };

         // A função que gera o relatorio foi chamada
         RelatorioWorker.DoWork += (o, args) =>
         {
            GeracaoRptEmAndamento = true;
            // Subscribed inside DoWork so each status change is sent through ReportProgress, which
            // delivers it to ProgressChanged on the UI thread.
            geradorRelatorio.TarefaAtualModificada += (o, args) =>
            {
               RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
            };
            // chama o geranodor de relatorio para preenhcer A DATA SOURCE de acordo com as configurações
            // do relatoiro corrente
            var resultadoOperacao = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, produtoSelecionado, relatorioSelecionado, filtroSelecionado);
            // Result is true on success; otherwise the recorded exception or, with no exception,
            // the returned text. RunWorkerCompleted branches on that type.
            if (resultadoOperacao == "Sucesso")
               args.Result = true;
            else
               args.Result = geradorRelatorio.ErroOcorrido ?? (object)resultadoOperacao;
         };

         // quando muda uma operação, atualiza a barra de progresso
         RelatorioWorker.ProgressChanged += (o, args) =>
         {
            // UserState such as "Calculando Inventário...GASOLINA|00:00:05  Processando 3 de 10
            // itens" puts the part before '|' in the status label and the rest in the elapsed
            // label.
            statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
            tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
            progressoLabel.Content = args.ProgressPercentage + "%";
            progressoProgressBar.Value = args.ProgressPercentage;
         };

         // OPERAÇÕES CONCLUÍDAS
         RelatorioWorker.RunWorkerCompleted += (o, args) =>
         {
            GeracaoRptEmAndamento = false;
            // The loader instance is no longer needed once its rows are in the static ListaLMP.
            geradorRelatorio.Close();
            // tudo deu certo, mostra O RELATORIO
            // caso dê algum erro, exibe erro
            if (args.Result is bool)
            {
               // Nothing matched the period and filter; only the loading image is hidden before
               // the message.
               if (!ListaLMP.Any())
               {
                  carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                  MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho, 0);
                  return;
               }
               
               // OrderBy is stable, so the date-then-type order built by the loader is kept within
               // each date.
               classeRelatorio.SetDataSource(ListaLMP.OrderBy(p=>p.dataMovimento).ToList());
               relatorio.Parametros.Clear();
               string periodo = "Data do LMP:" + dataFinal.ToShortDateString();
               periodo += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
               // The LMP receives only its starting page; the rows carry everything else.
               relatorio.DefineParametro("numeroPaginaInicial", numeroPaginaInicial);
               relatorio.FonteDeDadosLocal = true;
               new Report(relatorio, true, false, "", false, "", 1);
               progressoStackPanel.Visibility = Visibility.Hidden;
            }
            else if (args.Result is string)
            {
               // Reached only when the load returned a non-success text without recording an
               // exception.
               MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Azul, 0);
            }
            else
            {
               progressoStackPanel.Visibility = Visibility.Hidden;
               // Any other result is the exception captured by CarregaDadosRelatorio.
               ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
            }
            GerenciadorMemoria.LimpaLixo();
         };

         RelatorioWorker.RunWorkerAsync();
      }

      private void RelatorioWindow_Activated(object sender, EventArgs e)
      {
         // Dims the owner while this dialog is active and restores it on deactivation.
         if (Owner != null) Owner.Opacity = 0.3;
         dataInicialTextBox.Focus();
      }

      private void RelatorioWindow_Deactivated(object sender, EventArgs e)
      {
         if (Owner != null) Owner.Opacity = 1;
      }


      /// <summary>
      /// Runs on the worker thread of the hidden instance; it appends rows to the static ListaLMP
      /// and returns "Sucesso", or "Erro" after storing the exception in ErroOcorrido.
      /// </summary>
      private string CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int codigoProdutoSelecionado, int relatorioSelecionado, string filtroSelecionado)
      {
         var dataGeracaoRelatorio = DateTime.Now;
         QtdeTotalEstoque = ValorTotalEstoque = 0;
         try
         {
            using (var dbxConsulta = new Ralritor.RalritorEntidades(Login.ConexaoStringRalritor))
            {
               // filtra os lançamentos do LMP
               TarefaAtual = "Filtrando Lançamentos do Período... |";
               // Only report index 0 loads rows; any other index returns "Sucesso" and leaves
               // ListaLMP empty.
               if (relatorioSelecionado == 0)
               {
                  // One row per LMP day of the product within the inclusive period for the
                  // company.
                  var lmp = dbxConsulta.fiscal_lmp.Where(p => p.codi_produto == codigoProdutoSelecionado && p.data_lmp >= dataInicial && p.data_lmp <= dataFinal && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ToList();
                  // lista todos os itens de lmp que estão entre as datas informadas
                  decimal contadorLoopExterno = 1, totalLooping = lmp.Count;
                  // Looked up once and reused as the product name on every row.
                  var itemProdutoLmp = dbxConsulta.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProdutoSelecionado);
                  var nomeProdutoContinuo = itemProdutoLmp.nome_produto;

                  foreach (var itemLmp in lmp)
                  {
                     var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataGeracaoRelatorio, DateTime.Now);
                     PercentualProgresso = (int)Math.Round(contadorLoopExterno / totalLooping * 100, 0);
                     TarefaAtual = "Calculando Inventário..." + itemProdutoLmp.nome_produto + "|";
                     TarefaAtual += tempoDecorrido + "  Processando " + contadorLoopExterno + " de " + totalLooping + " itens";
                     contadorLoopExterno++;
                     // Only days whose closing stock matches the chosen filter are listed.
                     if (filtroSelecionado == "N" && itemLmp.esto_final >= 0 || filtroSelecionado == "Z" && itemLmp.esto_final != 0 || filtroSelecionado == "P" && itemLmp.esto_final <= 0) continue;

                     // cria o registro LMP de compras
                     var itemLmpLinhaUnica = new ItemLMP { dataMovimento = itemLmp.data_lmp.Value, nomeProduto = nomeProdutoContinuo, estoqueInicial = itemLmp.esto_inicial };

                     var contadorRi = 0;
                     // Purchase notes of the day, reached through the navigation property.
                     var itensLmpLoop = itemLmp.fiscal_lmp_compra.ToList();
                     foreach (var itemEntrada in itensLmpLoop)
                     {
                        // A supplier that is not found prints with an empty name.
                        var fornecedor = dbxConsulta.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemEntrada.codi_relacionamento);
                        var nomeFornecedor = fornecedor != null ? fornecedor.nome_razao_social : "";
                        // Cuts the name one character before "C-", dropping the separator too:
                        // "POSTO X C-123" becomes "POSTO X".
                        if (nomeFornecedor.Contains("C-")) nomeFornecedor = nomeFornecedor.Substring(0, nomeFornecedor.IndexOf("C-") - 1);
                        // cria a linha LMP principal
                        itemLmpLinhaUnica = new ItemLMP { dataMovimento = itemLmp.data_lmp.Value, nomeProduto = nomeProdutoContinuo, estoqueInicial = itemLmp.esto_inicial };
                        itemLmpLinhaUnica.dataMovimento = itemLmp.data_lmp.Value;
                        // Note numbers are padded to seven digits, so 123 prints as 0000123.
                        itemLmpLinhaUnica.numeroNfCompra = itemEntrada.nume_nf_compra.ToString().PadLeft(7, '0');
                        itemLmpLinhaUnica.dataNfCompra = itemEntrada.data_nf_compra.Value;
                        itemLmpLinhaUnica.serieNfCompra = itemEntrada.seri_nf_compra;
                        itemLmpLinhaUnica.fornecedorNfCompra = nomeFornecedor;
                        itemLmpLinhaUnica.qtdeEntrada = itemEntrada.qtde_entrada;
                        // The row is new, so this equals the quantity of this note alone.
                        itemLmpLinhaUnica.totalCompras += itemEntrada.qtde_entrada;
                        itemLmpLinhaUnica.tipoMovimento = "C";
                        ListaLMP.Add(itemLmpLinhaUnica);
                        contadorRi++;
                     }
                     // preenche o restante do grupo com linhas vazias
                     for (int i = 32; i > contadorRi; i--)
                     {
                        itemLmpLinhaUnica = new ItemLMP { dataMovimento = itemLmp.data_lmp.Value, nomeProduto = nomeProdutoContinuo, tipoMovimento = "C", estoqueInicial = itemLmp.esto_inicial };
                        ListaLMP.Add(itemLmpLinhaUnica);
                     }

                     // Day totals go on the last purchase-block row added, which is the last
                     // padding row, or the last purchase when there are 32 or more.
                     itemLmpLinhaUnica.totalCompras = itemLmp.qtde_compra;
                     itemLmpLinhaUnica.totalVendas = itemLmp.qtde_venda;
                     itemLmpLinhaUnica.outrasEntradas = itemLmp.qtde_outra_entrada;
                     itemLmpLinhaUnica.outrasSaidas = itemLmp.qtde_outra_saida;
                     itemLmpLinhaUnica.totalSaidas = itemLmpLinhaUnica.totalVendas + itemLmpLinhaUnica.outrasSaidas;
                     itemLmpLinhaUnica.estoqueInicial = itemLmp.esto_inicial;

                     // Example: opening 1000, purchases 500, other entries 0, sales 400, other
                     // exits 0, closing 1090 gives available 1500 and book stock 1100.
                     itemLmpLinhaUnica.estoqueDisponivel = itemLmp.esto_inicial + itemLmp.qtde_compra + itemLmp.qtde_outra_entrada;
                     itemLmpLinhaUnica.estoqueContabil = itemLmpLinhaUnica.estoqueDisponivel - itemLmpLinhaUnica.totalSaidas;
                     itemLmpLinhaUnica.estoqueFinal = itemLmp.esto_final;
                     // Variação de todo o produto
                     itemLmpLinhaUnica.qtdeVariacao = itemLmp.esto_inicial + itemLmp.qtde_compra + itemLmp.qtde_outra_entrada - itemLmp.qtde_venda - itemLmp.qtde_outra_saida - itemLmp.esto_final;

                     contadorRi = 0;
                     // Sales rows carry note data but not the product name or opening stock set on
                     // purchase rows.
                     var itensLmpVendaLoop = itemLmp.fiscal_lmp_venda.ToList();
                     foreach (var itemVenda in itensLmpVendaLoop)
                     {
                        var cliente = dbxConsulta.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemVenda.codi_relacionamento);
                        var nomeCliente = cliente != null ? cliente.nome_razao_social : "";
                        if (nomeCliente.Contains("C-")) nomeCliente = nomeCliente.Substring(0, nomeCliente.IndexOf("C-") - 1);
                        itemLmpLinhaUnica = new ItemLMP
                        {
                           dataMovimento = itemLmp.data_lmp.Value,
                           numeroNfVenda = itemVenda.nume_nf_venda.ToString().PadLeft(7, '0'),
                           dataNfVenda = itemVenda.data_nf_venda.Value,
                           serieNfVenda = itemVenda.seri_nf_venda,
                           clienteNfVenda = nomeCliente,
                           qtdeVenda = itemVenda.qtde_venda,
                           tipoMovimento = "V"
                        };
                        itemLmpLinhaUnica.totalVendas += itemVenda.qtde_venda;
                        contadorRi++;
                        ListaLMP.Add(itemLmpLinhaUnica);
                     }
                     // preenche o restante do grupo com linhas vazias
                     for (int i = 25; i > contadorRi; i--)
                     {
                        itemLmpLinhaUnica = new ItemLMP { dataMovimento = itemLmp.data_lmp.Value, nomeProduto = nomeProdutoContinuo, tipoMovimento = "V", estoqueInicial = itemLmp.esto_inicial };
                        ListaLMP.Add(itemLmpLinhaUnica);
                     }
                     // Sales totals and the day's note go on the last sales-block row.
                     itemLmpLinhaUnica.totalVendas = itemLmp.qtde_venda;
                     itemLmpLinhaUnica.outrasSaidas = itemLmp.qtde_outra_saida;
                     itemLmpLinhaUnica.totalSaidas = itemLmpLinhaUnica.totalVendas + itemLmpLinhaUnica.outrasSaidas;
                     itemLmpLinhaUnica.observacao = itemLmp.obse_lmp;
                  }

                  // monta a lsita final somente dos otens queimais interessam ao relatorio
                  ListaLMP = new List<ItemLMP>(ListaLMP.OrderBy(p => p.dataMovimento).ThenBy(q => q.tipoMovimento));
               }
            }
         }
         catch (Exception ex)
         {
            // The flag is left set here; RunWorkerCompleted clears it.
            ErroOcorrido = ex;
            return "Erro";
         }
         
         GeracaoRptEmAndamento = false;
         return "Sucesso";
      }
      /// <summary>
      /// The four filters behave as one choice: checking one clears the others. This one returns
      /// while filtroNegativoRadioButton is still null, so it can run before every button exists.
      /// </summary>
      private void filtroTodosRadioButton_Checked(object sender, RoutedEventArgs e)
      {
         if (filtroNegativoRadioButton == null) return;
         filtroNegativoRadioButton.IsChecked = false;
         filtroZeroRadioButton.IsChecked = false;
         filtroPositivoRadioButton.IsChecked = false;
      }

      /// <summary>
      /// Negative closing stock only; clears the other three filters.
      /// </summary>
      private void filtroNegativoRadioButton_Checked(object sender, RoutedEventArgs e)
      {
         filtroTodosRadioButton.IsChecked = false;
         filtroZeroRadioButton.IsChecked = false;
         filtroPositivoRadioButton.IsChecked = false;
      }

      /// <summary>
      /// Zero closing stock only; clears the other three filters.
      /// </summary>
      private void filtroZeroRadioButton_Checked(object sender, RoutedEventArgs e)
      {
         filtroTodosRadioButton.IsChecked = false;
         filtroNegativoRadioButton.IsChecked = false;
         filtroPositivoRadioButton.IsChecked = false;
      }

      /// <summary>
      /// Positive closing stock only; clears the other three filters.
      /// </summary>
      private void filtroPositivoRadioButton_Checked(object sender, RoutedEventArgs e)
      {
         filtroTodosRadioButton.IsChecked = false;
         filtroNegativoRadioButton.IsChecked = false;
         filtroZeroRadioButton.IsChecked = false;
      }
   }
}
