/*
 * A window where the user picks one sales report from a list and sets the filters used to generate
 * it. The constructor builds the report list and fills every filter ComboBox, then selects the
 * first report so the selection handler can show the filter panels for that report. The selection
 * handler reads the list index: it first resets all panels to a base layout, then shows the extra
 * panels that report uses. Many fields are static, so their values are shared by every instance of
 * the window and kept after it closes. Key handlers and the exit button let the user leave,
 * generate, or cancel a generation still running on the BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using MouseKeyboardLibrary;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Cash.Movimento.CaixaDiario.Relatorios;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

using Cash;
using Cash.Utilitarios;

using Ralritor;
using Ralritor.Utilitarios;


namespace Ralritor.Movimento.Venda.Relatorios
{
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Static, so this report reference is shared by all windows of this type rather than held
        /// per instance.
        /// </summary>
        public static RelatorioBase relatorio;      //primeira alteração para permitir geração cancelar uma geração de relatório demorada

        /// <summary>
        /// Static flag, so a value set during one generation stays set until something assigns it
        /// again.
        /// </summary>
        public static Boolean OperacaoAsyncCancelada = false;
        public static decimal QuantidadeItenSemDevolucao = 0;

        /// <summary>
        /// These filter flags are static and keep their values between openings of the window.
        /// </summary>
        public static Boolean SomenteAtacado = false;
        public static Boolean SomenteVarejo = false;
        public static Boolean AgrupaEmpresasFiliais = false;
        public static Boolean AtendenteFrentista = false;
        /// <summary>
        /// The constructor overwrites this on every run from the payment-method table, so a value
        /// left by an earlier window never survives a new one.
        /// </summary>
        public static Boolean UtilizaAtacadoEVarejo = false;
        public static Boolean RankingProduto = false;

        /// <summary>
        /// The order of this list matters: the selection handler chooses panels by list index, not
        /// by report, so inserting or reordering entries changes which filters each report shows.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Static total, shared by all instances like the other static fields above.
        /// </summary>
        public static decimal ValorTotal;
        public decimal valorDevolucaoVenda;
        public decimal valorMedioVenda;

        /// <summary>
        /// Static item list, so it stays shared between window instances.
        /// </summary>
        public static List<TicketVendaItem> ListaVendasItens;

        public Boolean GeracaoRptEmAndamento = false;       //primeira alteração para permitir geração cancelar uma geração de relatório demorada
        /// <summary>
        /// Stays null until a generation creates it, which is why the exit button checks for null
        /// before reading IsBusy.
        /// </summary>
        public BackgroundWorker RelatorioWorker;

        public Exception ErroOcorrido;          //sexta alteração para incluir mensagens de erro

        public int PercentualProgresso;         //sexta alteração para incluir mensagens de progresso

        private string tarefaAtual;

        /// <summary>
        /// Every assignment raises TarefaAtualModificada, even when the new text equals the old
        /// one.
        /// </summary>
        public string TarefaAtual    //sexta alteração para incluir mensagens de progresso
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // The null-conditional call skips the raise when nothing is subscribed, so setting
                // the value before any listener attaches does not throw.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Construtor da classe, carrega todas as telas do relatório de vendas
        /// </summary>
        public RelatorioWindowAsync()
        {
            // Must run before the lines below, because they all use controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Hidden keeps the progress panel's layout space reserved, so showing it later does
            // not move the other controls.
            progressoStackPanel.Visibility = Visibility.Hidden;          //sexta alteração para incluir mensagens de progresso

            //cria uma lista de relatórios, combinando seu nome com o arquivo correto
            this.Relatorios = new List<RelatorioBase>()
            {
                new RelatorioBase("Vendas Geral ordenado por Lançamento", "Lista as vendas por ordem de Lançamento", new VendasPorLancamento(), false),
                new RelatorioBase("Vendas Agrupado por Vendedor", "Lista as vendas por vendedor", new VendasPorVendedor(),false),
                new RelatorioBase("Vendas por Forma de Pagamento & Vendedor", "Lista as vendas por Forma de Pagamento, totalizada por Vendedor", new VendasPorFormaPagtoEVendedor(),false),
                new RelatorioBase("Vendas por Forma de Pagamento & Meio de Pagamento", "Lista as vendas por Forma de Pagamento, totalizada por Meio de Pagamento", new VendasPorFormaPagtoEMeioPagamento(), false),
                new RelatorioBase("Vendas por Caixa Diário", "Lista as vendas Totalizadas por Caixa Diário e Modalidade de Venda", new VendaPorCaixa(),false),
                new RelatorioBase("Vendas por Departamento & Produto", "Lista as vendas por Departamento & Produto", new VendasPorDepartamentoProduto(), false),
                new RelatorioBase("Vendas por Vendedor" + (Titanium.Login.AtividadePostoCombustivel? " ou Frentista": "") + " & Seção", "Lista as vendas por Vendedor e Seção", new VendasPorSecao(), false),
                new RelatorioBase("Vendas por Meio de Pagamento", "Lista as vendas por Meio de Pagamento", new VendasPorMeioPagamento(), false),
                new RelatorioBase("Ranking de Vendas, Lucro Bruto e Margem de Contribuição", "Lista as vendas,Lucro Bruto e Margem de Contribuição por Produto", new RankingVendasLucroBruto(), false),
                new RelatorioBase("Recebto.de Contas p/ Vendedor & Departamento", "Lista os Recebimentos de Contas das Vendas a Prazo", new RecebimentosPorDepartamento(), false),
                new RelatorioBase("Comissões sobre Vendas", "Calcula e Lista os Valores de Comissões sobre Vendas", new ComissoesSobreVendas(), false),
                new RelatorioBase("Vendas Agrupado por Cliente", "Lista as vendas por Cliente", new VendasPorCliente(), false),
                new RelatorioBase("Vendas Canceladas Agrupado por Vendedor", "Lista as vendas Canceladas por Vendedor", new VendasCanceladas(), false)
            };

            // sistemas do Estado do Mato Grosso carrega relatório em conformidade com a Portaria 205 de 29 de Setembro de 2015
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.SistemaSefaz) == "S")
            {
                // When the SistemaSefaz parameter is "S", this becomes a 14th entry at index 13.
                // The selection handler then treats it through its case 13. Without the parameter
                // the list ends at index 12.
                Relatorios.Add(new RelatorioBase("Relatório p/ Portaria nº 205/2015 DETRAN/MT", "Lista as Vendas e NFs de Placas e Tarjetas - MVPD", new Portaria205DetranMT(), false));
            }

            // Binding happens after the optional entry is added, so the list box shows either 13
            // or 14 reports.
            selecaoRelatorioListBox.ItemsSource = Relatorios;                  // atribui source a listbox de seleção de relatórios

            // Today is midnight and Now is the current time, but ToShortDateString drops the time,
            // so both boxes show the same date in the current culture's short format.
            dataInicialTextBox.Text = DateTime.Today.ToShortDateString();            // inicializa campos de filtros com valores default.
            dataFinalTextBox.Text = DateTime.Now.ToShortDateString();

            //========
            //auxiliares para ComboBox de seleção dos registros
            funcionarioComboBox.ItemsSource = new Titanium.Utilitarios.FuncionariosItem(p => p.stat_vendedor == true, "TODOS", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_TROCA_DE_VENDEDOR_NAS_VENDAS_SN) != "S").ListaItens;
            funcionarioComboBox.SelectedIndex = 0;

            formaPagamentoComboBox.ItemsSource = new FormasPagamentoItem(p => p.codi_forma_pagamento > 0, "TODAS").ListaItens;
            formaPagamentoComboBox.SelectedIndex = 0;

            var ListaTmpMeioPagamento = new MeioDePagamentoItem().ListaItens;
            ListaTmpMeioPagamento.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            meioPagamentoComboBox.ItemsSource = ListaTmpMeioPagamento;
            meioPagamentoComboBox.SelectedIndex = 0;

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;

            pontoAcessoComboBox.ItemsSource = new PontoAcessoItem(p => p.stat_ativo.HasValue, "TODOS").ListaItens;
            pontoAcessoComboBox.SelectedIndex = 0;

            bancoCaixaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario == true, "TODOS").ListaItens;
            bancoCaixaComboBox.SelectedIndex = 0;

            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "*", "TODOS", false, false).ListaItens;
            produtoComboBox.SelectedIndex = 0;
            // Sets both index and value to 0 on the product box.
            produtoComboBox.SelectedValue = 0;

            secaoProdutoComboBox.ItemsSource = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, "TODAS").ListaItens;
            secaoProdutoComboBox.SelectedIndex = 0;

            marcaFabricanteComboBox.ItemsSource = new MarcasFabricantesItem((p => p.codi_marca_fabricante > 0), "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;

            departamentoComboBox.ItemsSource = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;

            grupoProdutoComboBox.ItemsSource = new GrupoProdutoItem(p => p.codi_grupo_produto > 0, "TODOS").ListaItens;
            grupoProdutoComboBox.SelectedIndex = 0;

            var ListaTmpCaixaDiario = new CaixaDiarioControleItem().ListaItens;
            ListaTmpCaixaDiario.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            caixaDiarioControleComboBox.ItemsSource = ListaTmpCaixaDiario;
            caixaDiarioControleComboBox.SelectedIndex = 0;
            //========

            using (var _contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // True if at least one payment method has stat_exclusivo_atacado set to true.
                // Comparing the nullable flag with == true counts null as false. The using block
                // disposes the context right after this single query.
                UtilizaAtacadoEVarejo = _contexto.cash_forma_pagamento.Any(p => p.stat_exclusivo_atacado == true);
            }

            // Selecting index 0 makes the first report the default, so its case 0 panel layout
            // applies.
            selecaoRelatorioListBox.SelectedIndex = 0;                        // seleciona o primeiro como default

            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Atualiza a janela quando ocorre a troca do relatório selecionado
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each selection first resets every panel to a base layout. Without this, panels shown
            // for the previously selected report would stay visible.
            resumidoDetalhadoStackPanel.Visibility = Visibility.Hidden;
            ClienteStackPanel.Visibility = formaPagamentoStackPanel.Visibility = Visibility.Visible;
            caixaDiarioControleStackPanel.Visibility = Visibility.Visible;
            PontoAcessoStackPanel.Visibility = Visibility.Visible;
            // The ComboBox is enabled only when it holds more than one item, so a list with just
            // its first entry cannot be changed.
            pontoAcessoComboBox.IsEnabled = pontoAcessoComboBox.Items.Count > 1;
            BancoCaixaStackPanel.Visibility = Visibility.Visible;
            bancoCaixaComboBox.IsEnabled = bancoCaixaComboBox.Items.Count > 1;
            // Collapsed removes these panels from the layout entirely. The Hidden panels above
            // keep their space.
            rankingProdutoOuDeptoStackPanel.Visibility = meioPagamentoStackPanel.Visibility = relativoProdutoStackPanel.Visibility = vendedorFrentistaStackPanel.Visibility =
            agruparTodasEmpresasFiliaisStackPanel.Visibility = atacadoVarejoStackPanel.Visibility = Visibility.Collapsed;
            produtoStackPanel.Visibility = Visibility.Hidden;
            // A SelectedIndex of -1 matches no case and leaves the base layout as it is.
            switch (selecaoRelatorioListBox.SelectedIndex)          // ativa paineis específicos dependendo do relatório selecionado
            {
                case 0: relativoProdutoStackPanel.Visibility = produtoStackPanel.Visibility = resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
                    // The wholesale/retail panel appears only when the constructor found at least
                    // one payment method marked exclusive to wholesale.
                    if (UtilizaAtacadoEVarejo) atacadoVarejoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 1:
                case 2:
                case 11:
                    produtoStackPanel.Visibility = resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
                    // Cases 1, 2 and 11 share this layout, but only index 1 also offers grouping
                    // of all companies and branches.
                    if (selecaoRelatorioListBox.SelectedIndex == 1) agruparTodasEmpresasFiliaisStackPanel.Visibility = Visibility.Visible;
                    if (UtilizaAtacadoEVarejo) atacadoVarejoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 3:
                    meioPagamentoComboBox.SelectedIndex = 0;
                    if (UtilizaAtacadoEVarejo) atacadoVarejoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 7:
                    meioPagamentoStackPanel.Visibility = resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
                    if (UtilizaAtacadoEVarejo) atacadoVarejoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 4:
                    agruparTodasEmpresasFiliaisStackPanel.Visibility = Visibility.Visible;
                    break;

                case 5: produtoStackPanel.Visibility = resumidoDetalhadoStackPanel.Visibility = relativoProdutoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 6: relativoProdutoStackPanel.Visibility = produtoStackPanel.Visibility = Visibility.Visible;
                    // The attendant/fuel-attendant panel appears only for companies in the fuel
                    // station activity, which matches the " ou Frentista" suffix added to this
                    // report's name.
                    if (Login.AtividadePostoCombustivel) vendedorFrentistaStackPanel.Visibility = Visibility.Visible; // apenas p/ empresas daatividade de Posto
                    break;

                case 8: rankingProdutoOuDeptoStackPanel.Visibility = relativoProdutoStackPanel.Visibility = produtoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 10:
                case 12:
                    resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
                    if (UtilizaAtacadoEVarejo) atacadoVarejoStackPanel.Visibility = Visibility.Visible;
                    // For indices 10 and 12, the client, payment form, bank, daily cash, access
                    // point and product filters are collapsed and take no space.
                    produtoStackPanel.Visibility = ClienteStackPanel.Visibility = formaPagamentoStackPanel.Visibility = BancoCaixaStackPanel.Visibility =
                    caixaDiarioControleStackPanel.Visibility = PontoAcessoStackPanel.Visibility = caixaDiarioControleStackPanel.Visibility = Visibility.Collapsed;
                    break;

                case 9:
                case 13:
                    // Indices 9 and 13 use Hidden instead, so these three filters vanish but keep
                    // their layout space.
                    PontoAcessoStackPanel.Visibility = BancoCaixaStackPanel.Visibility = caixaDiarioControleStackPanel.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// Evento para capturar eventos do teclado na janela do relatório.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // PreviewKeyDown tunnels from the window down, so these keys are caught before the
            // focused child control can handle them.
            switch (e.Key)
            {
                // Escape is marked handled before the exit handler runs, so no control below
                // receives it.
                case System.Windows.Input.Key.Escape: e.Handled = true; sairButton_Click(null, null); break;
                // F9 calls the generate button's handler with null sender and arguments, so that
                // handler must not rely on them.
                case System.Windows.Input.Key.F9: gerarRelatorioButton_Click(null, null); e.Handled = true; break;
            }
        }

        /// <summary>
        /// Evento que ocorre quando o usuário clica no botão "Sair"
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {

            // The user is asked only when a worker exists and is still busy. BotaoSelecao.Primeiro
            // is the "Sim" answer.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Aviso, BotoesVisiveis.SimNao) == BotaoSelecao.Primeiro)
                {
                    // CancelAsync only sets a cancellation request. The running work stops only if
                    // it checks CancellationPending.
                    RelatorioWorker.CancelAsync();
                    RelatorioWorker.Dispose();
                }

            // Close runs whatever the answer, so answering "Não" still closes the window without
            // cancelling the worker.
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter in the report list is marked handled and replaced by a simulated Tab key
            // press, which moves focus to the next control instead of leaving it in the list.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;

                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
