/*
 * Drives a WPF window that builds a property listing in the background and then shows it as a
 * Crystal Reports report. gerarRelatorioButton_Click reads the filter combos and starts a
 * BackgroundWorker whose DoWork runs CarregaDadosRelatorio, which fills the static Colecao with
 * ItemProdutos built from ralritor_produto rows. Progress travels through the static TarefaAtual
 * property. Each assignment raises TarefaAtualModificada, whose handler is attached for one run
 * only; it calls ReportProgress and turns a pending cancellation into OperacaoAsyncCancelada.
 * RunWorkerCompleted then binds Colecao to the selected report, sets its parameters from the
 * filters and company settings, and opens it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.Entity;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Imovel.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Created with the window and also queried from the worker thread by CarregaDadosRelatorio
        /// for the duplicate-lot grouping.
        /// </summary>
        public RalritorEntidades Contexto;
        public RelatorioBase Relatorio;
        /// <summary>
        /// Layouts offered in selecaoRelatorioListBox; the constructor adds a single entry.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// Set to the listing title on each click, overwritten by CarregaDadosRelatorio when
        /// duplicate lots are found, then passed as the tituloRelatorio parameter.
        /// </summary>
        public string TituloRelatorio;

        // PROPRIEDADES DE CONTROLE DAS TAREFAS PARALELAS
        public static List<ItemProdutos> Colecao;
        /// <summary>
        /// Set by the progress handler once cancellation is pending and polled once per item by
        /// CarregaDadosRelatorio's loop; reset at the start of every run.
        /// </summary>
        public static bool OperacaoAsyncCancelada;

        /// <summary>
        /// Static, so it is shared by every instance of this window: a busy worker started from one
        /// window blocks generation and triggers the cancel prompt in any other.
        /// </summary>
        public static BackgroundWorker RelatorioWorker;
        public static Exception ErroOcorrido;
        /// <summary>
        /// Percentage from 0 to 100 written by the loading loop; it is sent with the next
        /// TarefaAtual change, not when it is written.
        /// </summary>
        public static int PercentualProgresso;
        private static string tarefaAtual;
        /// <summary>
        /// Holds status text and elapsed-time text separated by '|'; ProgressChanged splits it into
        /// two labels.
        /// </summary>
        public static string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // The event is raised synchronously on the assigning thread, so the progress
                // handler runs inside the worker's loading loop.
                TarefaAtualModificada(null, null);
            }
        }
        public static event EventHandler TarefaAtualModificada;

        public RelatorioWindowAsync()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();

            // Stays hidden until a run passes validation in gerarRelatorioButton_Click.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Lista de Imóveis", "Lista de Imóveis", new ListaDeImoveis(), false));

            (statusImovelComboBox.ItemsSource as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusImovelComboBox.SelectedIndex = 0;

            if (empreendimentoComboBox.Items.Count > 1)
                (empreendimentoComboBox.ItemsSource as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            else
                empreendimentoComboBox.Focusable = false;
            empreendimentoComboBox.SelectedIndex = 0;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Escape goes through sairButton_Click, so a running worker gets the cancel prompt; F9
        /// generates the report just as the button does.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }

            if (e.Key != Key.F9) return;
            gerarRelatorioButton_Click(null, null);
            e.Handled = true;
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a busy worker triggers the prompt. Answering yes requests cancellation, which
            // the worker notices at its next TarefaAtual change. The window closes whichever
            // answer is given.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório")
                    == BotaoSelecao.Afirmacao)
                {
                    RelatorioWorker.CancelAsync();
                }
            }

            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;

            // Return is turned into a simulated Tab press, so the list box hands focus to the next
            // control.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            TituloRelatorio = "L I S T A    D E     I M Ó V E I S";

            // Trata Worker anterior que ainda pode estar em processamento
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.");
                // Only one run at a time is allowed because the worker, Colecao and the
                // cancellation flag are static.
                return;
            }

            // ****************  REDEFINE OS DADOS DE PROCESSAMENTO ASINCRONO ***************************

            OperacaoAsyncCancelada = false;

            // ****************  SELEÇÃO DO LAYOUT DE RELATORIO SELECIONADO ***************************

            Relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // ****************  DEFINE A MENSAGEM QUE O USUÁRIO RECEBERÁ ***************************

            ReportClass classeRelatorio = Relatorio?.ClasseRelatorio;
            // A null selection, or a layout without a report class, stops here before the progress
            // panel shows or Colecao is replaced.
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            progressoStackPanel.Visibility = Visibility.Visible;
            // ***********************************************************************************

            Colecao = new List<ItemProdutos>();
            // A missing selection becomes 0, which CarregaDadosRelatorio reads as every
            // empreendimento. Both filter values are captured here on the UI thread and handed to
            // the worker.
            int empreendimentoSelecionado = empreendimentoComboBox.SelectedIndex < 0 ? 0 : int.Parse(empreendimentoComboBox.SelectedValue.ToString());
            string statusSelecionado = statusImovelComboBox.SelectedValue.ToString();

            RelatorioWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            RelatorioWorker.DoWork += (o, args) =>
            {
                // A handler is added to the static event for this run and removed when the
                // data has been loaded.
                EventHandler progressoHandler = (o, e) =>
                {
                    // The current TarefaAtual string is passed as UserState; strings are
                    // immutable, so later assignments do not change what ProgressChanged receives.
                    RelatorioWorker.ReportProgress(PercentualProgresso, TarefaAtual);
                    // Cancellation is observed only when TarefaAtual changes, which happens twice
                    // per item in the loading loop. Setting args.Cancel makes RunWorkerCompleted
                    // see Cancelled.
                    if (RelatorioWorker.CancellationPending) { args.Cancel = true; OperacaoAsyncCancelada = true; }
                };
                TarefaAtualModificada += progressoHandler;

                Object Retorno;
                try { Retorno = CarregaDadosRelatorio(empreendimentoSelecionado, statusSelecionado); }
                finally { TarefaAtualModificada -= progressoHandler; }
                // ReferenceEquals matches because the literal Sucesso returned by
                // CarregaDadosRelatorio and this one are the same interned string. Any other
                // return is the Exception from its catch.
                if (ReferenceEquals(Retorno, "Sucesso")) args.Result = true;
                else { args.Result = ErroOcorrido ?? Retorno; }
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // Part 0 is the status and part 1 the elapsed time and count. For the text
                // "Carregando Tabela de Produtos...|", part 1 is empty, so the time label is
                // blanked.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // A cancelled run shows nothing. Returning here also avoids reading args.Result,
                // which throws when Cancelled is true.
                if (args.Cancelled) return;

                // Load failures arrive as the Exception returned by CarregaDadosRelatorio. On this
                // path and the empty one, only the loading image is hidden and the progress panel
                // stays visible.
                if (args.Result is Exception)
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + ((Exception)args.Result).Message);
                    return;
                }

                if (!Colecao.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                    return;
                }

                // REDEFINE A FONTE DE DADOS
                classeRelatorio.SetDataSource(Colecao);

                // ****************  LIMPA PARAMETROS E REDEFINE A MENSAGEM QUE O USUÁRIO RECEBERÁ ***************************
                Relatorio.Parametros.Clear();
                // The parameters were cleared just before, so no value from a previous run carries
                // over.
                Relatorio.DefineParametro("tituloRelatorio", TituloRelatorio);

                string filtro = "Empreendimento: " + empreendimentoComboBox.Text + " - Status dos Imóveis:" + statusImovelComboBox.Text;
                Relatorio.DefineParametro("tituloFiltroRelatorio", filtro);

                // DEFINE A PARAMETRIZAÇÃO PARA SER USADO OS PREÇOS CORRETOS
                bool usa3precos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
                // usa2precos is true when either the two-price or the three-price setting is S;
                // for example, two-price N and three-price S still gives true.
                Relatorio.DefineParametro("usa2precos", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S" ? true : usa3precos);

                // PARAMETROS DE DESCRIÇÃO DOS PREÇOS -> 
                string precoUnit = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_1);
                // An unset first price description falls back to UNITÁRIO; the other two are
                // passed as stored.
                if (string.IsNullOrEmpty(precoUnit)) precoUnit = "UNITÁRIO";
                Relatorio.DefineParametro("descricaoPreco1", precoUnit);
                Relatorio.DefineParametro("descricaoPreco2", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_2));
                Relatorio.DefineParametro("descricaoPreco3", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_3));

                // ***********************************************************************************
                Relatorio.FonteDeDadosLocal = true;
                // EXIBE O RELATORIO
                new Report(Relatorio, true, false, "");

                // Reached only after the report has been opened.
                progressoStackPanel.Visibility = Visibility.Hidden;
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            };

            RelatorioWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and returns either the string Sucesso or the caught exception.
        /// It first looks for duplicate lots: products in the chosen empreendimento (0 for all) are
        /// grouped by department, quad_imovel and lote_imovel, and every product in a group of two
        /// or more is gathered. If any are found, only those are listed, the status filter is
        /// ignored and the title becomes a warning; otherwise the normally filtered list is loaded.
        /// </summary>
        private object CarregaDadosRelatorio(int empreendimentoSelecionado, string statusSelecionado)
        {
            try
            {
                var tInicio = DateTime.Now;
                // Raises the event before any query, so the panel shows the loading step while the
                // queries run.
                TarefaAtual = "Carregando Tabela de Produtos...|";

                using (RalritorEntidades dc2 = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    var listaProdutos = new List<ralritor_produto>();

                    var gruposImoveis = Contexto.ralritor_produto.Where(p => p.codi_departamento_produto == empreendimentoSelecionado ||
                        empreendimentoSelecionado == 0).
                        GroupBy(q => new { q.codi_departamento_produto, q.quad_imovel, q.lote_imovel }).ToList();

                    foreach (var itemImovel in gruposImoveis)
                    {
                        // One product per key is the normal case; only keys shared by two or more
                        // products are loaded.
                        if (itemImovel.Count() < 2) continue;
                        dc2.ralritor_produto.Where(p => p.quad_imovel == itemImovel.Key.quad_imovel &&
                            p.lote_imovel == itemImovel.Key.lote_imovel &&
                            p.codi_departamento_produto == itemImovel.Key.codi_departamento_produto).
                                ToList().ForEach(q => listaProdutos.Add(q));
                    }

                    if (listaProdutos.Count == 0)
                        listaProdutos = dc2.ralritor_produto.Where(p => (statusSelecionado == "T" || p.stat_atual_imovel == statusSelecionado) &&
                            (empreendimentoSelecionado == 0 || p.codi_departamento_produto == empreendimentoSelecionado)).AsNoTracking().ToList();
                    else
                        TituloRelatorio = "CADASTROS TRUNCADOS - CORRIGIR COM A MÁXIMA URGÊNCIA";

                    decimal contador = 1;
                    int tamanhoListaProdutos = listaProdutos.Count;
                    // Sorting by quadra then lote also fixes the order of Colecao as handed to the
                    // report.
                    foreach (ralritor_produto q in listaProdutos.OrderBy(p => p.quad_imovel).ThenBy(q => q.lote_imovel))
                    {
                        // When the loop stops early, the method still returns Sucesso, but
                        // args.Cancel already marks the run as cancelled.
                        if (OperacaoAsyncCancelada) break;

                        // This first assignment reports with the previous percentage. The second
                        // one, made after PercentualProgresso is updated, appends the elapsed time
                        // and the count after the '|'.
                        TarefaAtual = "Filtrando Imóveis...  " + q.nome_produto + '|';
                        // Decimal division keeps the fraction, and Math.Round rounds halves to
                        // even: item 1 of 8 gives 12.5 and rounds to 12, while item 3 of 8 gives
                        // 37.5 and rounds to 38.
                        PercentualProgresso = (int)Math.Round(contador / tamanhoListaProdutos * 100, 0);
                        TarefaAtual = TarefaAtual +
                            GerenciadorTempo.TempoDecorridoHhMmSs(tInicio, DateTime.Now) +
                            "  Processando " + contador + " de " + tamanhoListaProdutos + " Imóveis";
                        contador++;

                        // ConversorStatusImovel is called directly with only the status value; its
                        // result becomes nomeGrade.
                        var nomeGrade = new ConversorStatusImovel().Convert(q.stat_atual_imovel, null, null, null);

                        // Property fields go into product-named members: nome_rua_imovel into
                        // referenciaFabricante, quad_imovel into marcaFabricante, lote_imovel into
                        // unidadeMedida and area_imovel into precoUnitario2.
                        var item = new ItemProdutos()
                        {
                            numeroCodigoBarras = q.codi_barras.ToString(),
                            nomeProduto = q.nome_produto ?? "??",
                            referenciaFabricante = q.nome_rua_imovel,
                            marcaFabricante = q.quad_imovel,
                            unidadeMedida = q.lote_imovel,
                            precoTotalCompra = q.prec_embalagem1,
                            custoMedio = q.prec_embalagem2,
                            custoMedioUnitario = q.prec_embalagem3,
                            precoUnitario = q.prec_unitario1,
                            precoUnitario2 = q.area_imovel,
                            nomeDepartamento = q.ralritor_departamento_produto.nome_departamento_produto,
                            nomeGrade = nomeGrade.ToString()
                        };
                        Colecao.Add(item);
                    }

                    return "Sucesso";
                }
            }
            catch (Exception e) { return e; }
        }

        // CHAMADO QUANDO JANELA FICA ATIVA NO CONTEXTO GERAL DO SISTEMA
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // While active, the window dims its owner to 30% opacity and focuses the
            // empreendimento filter; Deactivated restores full opacity.
            if (Owner != null) Owner.Opacity = 0.3;
            empreendimentoComboBox.Focus();
        }

        // CHAMADO QUANDO JANELA FICA INATIVA NO CONTEXTO GERAL DO SISTEMA
        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
