/*
 * Lets the user pick one of three product reports, set brand, department, section and
 * tax-combination filters, and build the report's rows on a BackgroundWorker before the report is
 * opened. The constructor fills the report list and filter combos. The generate handler reads the
 * filters on the UI thread and starts the worker. The worker runs CarregaDadosRelatorio, which
 * fills the static Colecao and reports status by setting TarefaAtual. Each set raises
 * TarefaAtualModificada, which the worker relays as progress to the UI. When the worker completes,
 * Colecao is bound to the selected Crystal report, its parameters are set, and the report is
 * handed to Report.
 */
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash;
using Cash.Utilitarios;
using Ralritor.Utilitarios;
using MessageBox = System.Windows.MessageBox;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Report = Titanium.Controles.Report;

namespace Ralritor.Cadastro.Produto.Relatorios
{
	public partial class RelatorioWindowAsync
	{
		/// <summary>
		/// Created in the constructor, but CarregaDadosRelatorio does not use it and opens its own
		/// context for each load.
		/// </summary>
		public RalritorEntidades Contexto;
		/// <summary>
		/// Set from the list selection on the UI thread before the worker starts, and read by
		/// CarregaDadosRelatorio and the completion handler.
		/// </summary>
		public RelatorioBase Relatorio;
        public string TituloRelatorio;

        private List<RelatorioBase> _relatorios;

        public List<RelatorioBase> Relatorios
        {
            get => _relatorios;
            set => _relatorios = value;
        }

        /// <summary>
        /// Static rows of the current run: reset on each generate, filled on the worker thread,
        /// then read by the completion handler as the report's data source.
        /// </summary>
        public static List<ItemProdutos> Colecao;

        #region Operacao Asynchronous
        /// <summary>
        /// Set by the worker's status handler once cancellation is pending; the load loop checks it
        /// before each product and stops.
        /// </summary>
        public static bool OperacaoAsyncCancelada = false;
        /// <summary>
        /// Static, so the busy checks in the generate and exit handlers see a run started from any
        /// instance of this window.
        /// </summary>
        public static BackgroundWorker RelatorioWorker;
        public static Exception ErroOcorrido;
        public static int PercentualProgresso = 0;

        private static string tarefaAtual;
        /// <summary>
        /// Raised with a null sender each time TarefaAtual is assigned; the worker subscribes to it
        /// only while its load runs.
        /// </summary>
        public static event EventHandler TarefaAtualModificada;
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(null, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Sets the title from the product type code; if the code matches none of the six letters,
        /// TituloRelatorio stays null. The reports are added in a fixed order, and index 1 (the
        /// general list) is the one the selection handler ties to the CEST and margin panels.
        /// </summary>
        public RelatorioWindowAsync()
		{
			Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
			InitializeComponent();

            progressoStackPanel.Visibility = Visibility.Hidden;

			Relatorios = new List<RelatorioBase>();

            if (ListaProduto.TipoProdutoMercadoria == "P") TituloRelatorio = "Produtos";
            if (ListaProduto.TipoProdutoMercadoria == "S") TituloRelatorio = "Serviços";
            if (ListaProduto.TipoProdutoMercadoria == "C") TituloRelatorio = "Materiais de Consumo";
            if (ListaProduto.TipoProdutoMercadoria == "U") TituloRelatorio = "Insumos / Ingredientes";
            if (ListaProduto.TipoProdutoMercadoria == "I") TituloRelatorio = "Bens do Imobilizado";
            if (ListaProduto.TipoProdutoMercadoria == "E") TituloRelatorio = "Embalagens";

            Relatorios.Add(new RelatorioBase("Lista de Preços", "Lista de Preços de " + TituloRelatorio, new ListaDePrecos(), false));
            Relatorios.Add(new RelatorioBase("Lista Geral de " + TituloRelatorio + " - Combinação Tributária e NCM", "Lista Geral de " + TituloRelatorio + " - Combinação Tributária e NCM", new ListaProdutos(), false));
            Relatorios.Add(new RelatorioBase("Auditoria NCM x Combinação Tributária de " + TituloRelatorio, "Lista comparativa de Produtos de mesmo NCM e Comb.Trib. diferentes", new AuditoriaNcmCombTrib(), false));

            marcaFabricanteComboBox.ItemsSource = new MarcasFabricantesItem(p => p.codi_marca_fabricante > 0, "TODOS").ListaItens ;
			departamentoComboBox.ItemsSource = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
			secaoProdutoComboBox.ItemsSource = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, "TODOS").ListaItens;
			grupoProdutoComboBox.ItemsSource = new GrupoProdutoItem(p => p.codi_grupo_produto > 0, "TODOS").ListaItens;

			List<Titanium.Controles.ItemCaixaCombinacao> combinacaoTributariaItemCaixaCombinacaos =
				new CombinacaoTributariaItem().ListaItens;
			// Puts a "TODAS" entry at index 0, so selecting index 0 offers every combination.
			combinacaoTributariaItemCaixaCombinacaos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
			combinacaoTributariaComboBox.ItemsSource = combinacaoTributariaItemCaixaCombinacaos;

			grupoProdutoComboBox.SelectedIndex = 0;
			secaoProdutoComboBox.SelectedIndex = 0;

			marcaFabricanteComboBox.SelectedIndex = 0;
			departamentoComboBox.SelectedIndex = 0;
			secaoProdutoComboBox.SelectedIndex = 0;
			grupoProdutoComboBox.SelectedIndex = 0;
			combinacaoTributariaComboBox.SelectedIndex = 0;

			selecaoRelatorioListBox.ItemsSource = Relatorios;
			selecaoRelatorioListBox.SelectedIndex = 0;
			selecaoRelatorioListBox.Focus();
        }

	    /// <summary>
	    /// Shows filter panels by product type: "S" hides section and group. For type codes not
	    /// named here, such as "I" or "E", the panels keep their current visibility.
	    /// </summary>
	    private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
	    {
		    naoFiltrosLabel.Visibility = Visibility.Collapsed;

			if (ListaProduto.TipoProdutoMercadoria == "P")
			{
				marcaFabricanteStackPanel.Visibility = Visibility.Visible;
				departamentoStackPanel.Visibility = Visibility.Visible;
				secaoProdutoStackPanel.Visibility = Visibility.Visible;
				grupoProdutoStackPanel.Visibility = Visibility.Visible;
			}
			else if (ListaProduto.TipoProdutoMercadoria == "S")
			{
				marcaFabricanteStackPanel.Visibility = ListaProduto.TipoProdutoMercadoria == "S" ? Visibility.Visible : Visibility.Collapsed;
				departamentoStackPanel.Visibility = ListaProduto.TipoProdutoMercadoria == "S" ? Visibility.Visible : Visibility.Collapsed;
				secaoProdutoStackPanel.Visibility = Visibility.Collapsed;
				grupoProdutoStackPanel.Visibility = Visibility.Collapsed;
            }
            else if (ListaProduto.TipoProdutoMercadoria == "C" || ListaProduto.TipoProdutoMercadoria == "U")
            {
                marcaFabricanteStackPanel.Visibility = Visibility.Visible;
                departamentoStackPanel.Visibility = Visibility.Visible;
                secaoProdutoStackPanel.Visibility = Visibility.Visible;
                grupoProdutoStackPanel.Visibility = Visibility.Visible;
            }
                
            // Report 1 shows the CEST and margin panels. Every other report hides them.
            switch (selecaoRelatorioListBox.SelectedIndex)
		    {
			    case 0:
			    default:
				    correcaoCestStackPanel.Visibility = margemLucroStackPanel.Visibility = Visibility.Collapsed;
				    break;
			    case 1:
				    margemLucroStackPanel.Visibility = correcaoCestStackPanel.Visibility = Visibility.Visible;
				    break;
		    }
	    }

	    /// <summary>
	    /// Escape closes through the exit handler and F9 generates; Handled stops the key from
	    /// being processed further.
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

		/// <summary>
		/// CancelAsync only requests a stop, which the worker sees at its next status update. The
		/// window closes whether or not the user confirms.
		/// </summary>
		private void sairButton_Click(object sender, RoutedEventArgs e)
		{
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, Deseja Cancelar a geração do Relatório", CorFundo.Amarelo) == BotaoSelecao.Sim)
                {
                    RelatorioWorker.CancelAsync();
                }
            }

            Close();
		}

		/// <summary>
		/// Enter in the report list is turned into a simulated Tab key press, so focus moves to the
		/// next control.
		/// </summary>
		private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				e.Handled = true;
				KeyboardSimulator.KeyDown(Keys.Tab);
			}
		}

		public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
		{
            // Only one run at a time, across all instances, because the worker is static.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já existe um Relatório em processamento.");
                return;
            }

            OperacaoAsyncCancelada = false;
            Relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;            
            CrystalDecisions.CrystalReports.Engine.ReportClass classeRelatorio = Relatorio?.ClasseRelatorio;            
            // A null selection or a report with no class also stops here, because of the
            // null-conditional read.
            if(classeRelatorio == null)
			{
				MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.");
				return;
			}

            progressoStackPanel.Visibility = Visibility.Visible;
            Colecao = new List<ItemProdutos>();

            // A negative index means nothing is selected and becomes 0, which
            // CarregaDadosRelatorio treats as no filter for that field. The filters are read here
            // because the worker thread must not touch the controls.
            var marcafabricanteSelecionado = marcaFabricanteComboBox.SelectedIndex < 0 ? 0 : int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
			var departamentoSelecionado = departamentoComboBox.SelectedIndex < 0 ? 0 : int.Parse(departamentoComboBox.SelectedValue.ToString());
			var secaoProdutoSelecionada = secaoProdutoComboBox.SelectedIndex < 0 ? 0 : int.Parse(secaoProdutoComboBox.SelectedValue.ToString());

            // The CEST and margin options only count when their panels are shown, which happens
            // only for report index 1, so a checked box left from another report is ignored.
            bool relatorioCorrecaoCest = listaCorrecaoCest.IsChecked == true && correcaoCestStackPanel.Visibility == Visibility.Visible;
            bool imprimirMargemLucro = margemLucroCheckBox.IsChecked == true && margemLucroStackPanel.Visibility == Visibility.Visible;

            var cargaTributariaSelecionada = combinacaoTributariaComboBox.SelectedIndex < 0 ? 0 : int.Parse(combinacaoTributariaComboBox.SelectedValue.ToString());

            RelatorioWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // The handler turns each TarefaAtual change into a progress report and checks for
            // pending cancellation. Unsubscribing in finally keeps later runs from raising events
            // on this worker, even if the load throws.
            RelatorioWorker.DoWork += (o, args) =>
            {
                EventHandler tarefaAtualHandler = (o, e) =>
                {
                    RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    if (!RelatorioWorker.CancellationPending) return;

                    // Setting Cancel makes RunWorkerCompleted see Cancelled, and the flag ends the
                    // load loop at its next product.
                    args.Cancel = true;
                    OperacaoAsyncCancelada = true;
                };
                TarefaAtualModificada += tarefaAtualHandler;

                object resultadoDoWork;
                try
                {
                    resultadoDoWork = CarregaDadosRelatorio(marcafabricanteSelecionado,
                                                            departamentoSelecionado,
                                                            secaoProdutoSelecionada,
                                                            cargaTributariaSelecionada,
                                                            relatorioCorrecaoCest,
                                                            imprimirMargemLucro);
                }
                finally
                {
                    TarefaAtualModificada -= tarefaAtualHandler;
                }

                // The loader returns the literal "Sucesso". Identical string literals are
                // interned, so the reference test holds for that value. Any other result is
                // replaced by ErroOcorrido when it is set.
                if (ReferenceEquals(resultadoDoWork, "Sucesso")) args.Result = true; else
                {
                    args.Result = ErroOcorrido != null ? ErroOcorrido : resultadoDoWork;
                }
            };
            // Runs on the UI thread. Every TarefaAtual value contains a '|', so the split gives
            // the status text at [0] and the elapsed time at [1]. For example, "Carregando Tabela
            // de Produtos...|" gives an empty time.
            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = $"{args.ProgressPercentage}%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            // The outcome is decided by Cancelled, Error and whether Colecao has rows. args.Result
            // is not read.
            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                if (args.Cancelled) return;

                if (args.Error != null)
                {
                    progressoStackPanel.Visibility = Visibility.Hidden;
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, erro ao gerar o Relatório: {args.Error.Message}");
                    return;
                }

                if (!Colecao.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.");
                    return;
                }

                // Parameters are cleared before they are set again, because the same RelatorioBase
                // instance is reused on every run.
                classeRelatorio.SetDataSource(Colecao);
                Relatorio.Parametros.Clear();

                string tituloFiltroRelatorio = "Marca/Fabricante: " + marcaFabricanteComboBox.Text;
                tituloFiltroRelatorio += "  -  Departamento: " + departamentoComboBox.Text;
                tituloFiltroRelatorio += "  -  Seção: " + secaoProdutoComboBox.Text;
                // Combination 0 means "TODAS", so the combination line is added only when a
                // specific combination was chosen.
                if (0 < cargaTributariaSelecionada) tituloFiltroRelatorio += "\nCombinação Tributária: " + combinacaoTributariaComboBox.Text;
                if (relatorioCorrecaoCest) tituloFiltroRelatorio += "\n*** ATENÇÃO !!! Nesse Relatório estão listados apenas os Produtos com INCOMPATIBILIDADE do CEST ***";

                Relatorio.DefineParametro("tituloFiltroRelatorio", tituloFiltroRelatorio);
                // The title parameter is chosen by report class. ListaDePrecos, and any other
                // class, falls to the price-list title.
                if (classeRelatorio is ListaProdutos) Relatorio.DefineParametro("tituloRelatorio", "Lista Geral de " + TituloRelatorio + " - Combinação Tributária e NCM"); else
                    if (classeRelatorio is AuditoriaNcmCombTrib) Relatorio.DefineParametro("tituloRelatorio", "Auditoria NCM x Combinação Tributária de " + TituloRelatorio); else
                    Relatorio.DefineParametro("tituloRelatorio", "Lista de Preços de " + TituloRelatorio);

                bool usa3Precos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
                // The second price column is used when either the two-price or the three-price
                // company setting is "S".
                Relatorio.DefineParametro("usa2precos", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S" || usa3Precos);
                string descPreco1 = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_1);
                // An empty first-price caption falls back to "UNITÁRIO".
                if (string.IsNullOrEmpty(descPreco1)) descPreco1 = "UNITÁRIO";
                Relatorio.DefineParametro("descricaoPreco1", descPreco1);
                Relatorio.DefineParametro("descricaoPreco2", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_2));
                Relatorio.DefineParametro("descricaoPreco3", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_3));

                Relatorio.DefineParametro("imprimirMargemLucro", imprimirMargemLucro);


                // FonteDeDadosLocal is set because the data source is the in-memory Colecao bound
                // above.
                Relatorio.FonteDeDadosLocal = true;
                new Report(Relatorio, true);

                progressoStackPanel.Visibility = Visibility.Hidden;
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            };

            RelatorioWorker.RunWorkerAsync();
        }        

        /// <summary>
        /// While this window is active, the owner window is dimmed to 30% opacity; deactivation
        /// restores it to full.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
		{
			if (Owner != null) Owner.Opacity = 0.30;
            marcaFabricanteComboBox.Focus();
		}

		private void RelatorioWindow_Deactivated(object sender, EventArgs e)
		{
			if (Owner != null) Owner.Opacity = 1.00;
		}

		/// <summary>
		/// Runs on the worker thread and reports each step by setting TarefaAtual. A zero filter
		/// argument matches every product. It returns "Sucesso" whether the loop finished or
		/// stopped on cancellation.
		/// </summary>
		private object CarregaDadosRelatorio(int marcafabricanteSelecionado,
                                            int departamentoSelecionado,
                                            int secaoProdutoSelecionada,
                                            int cargaTributariaSelecionada,
                                            bool relatorioCorrecaoCest,
                                            bool imprimirMargemLucro)
        {
            var classeRelatorio = Relatorio.ClasseRelatorio;
            DateTime dataHoraInicioCarga = DateTime.Now;

            TarefaAtual = "Carregando Tabela de Produtos...|";
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The CEST-correction query ignores the current product type, excludes type "S",
                // and keeps products whose ICMS or CSOSN output code is a substring of the listed
                // codes, such as "60" or "500". The other query filters by type, where "*" means
                // every type.
                List<ralritor_produto> listaItemProduto = relatorioCorrecaoCest ?
                contexto.ralritor_produto.Where(p => (marcafabricanteSelecionado == 0 || p.codi_marca_fabricante == marcafabricanteSelecionado)
                                               && (departamentoSelecionado == 0 || p.codi_departamento_produto == departamentoSelecionado)
                                               && (secaoProdutoSelecionada == 0 || p.codi_secao_estoque == secaoProdutoSelecionada)
                                               && (cargaTributariaSelecionada == 0 || p.codi_combinacao_tributaria == cargaTributariaSelecionada)
                                               && p.tipo_produto != "S"
                                               && ("_10_30_60_70".Contains(p.fiscal_st_combinacao.fiscal_st_icms_nf_saida.codi_situacao_tributaria) ||
                                                   "_201_202_203_500".Contains(p.fiscal_st_combinacao.fiscal_st_csosn_saida.codi_situacao_tributaria))).AsNoTracking().ToList()
                : contexto.ralritor_produto.Where(p => (ListaProduto.TipoProdutoMercadoria == "*" || p.tipo_produto == ListaProduto.TipoProdutoMercadoria)
                                               && (marcafabricanteSelecionado == 0 || p.codi_marca_fabricante == marcafabricanteSelecionado)
                                               && (departamentoSelecionado == 0 || p.codi_departamento_produto == departamentoSelecionado)
                                               && (secaoProdutoSelecionada == 0 || p.codi_secao_estoque == secaoProdutoSelecionada)
                                               && (cargaTributariaSelecionada == 0 || p.codi_combinacao_tributaria == cargaTributariaSelecionada)).AsNoTracking().ToList();

                // Sorting is done in memory after the query. The audit groups rows by NCM and then
                // combination, so products with conflicting codes sit together. Other reports sort
                // by name.
                if (classeRelatorio is AuditoriaNcmCombTrib) listaItemProduto = listaItemProduto.OrderBy(p => p.codi_ncm).ThenBy(q => q.codi_combinacao_tributaria).ToList(); else
                listaItemProduto = listaItemProduto.OrderBy(p => p.nome_produto).ToList();
                // The count starts at 1, so the first item already shows progress and the last one
                // reaches 100. For example, with 200 products the first is 1/200*100 = 0.5, which
                // rounds to 0 under Math.Round's default to-even rule, and the last is 100. An
                // empty list skips the loop, so the division never runs with zero.
                decimal processados = 1;
                int totalregs = listaItemProduto.Count;

                foreach (var itemProduto in listaItemProduto)
                {
                    if (OperacaoAsyncCancelada) break;

                    // Assigned twice per product, first the name and then the appended time and
                    // counts, so the progress handler runs twice per product.
                    TarefaAtual = $"Filtrando Produtos...  {itemProduto.nome_produto}|";

                    PercentualProgresso = (int)Math.Round(processados / totalregs * 100, 0);
                    string tarefaAtualAux = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicioCarga, DateTime.Now);
                    TarefaAtual += $"{tarefaAtualAux}  Processando {processados} de {totalregs} Produtos";
                    processados++;

                    if (classeRelatorio is AuditoriaNcmCombTrib)
                    {
                        // The audit keeps a product only if another product in the list has the
                        // same NCM but a different combination. For example, A (NCM X, comb 1) and
                        // B (NCM X, comb 2) are both kept, while C, the only product with NCM Y,
                        // is skipped. Each product scans the whole list.
                        if (!listaItemProduto.Any(p =>p.codi_ncm == itemProduto.codi_ncm && p.codi_combinacao_tributaria != itemProduto.codi_combinacao_tributaria)) continue;
                    }
                    else
                    { 
                        if (relatorioCorrecaoCest)
                        {                       
                            string cest = "";
                            if (itemProduto.fiscal_ncm != null)
                            {
                                string numeroNcm = itemProduto.fiscal_ncm.nume_codigo_ncm.PadLeft(8, '0');
                                // Tries the longest NCM prefix first, one query per length. For
                                // example, "1234567" is padded to "01234567", and "01234567",
                                // "0123456" and so on down to "0" are looked up until a CEST row
                                // matches.
                                for (int i = numeroNcm.Length; i > 0; i--)
                                {
                                    var cestRegistrado = contexto.fiscal_cest.FirstOrDefault(p => p.nume_ncm == numeroNcm.Substring(0, i));
                                    if (cestRegistrado != null)
                                    {
                                        cest = cestRegistrado.nume_cest;
                                        break;
                                    }
                                }
                            }

                            // Products whose NCM has a CEST match are dropped, so this report
                            // lists only products with no match, including those with no NCM.
                            if (!String.IsNullOrEmpty(cest)) continue;
                        }
                    }

                    // Placeholders fill missing data: a null name becomes "??", a missing brand
                    // becomes "Não informado" and a brand with no name becomes "". A missing unit
                    // becomes "???" and a unit with no description becomes "??".
                    ItemProdutos itemLancamento = new ItemProdutos
                    {
                        numeroCodigoBarras = itemProduto.codi_barras.ToString(),
                        nomeProduto = itemProduto.nome_produto ?? "??",
                        marcaFabricante = itemProduto.geral_marca_fabricante != null ? (itemProduto.geral_marca_fabricante.nome_marca_fabricante ?? "") : "Não informado",
                        unidadeMedida = itemProduto.geral_unidade_medida_unitaria != null ? itemProduto.geral_unidade_medida_unitaria.desc_unidade_medida ?? "??" : "???",
                        precoUnitario = itemProduto.prec_unitario1,
                        precoUnitario2 = itemProduto.prec_unitario2,
                        margemLucroUnitario = itemProduto.perc_preco_unitario1
                    };
                    if (itemProduto.fiscal_ncm != null) itemLancamento.codigoNcm = itemProduto.fiscal_ncm.nume_codigo_ncm ?? "";
                    if (itemProduto.fiscal_st_combinacao != null) itemLancamento.combinacaoTributaria = itemProduto.fiscal_st_combinacao.desc_situacao_tributaria;

                    Colecao.Add(itemLancamento);
                }
            }
            return "Sucesso";
        }
    }
}
