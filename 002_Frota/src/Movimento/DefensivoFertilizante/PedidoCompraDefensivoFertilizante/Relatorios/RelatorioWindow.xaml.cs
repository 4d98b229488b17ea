/*
 * Lets the user choose a report, a date period and a supplier, then prints the purchase orders for
 * pesticides and fertilizers that match. The constructor builds the one-entry report list, fills
 * the supplier combo through limpaFiltrosButton_Click, and copies the current period and supplier
 * from SelecaoFiltroPedidoCompraDefensivoFertilizante. gerarRelatorioButton_Click checks the
 * inputs, queries the orders through FrotaEntidades, turns each into an
 * ItemEstoqueDefensivoFertilizante row, builds a filter caption parameter and opens a Report. F9
 * runs the same path, while Escape and the exit button hide the window instead of closing it.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Window = System.Windows.Window;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        public System.Collections.Generic.List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            
            Relatorios = new System.Collections.Generic.List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Pedidos de Compras de Defensivos e Fertilizantes", "Lista os Pedidos de Compras de Defensivos e Fertilizantes.", new PedidoCompraDefensivoFertilizante(), false));
            limpaFiltrosButton_Click(null, null);

            dataInicialTextBox.Text = SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual.ToShortDateString();

            fornecedorComboBox.SelectedValue = SelecaoFiltroPedidoCompraDefensivoFertilizante.FornecedorAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;

            // Selecting index 0 raises SelectionChanged, which shows the period panel and copies
            // the stored period into the text boxes again.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int relatorioTipoInt = selecaoRelatorioListBox.SelectedIndex;
            // Only index 0 is handled, since the list holds one report; any other index leaves the
            // panel and the dates unchanged.
            switch (relatorioTipoInt)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual.ToShortDateString();
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorio = relatorioBase?.ClasseRelatorio;

            // This covers both an empty selection and a selected RelatorioBase whose
            // ClasseRelatorio is null.
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho1, 0);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }

            if (fornecedorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Fornecedor recusado !", CorFundo.Vermelho1, 0);
                fornecedorComboBox.Focus();
                return;
            }

            int fornecedorSelecionado = int.Parse(fornecedorComboBox.SelectedValue.ToString());
            DateTime dataInicial;
            DateTime dataFinal;
            // Both dates must parse. On failure the focus always goes to the initial date, even
            // when only the final date is wrong.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho1, 0);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted, which gives a report for a single day.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho1, 0);
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var conexao = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            if (relatorio is PedidoCompraDefensivoFertilizante)
            {
                //Lançamento Estoque
                var listaLancamentos = new System.Collections.Generic.List<ItemEstoqueDefensivoFertilizante>();


                // ToList runs the query once, before the loop. Both date bounds are inclusive, and
                // a supplier code of 0 makes the supplier condition true for every row.
                foreach (var l in conexao.frota_pedido_compra_defensivo_fertilizante.Where(p =>
                    p.data_pedido_compra >= dataInicial && p.data_pedido_compra <= dataFinal &&
                    (fornecedorSelecionado == 0 || p.codi_relacionamento == fornecedorSelecionado)).ToList())
                {
                    var item = new ItemEstoqueDefensivoFertilizante();
                    item.codigoLancamento = l.codi_pedido_compra_defensivo_fertilizante;
                    // Rows with a null date fail the range comparison in the query, so the orders
                    // read here have a date.
                    item.dataLancamento = l.data_pedido_compra.Value;
                    item.nomeFornecedor = l.geral_relacionamento != null ? l.geral_relacionamento.nome_razao_social : "Não informado";
                    item.numeroDocumento = l.nume_documento;
                    item.valorProduto = l.valo_total_produto;
                    item.valorFrete = l.valo_total_frete;
                    item.valorTotal = l.valo_liquido;

                    listaLancamentos.Add(item);
                }

                // An empty result stops the run before the report is opened, and the loading image
                // is hidden again.
                if (!listaLancamentos.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho1, 0);
                    return;
                }

                relatorio.SetDataSource(listaLancamentos);
            }

            // The parameters are cleared first, so that only this run's caption goes to the
            // report.
            relatorioBase.Parametros.Clear();
            string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            // For a single day the caption is "Periodo: <date>". For a range it becomes "Periodo:
            // <start> a <end>", and "  -  <supplier text>" is added when a specific supplier is
            // chosen.
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += fornecedorSelecionado == 0 ? "" : "  -  " + fornecedorComboBox.Text;
            relatorioBase.DefineParametro("filtroRelatorio", filtroRelatorio);


            // The rows were already supplied through SetDataSource above, so the report is marked
            // as using local data.
            relatorioBase.FonteDeDadosLocal = true;
            new Report(relatorioBase, true);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The handler never reads sender or e, so passing nulls here runs the full
                // validation and printing path.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Pressing Enter in the report list is turned into a Tab key press, which moves
                // the focus to the next control.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, the focus returns to the initial date.
            dataInicialTextBox.Focus();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var conexao = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            // Only relationships whose type contains "F" are taken as candidates.
            var listaItens = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;

            var listaItensComVendas = new System.Collections.Generic.List<ItemCaixaCombinacao>();
                foreach (var i in listaItens)
                {
                    // This issues one Any query per candidate and keeps only suppliers that have
                    // at least one purchase order.
                    if (conexao.frota_pedido_compra_defensivo_fertilizante.Any(p => p.codi_relacionamento == i.chaveNumerica))
                        listaItensComVendas.Add(i);
                }

            listaItensComVendas.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            fornecedorComboBox.ItemsSource = listaItensComVendas;
        }
    }
}
