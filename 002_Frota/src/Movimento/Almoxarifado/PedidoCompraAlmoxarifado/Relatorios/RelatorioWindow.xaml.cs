/*
 * Provides the report-selection window for parts purchase orders. The constructor offers one
 * report and pre-fills the period and supplier from the filter state of the order list. On
 * generate (button or F9), the handler checks the period, queries orders for the current
 * storeroom, and flattens each order's items into ItemPedidoCompraAlmoxarifado rows. It then binds
 * those rows to the report, sets the filter text and item-printing parameters, and opens the
 * viewer. Escape closes the window, and Enter in the report list moves focus onward as a simulated
 * Tab.
 */
namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using CrystalDecisions.CrystalReports.Engine;
    using MouseKeyboardLibrary;
    using Titanium;
    using Titanium.Controles;
    using Key = System.Windows.Input.Key;
    using MessageBox = Titanium.Controles.MensagemAlerta;


    public partial class RelatorioWindow : Window {
        /// <summary>
        /// These are the report choices shown in the list box. Generation uses only the item
        /// selected there.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            this.InitializeComponent();
            this.Relatorios = new List<RelatorioBase>();
            // This registers the single report. Its ReportClass instance is the one that receives
            // the data source later.
            this.Relatorios.Add(new RelatorioBase("Pedidos de Compras de Peças para Almoxarifado", "Lista os Pedidos de Compras de Peças", new PedidoCompraAlmoxarifado(), false));
            this.selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            // The first report is preselected, so the generate button works without the user
            // picking one.
            this.selecaoRelatorioListBox.SelectedIndex = 0;
            // The period and supplier start from the values already chosen in the order list's
            // filter.
            this.dataInicialTextBox.Text = SelecaoFiltroPedidoCompraAlmoxarifado.DataInicialAtual.ToShortDateString();
            this.dataFinalTextBox.Text = SelecaoFiltroPedidoCompraAlmoxarifado.DataFinalAtual.ToShortDateString();
            this.fornecedorComboBox.ItemsSource = SelecaoFiltroPedidoCompraAlmoxarifado.ListaFornecedoresAtual;
            this.fornecedorComboBox.SelectedValue = SelecaoFiltroPedidoCompraAlmoxarifado.FornecedorAtual;
            this.dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Evento do butão que gera o relatório
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase modeloRelatorioSelecionado = this.selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // A missing selection or a report without a class both end in the "no valid report"
            // message.
            ReportClass relatorioSelecionado = modeloRelatorioSelecionado?.ClasseRelatorio;

            if (relatorioSelecionado == null)
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
            else
            {
                // Earlier parameters are cleared so a repeated generation starts from a clean set.
                modeloRelatorioSelecionado.Parametros.Clear();

                int fornecedorSelecionado = 0;
                // Zero means no supplier filter. It stays zero when the selected value is not an
                // integer, so every supplier is included.
                int.TryParse(this.fornecedorComboBox.SelectedValue.ToString(), out fornecedorSelecionado);


                DateTime dataInicial;
                DateTime dataFinal;
                // Both dates must parse before the range check runs. If either fails, focus
                // returns to the start date.
                if (!DateTime.TryParse(this.dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(this.dataFinalTextBox.Text, out dataFinal))
                {
                    MessageBox.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Período inválido", Titanium.Controles.CorFundo.Vermelho);
                    this.dataInicialTextBox.Focus();
                }
                else if (dataInicial > dataFinal)
                {
                    MessageBox.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Vermelho);
                    this.dataInicialTextBox.Focus();
                }
                else
                {
                    // This shows the loading image while the query and row building run.
                    this.carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

                    List<ItemPedidoCompraAlmoxarifado> itensRelatorio = new List<ItemPedidoCompraAlmoxarifado>();
                    // The query keeps orders from the current storeroom within the period. It
                    // limits them to the logged-in company only when stock is separated by
                    // company, and to one supplier only when fornecedorSelecionado is not zero.
                    List<frota_pedido_compra_almoxarifado> listaPedidoCompra = ListaPedidoCompraAlmoxarifado.Contexto.frota_pedido_compra_almoxarifado
                        .Where(p =>
                                p.codi_almoxarifado == SelecaoFiltroPedidoCompraAlmoxarifado.AlmoxarifadoAtual
                                && p.data_pedido_compra >= (DateTime?)dataInicial
                                && p.data_pedido_compra <= (DateTime?)dataFinal
                                && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                && (fornecedorSelecionado == 0 || fornecedorSelecionado == p.codi_relacionamento)
                        ).ToList();

                    foreach (frota_pedido_compra_almoxarifado pedidoCompra in listaPedidoCompra)
                    {
                        // Each item becomes one row, so an order with three items contributes
                        // three rows that carry the same header values.
                        foreach (frota_pedido_compra_almoxarifado_item itemPedidoCompra in pedidoCompra.frota_pedido_compra_almoxarifado_item.ToList())
                        {
                            ItemPedidoCompraAlmoxarifado item = new ItemPedidoCompraAlmoxarifado();
                            item.codigoPedidoCompra = itemPedidoCompra.frota_pedido_compra_almoxarifado.codi_pedido_compra_almoxarifado;
                            item.dataPedidoCompra = itemPedidoCompra.frota_pedido_compra_almoxarifado.data_pedido_compra ?? DateTime.Today;
                            item.numeroDocumento = itemPedidoCompra.frota_pedido_compra_almoxarifado.nota_fiscal.ToString();
                            item.nomeFornecedor = itemPedidoCompra.frota_pedido_compra_almoxarifado.geral_relacionamento.nome_razao_social;
                            item.valorLiquidoPedidoCompra = itemPedidoCompra.frota_pedido_compra_almoxarifado.valo_total_liquido;
                            item.valorDescontoPedidoCompra = itemPedidoCompra.frota_pedido_compra_almoxarifado.valo_total_desconto;
                            item.valorBrutoPredidoCompra = itemPedidoCompra.frota_pedido_compra_almoxarifado.valo_total_produto;

                            item.codigoBarrasPecaReposicao = itemPedidoCompra.frota_peca_reposicao.codi_barras.ToString();
                            item.nomePecaReposicao = itemPedidoCompra.frota_peca_reposicao.nome_peca_reposicao;
                            item.unidadeMedida = "??";
                            item.quantidadePeca = itemPedidoCompra.qtde_peca;
                            // Formatting to two decimals and parsing back rounds the unit price,
                            // so 3.14159 becomes 3.14. Both steps use the current culture, so the
                            // decimal separator matches.
                            item.valorUnitario = Convert.ToDecimal(String.Format("{0:0.00}", itemPedidoCompra.valo_unitario));
                            item.valorTotal = itemPedidoCompra.valo_total;

                            itensRelatorio.Add(item);

                        }
                    }

                    // An empty result hides the loading image and warns the user instead of
                    // opening a blank report.
                    if (!itensRelatorio.Any())
                    {
                        this.carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.", Titanium.Controles.CorFundo.Laranja);
                    }
                    else
                    {
                        modeloRelatorioSelecionado.FonteDeDadosLocal = true;
                        // The report reads the in-memory rows rather than querying its own source.
                        relatorioSelecionado.SetDataSource(itensRelatorio);

                        modeloRelatorioSelecionado.Parametros.Clear();
                        // The filter text names the storeroom and the period. It is shown by the
                        // report as the "filtroRelatorio" parameter.
                        string filtroRelatorio = "Almoxarido: " + ListaPedidoCompraAlmoxarifado.Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroPedidoCompraAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;
                        filtroRelatorio += "  -  Periodo: " + dataInicial.ToShortDateString();
                        // A single-day period prints one date. For example, 01/03 to 01/03 shows
                        // only "01/03", while 01/03 to 05/03 shows "01/03 a 05/03".
                        filtroRelatorio += (dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString());
                        modeloRelatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);

                        // The checkbox value tells the report whether to print item lines or only
                        // the order headers.
                        modeloRelatorioSelecionado.DefineParametro("imprimirItens", this.imprimiItemCheckBox.IsChecked);

                        modeloRelatorioSelecionado.FonteDeDadosLocal = true;

                        // Creating the Report opens the viewer for the configured model. The
                        // loading image is collapsed only after that call returns.
                        new Report(modeloRelatorioSelecionado);
                        this.carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// PreviewKeyDown catches keys before child controls do, so these shortcuts work from any
        /// field.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e) {
            if( e.Key == Key.Escape) {
                e.Handled = true;
                this.Close();
            }
            if( e.Key == Key.F9) {
                e.Handled = true;
                // Null arguments are harmless here because the handler reads neither sender nor e.
                this.gerarRelatorioButton_Click(null, null);
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void Window_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus is set again on load so the start date field is active once the window is
            // shown.
            this.dataInicialTextBox.Focus();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) {
                e.Handled = true;
                // Enter on the report list moves focus to the next control as Tab would, instead
                // of being handled by the list.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }

}
