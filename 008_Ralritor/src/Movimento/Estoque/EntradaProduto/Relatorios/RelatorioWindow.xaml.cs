/*
 * Builds one of two product-entry reports from a chosen period and supplier in a WPF window. The
 * constructor fills the report list and seeds the date and supplier filters from
 * SelecaoFiltroEntradaProduto's current values. The selection handler shows or hides filter panels
 * by list index. Generating validates the period, loads the entries whose status isn't "C" within
 * the range, flattens each entry's items into EntradaProdutoItem rows shaped for the chosen report
 * class, then passes them with parameters to Report. Escape hides the window, F9 generates, and
 * Enter in the list becomes a simulated Tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MouseKeyboardLibrary;

using Ralritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.EntradaProduto.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
       
        /// <summary>
        /// Report choices shown in the list; their order must match the SelectedIndex cases in
        /// selecaoRelatorioListBox_SelectionChanged.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            // Index 0 is the per-entry report and index 1 the product-grouped one; reordering
            // these changes which panels the selection handler shows.
            Relatorios = new List<RelatorioBase>
                {
                     
                    new RelatorioBase("Entradas de Produtos", "Lista as Entradas de Produtos.", new EntradaPorLancamento(), false),
                    new RelatorioBase("Entradas - Agrupado por Produtos", "Lista as Entradas Agrupado por Produtos.", new EntradaPorProduto(), false)

                };

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselects the first report so generation has a selection even if the user never
            // touches the list.
            selecaoRelatorioListBox.SelectedIndex = 0;

            dataInicialTextBox.Text = SelecaoFiltroEntradaProduto.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroEntradaProduto.DataFinalAtual.ToShortDateString();

            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.SelectedIndex = 0;
            fornecedorComboBox.SelectedValue = SelecaoFiltroEntradaProduto.FornecedorAtual;
              // Simulated Tab press moves keyboard focus forward from the initial control.
              MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);

        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 1 hides and unchecks the item-printing option, so the grouped report always
            // receives imprimirItens as false.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    this.ClienteStackPanel.Visibility = Visibility.Visible;
                    this.naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    this.periodoStackPanel.Visibility = Visibility.Visible;
                    this.imprimeItensStackPanel.Visibility = Visibility.Visible;
                    break;
                case 1:
                    this.ClienteStackPanel.Visibility = Visibility.Visible;
                    this.naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    this.periodoStackPanel.Visibility = Visibility.Visible;
                    this.imprimeItensStackPanel.Visibility = Visibility.Collapsed;
                    this.imprimiItemCheckBox.IsChecked = false;
                    break;


            }
        }


        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {

            var relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // Guards against no selection and against an entry without a report class; either case
            // stops with an alert.
            var ReportClass = relatorioBase == null ? null : relatorioBase.ClasseRelatorio;
            if (ReportClass == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
                return;
            }

            // Parameters from an earlier run are discarded before this run adds its own.
            relatorioBase.Parametros.Clear();

            int fornecedorSelecionado = 0;
            if (fornecedorComboBox.SelectedValue != null)
                int.TryParse(fornecedorComboBox.SelectedValue.ToString(), out fornecedorSelecionado);

            DateTime dataInicial;
            DateTime dataFinal;

            // Both dates must parse; when the first fails, the second isn't tried and focus goes
            // to the start date.
            if (DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) == false ||
                DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) == false)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted, giving a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // A new entity context is created on each generation, so the data reflects the
            // database at click time.
            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);


            var itensRelatorio = new List<EntradaProdutoItem>();
            // Keeps entries whose status isn't "C" and whose date falls within the period
            // inclusive, limited to the logged company only when stock is separated per company,
            // and to the supplier when one is chosen; ToList runs the query once here.
            var entradaProduto = contexto.ralritor_entrada_produto.Where(p => p.situ_entrada_produto != "C" && 
               p.data_entrada >= dataInicial && p.data_entrada <= dataFinal &&
            (Login.SeparaEstoquePorEmpresa == false || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) &&
            (fornecedorSelecionado == 0 || fornecedorSelecionado == p.codi_relacionamento)).ToList();

            foreach (var itEntradaProduto in entradaProduto)
            {
                foreach (var itemEntradaProduto in itEntradaProduto.ralritor_entrada_produto_item.ToList())
                {

                    var itemRelatorio = new EntradaProdutoItem();
                    // Looked up for every item so that a product missing from the active table can
                    // still be named from its inactive record.
                    var inativo = contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_produto == itemEntradaProduto.codi_produto);

                    // The report class's runtime type decides which fields are filled; one row is
                    // added per entry item either way.
                    if (ReportClass is EntradaPorLancamento)
                    {


                        itemRelatorio.codigoEntrada = itemEntradaProduto.ralritor_entrada_produto.codi_entrada;
                        itemRelatorio.dataEntrada = itemEntradaProduto.ralritor_entrada_produto.data_entrada.Value;
                        itemRelatorio.numeDocumento = itemEntradaProduto.ralritor_entrada_produto.nume_documento_entrada;
                        itemRelatorio.nomeFornecedor = itemEntradaProduto.ralritor_entrada_produto.geral_relacionamento.nome_razao_social;

                        itemRelatorio.valorLiquidoEntrada = itemEntradaProduto.ralritor_entrada_produto.valo_total_liquido;
                        itemRelatorio.valorDescontoEntrada = itemEntradaProduto.ralritor_entrada_produto.valo_total_desconto;
                        itemRelatorio.valorBruto = itemEntradaProduto.ralritor_entrada_produto.valo_total_produto;

                        itemRelatorio.nomeGrade = itemEntradaProduto.ralritor_combinacao_grade == null ? "" : itemEntradaProduto.ralritor_combinacao_grade.nome_combinacao_grade;
                        // "??" marks an item with no unit of measure.
                        itemRelatorio.UnidadeMedidaCampo = itemEntradaProduto.geral_unidade_medida == null ? "??" : itemEntradaProduto.geral_unidade_medida.desc_unidade_medida;
                        itemRelatorio.QuantidadeCampo = itemEntradaProduto.qtde_produto;
                        // Rounds the unit price to two places by formatting and parsing back, so
                        // 3.456 becomes 3.46.
                        itemRelatorio.ValorUnitarioCampo = Convert.ToDecimal(string.Format("{0:0.00}", itemEntradaProduto.valo_unitario));
                        itemRelatorio.ValorTotalCampo = itemEntradaProduto.valo_total;

                        // Placeholder name remains only when neither an active nor an inactive
                        // product is found.
                        itemRelatorio.NomeProdutoCampo = " ???? ";

                        // An active product takes precedence; the inactive record is used only
                        // when there isn't one.
                        if (itemEntradaProduto.ralritor_produto != null)
                        {
                            itemRelatorio.NumeroProdutoCampo = itemEntradaProduto.ralritor_produto.codi_barras.ToString();
                            itemRelatorio.NomeProdutoCampo = itemEntradaProduto.ralritor_produto.nome_produto;
                        }
                        else if (inativo != null)
                        {
                            itemRelatorio.NumeroProdutoCampo = inativo.codi_barras.ToString();
                            itemRelatorio.NomeProdutoCampo = "(Inativo) " + inativo.nome_produto;
                        }
                    }
                    else
                        if (ReportClass is EntradaPorProduto)

                    {

                        itemRelatorio.NomeProdutoCampo = " ???";

                        if (itemEntradaProduto.ralritor_produto != null)
                        {
                            itemRelatorio.NumeroProdutoCampo = itemEntradaProduto.ralritor_produto.codi_barras.ToString();
                            itemRelatorio.NomeProdutoCampo = itemEntradaProduto.ralritor_produto.nome_produto;

                            // Cost and sale totals use the product's current unit prices times the
                            // entry quantity, not the price paid on the entry.
                            itemRelatorio.valorCustoTotal = itemEntradaProduto.ralritor_produto.prec_custo_atual_unitario * itemEntradaProduto.qtde_produto;
                            itemRelatorio.valorVendaTotal = itemEntradaProduto.ralritor_produto.prec_unitario1 * itemEntradaProduto.qtde_produto;
                        }
                        else if (inativo != null)
                        {
                            itemRelatorio.NumeroProdutoCampo = inativo.codi_barras.ToString();
                            itemRelatorio.NomeProdutoCampo = "(Inativo) " + inativo.nome_produto;

                            itemRelatorio.valorCustoTotal = inativo.prec_custo_atual_unitario * itemEntradaProduto.qtde_produto;

                            itemRelatorio.ValorUnitarioCampo = inativo.prec_unitario1;
                            itemRelatorio.valorVendaTotal = inativo.prec_unitario1 * itemEntradaProduto.qtde_produto;
                        }


                        if (itemEntradaProduto.ralritor_combinacao_grade != null)
                            itemRelatorio.nomeGrade = itemEntradaProduto.ralritor_combinacao_grade.nome_combinacao_grade;

                        itemRelatorio.QuantidadeCampo = itemEntradaProduto.qtde_produto;
                        itemRelatorio.ValorUnitarioCampo = itemEntradaProduto.valo_unitario;
                        // Purchase total is rounded to two places the same way as the unit price
                        // above.
                        itemRelatorio.valorCompraTotal = Convert.ToDecimal(string.Format("{0:0.00}", itemEntradaProduto.valo_total));


                        // Markup of sale over purchase as a percentage, skipped when the purchase
                        // total isn't positive to avoid dividing by zero; sale 150 against
                        // purchase 100 gives 50.
                        if (itemRelatorio.valorCompraTotal > 0)
                            itemRelatorio.percParaPrecoVenda = ((itemRelatorio.valorVendaTotal - itemRelatorio.valorCompraTotal) / itemRelatorio.valorCompraTotal * 100);

                    }

                    itensRelatorio.Add(itemRelatorio);
                }
            }


            // With no rows, the loading image is hidden and a grey notice replaces the report.
            if (itensRelatorio.Any() == false)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.",
                                    CorFundo.Cinza);

                return;
            }

            // Rows are handed to the report class before the parameters are defined.
            ReportClass.SetDataSource(itensRelatorio);


            relatorioBase.Parametros.Clear();
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            // Shows a single date when start equals end, otherwise "start a end".
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

            relatorioBase.DefineParametro("filtroRelatorio", filtroRelatorio);
            relatorioBase.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);

            // Tells the report whether grids are in use, true only when the company parameter
            // equals "S".
            relatorioBase.DefineParametro("utilizaGrade", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S");

            relatorioBase.FonteDeDadosLocal = true;
            new Report(relatorioBase);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding rather than closing keeps this instance and its filter values for the
                // next time it is shown.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // Runs the same generation as the button; the handler doesn't read its sender or
                // event arguments, so nulls are passed.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }


        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Repeats the simulated Tab once the window has loaded, moving focus off the first
            // control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Marking Enter handled stops the list from processing it, and the simulated Tab
                // then moves focus to the next filter.
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
