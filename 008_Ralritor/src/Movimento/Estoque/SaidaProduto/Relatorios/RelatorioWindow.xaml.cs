/*
 * Lets the user pick one of two product-exit reports, set a date range and a relationship filter,
 * and then builds and shows the chosen Crystal Reports report. The constructor fills the report
 * list and seeds the filter fields from the static SelecaoFiltroSaidaProduto values.
 * gerarRelatorioButton_Click runs from the button or from F9. It checks the filter, queries
 * ralritor_saida_produto through a fresh RalritorEntidades context, maps each sale item into a
 * SaidaProdutoItem, binds that list as the report's data source, sets the parameters and passes
 * the entry to Report. The runtime type of the selected report class decides which mapping is
 * used. Escape and the exit button hide the window rather than close it, so its state is kept
 * between uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;

namespace Ralritor.Movimento.Estoque.SaidaProduto.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Backing list for the report entries bound to selecaoRelatorioListBox; the order of the
        /// entries sets the index that selecaoRelatorioListBox_SelectionChanged tests, so index 0
        /// is "Saida de Produtos".
        /// </summary>
        private List<RelatorioBase> _relatorios;
        public List<RelatorioBase> Relatorios { get => _relatorios; set => _relatorios = value; }

        public RelatorioWindow()
        {
            InitializeComponent();
            this.Relatorios = new List<RelatorioBase>();
            this.Relatorios.Add(new RelatorioBase("Saida de Produtos",
                                                  "Lista as Saidas de Produtos.", 
                                                  new SaidaPorLancamento(),
                                                  false));

            this.Relatorios.Add(new RelatorioBase("Saidas por Produtos",
                                                  "Lista as Saidas Agrupado por Produtos.",
                                                  new SaidaPorProduto(),
                                                  false));

            selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            #region Define as Configurações Iniciar do Filtro

            // The period fields start from the static current-filter values and are shown as short
            // date strings, which gerarRelatorioButton_Click parses back with DateTime.TryParse.
            dataInicialTextBox.Text = SelecaoFiltroSaidaProduto.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroSaidaProduto.DataFinalAtual.ToShortDateString();

            var _fornecedores = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.ItemsSource = _fornecedores;
            fornecedorComboBox.SelectedValue = SelecaoFiltroSaidaProduto.DestinatarioAtual;
            // Simulates a Tab key press so keyboard focus moves on from the control that has it.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);

            #endregion
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only index 0 changes the filter panels; choosing any other entry leaves their
            // visibility as it was.
            int _index = selecaoRelatorioListBox.SelectedIndex;

            if (_index == 0)
            {
                ClienteStackPanel.Visibility = Visibility.Visible;
                naoFiltrosLabel.Visibility = Visibility.Collapsed;
                periodoStackPanel.Visibility = Visibility.Visible;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is shown first; the finally block hides it again on every exit,
            // including the early returns for bad input or empty results and any exception.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            RelatorioBase _relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            
            ReportClass _report = _relatorioSelecionado?.ClasseRelatorio;
            // Both reports are created with a report class in the constructor, so this only
            // triggers if no report is selected.
            if (_report == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                                     CorFundo.Vermelho);
                return;
            }
            // Marks the entry's data as local; the report data is bound below through
            // SetDataSource on the report class.
            _relatorioSelecionado.FonteDeDadosLocal = true;

            // Drops any parameters left from an earlier run of this same entry, because the
            // entries are created once in the constructor and reused.
            _relatorioSelecionado.Parametros.Clear();

            var fornecedorSelecionado = fornecedorComboBox.SelectedValue;
            // Convert.ToInt32 turns a null SelectedValue into 0, and 0 removes the relationship
            // condition from the query, so having no selection lists every relationship.
            int _codiFornecedor = Convert.ToInt32(fornecedorSelecionado);
            DateTime _dataInicial;
            DateTime _dataFinal;
            // Both dates are parsed with the current culture. If either one fails, a red alert is
            // shown and focus goes back to the start date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out _dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out _dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido",
                                     CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and select a single day.
            if (_dataInicial > _dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final",
                                     CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
                // A new context is created for each click, using the logged-in connection string.
                RalritorEntidades _entidade = new RalritorEntidades(Login.ConexaoStringRalritor);
                List<SaidaProdutoItem> itensRelatorio = new List<SaidaProdutoItem>();



                // When SeparaEstoquePorEmpresa is false, sales from every company are included;
                // otherwise only the logged-in company's sales are kept. ToList runs the query
                // once, before the items are mapped.
                var _saidaProduto = _entidade.ralritor_saida_produto
                    .Where(p => p.data_saida >= _dataInicial &&
                                p.data_saida <= _dataFinal &&
                                (Login.SeparaEstoquePorEmpresa == false || //sem separação de estoque por empresa
                                p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                &&
                                (_codiFornecedor == 0 ||
                                 p.codi_relacionamento == _codiFornecedor)).ToList();

                // Per-document layout: one row for each sale item, carrying the sale's code, date,
                // document number and client.
                if (_report is SaidaPorLancamento)
                {
                    foreach (var _saidaLista in _saidaProduto)
                    {
                        foreach (var item in _saidaLista.ralritor_saida_produto_item.ToList())
                        {
                            var itemSaidaProduto = item;
                            var relatorioItem = new SaidaProdutoItem();
                            relatorioItem.codigoSaida = itemSaidaProduto.ralritor_saida_produto.codi_saida;
                            relatorioItem.dataSaida = itemSaidaProduto.ralritor_saida_produto.data_saida.Value;
                            relatorioItem.numeDocumento = itemSaidaProduto.ralritor_saida_produto.nume_documento_saida;
                            
                            // nomeCliente is only set when the sale has a linked relationship;
                            // otherwise it keeps its default.
                            if (itemSaidaProduto.ralritor_saida_produto.geral_relacionamento != null) relatorioItem.nomeCliente = itemSaidaProduto.ralritor_saida_produto.geral_relacionamento.nome_razao_social;
                            
                            // Cost value is unit cost times quantity, for example 2.50 × 4 =
                            // 10.00.
                            relatorioItem.valorCustoVenda = itemSaidaProduto.cust_unitario * itemSaidaProduto.qtde_produto;
                            relatorioItem.valorLiquidoVenda = itemSaidaProduto.valo_total;

                            // The " ???" placeholder stays only when the product is found neither
                            // in ralritor_produto nor in ralritor_produto_inativo.
                            relatorioItem.NomeProduto = " ???";
                            if (itemSaidaProduto.ralritor_produto != null)
                            {
                                relatorioItem.NumeroProduto = itemSaidaProduto.ralritor_produto.codi_barras.ToString();
                                relatorioItem.NomeProduto = itemSaidaProduto.ralritor_produto.nome_produto;
                            }
                            else
                            {
                                //----------------------------------------------
                                // aqui buscamos um produto liminado no cadastro
                                //----------------------------------------------
                                var prodInativo = _entidade.ralritor_produto_inativo.FirstOrDefault(p => p.codi_produto == itemSaidaProduto.codi_produto);
                                // A product found only in the inactive table keeps its barcode,
                                // and its name gets the "(Inativo) " prefix.
                                if (prodInativo != null)
                                {
                                    relatorioItem.NumeroProduto = prodInativo.codi_barras.ToString();
                                    relatorioItem.NomeProduto = "(Inativo) " + prodInativo.nome_produto;
                                }
                            }

                            relatorioItem.UnidadeMedida = itemSaidaProduto.geral_unidade_medida.desc_unidade_medida;
                            relatorioItem.Quantidade = itemSaidaProduto.qtde_produto.ToString();
                            relatorioItem.ValorUnitario = itemSaidaProduto.valo_unitario.ToString();
                            relatorioItem.ValorTotal = itemSaidaProduto.valo_total.ToString();

                            itensRelatorio.Add(relatorioItem);
                        }
                    }

                    // With no rows, an orange warning is shown and nothing is bound or displayed.
                    if (!itensRelatorio.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.",
                                     CorFundo.Laranja);
                        return;
                    }

                    _report.SetDataSource(itensRelatorio);
                }


                // This is a separate if rather than an else; only one of the two branches can
                // match, because the selected report class has a single runtime type.
                if (_report is SaidaPorProduto)
                {
                    foreach (var _saidaLista in _saidaProduto)
                    {
                        foreach (var item in _saidaLista.ralritor_saida_produto_item.ToList())
                        {
                            var itemSaidaProduto = item;
                            var relatorioItem = new SaidaProdutoItem();

                            relatorioItem.NomeProduto = " ???";
                            // Cost stays 0 when the product is not found in either table, which
                            // makes ValorCusto "0.00" and the margin 100%.
                            decimal precCusto = 0;
                            if (itemSaidaProduto.ralritor_produto != null)
                            {
                                relatorioItem.NumeroProduto = itemSaidaProduto.ralritor_produto.codi_barras.ToString();
                                relatorioItem.NomeProduto = itemSaidaProduto.ralritor_produto.nome_produto;
                                precCusto = itemSaidaProduto.ralritor_produto.prec_custo_atual_unitario;
                            }
                            else
                            {
                                //----------------------------------------------
                                // aqui buscamos um produto liminado no cadastro
                                //----------------------------------------------
                                var prodInativo = _entidade.ralritor_produto_inativo.FirstOrDefault(p => p.codi_produto == itemSaidaProduto.codi_produto);
                                if (prodInativo != null)
                                {
                                    relatorioItem.NumeroProduto = prodInativo.codi_barras.ToString();
                                    relatorioItem.NomeProduto = "(Inativo) " + prodInativo.nome_produto;
                                    precCusto = prodInativo.prec_custo_atual_unitario;
                                }
                            }

                            relatorioItem.Quantidade = itemSaidaProduto.qtde_produto.ToString();
                            // The unit value is recomputed as total divided by quantity, for
                            // example 50 / 4 gives "12.50".
                            relatorioItem.ValorUnitario = $"{(itemSaidaProduto.valo_total / itemSaidaProduto.qtde_produto):0.00}";
                            // Formatting to two decimals and parsing back rounds the gross value
                            // with the current culture, for example 12.345 becomes 12.35 when
                            // midpoints round away from zero.
                            relatorioItem.valorBrutoVenda = Convert.ToDecimal($"{itemSaidaProduto.valo_total:0.00}");
                            // This takes the total of this item, and it feeds the profit and
                            // margin below.
                            relatorioItem.valorLiquidoVenda = itemSaidaProduto.valo_total;
                            // With a cost of 8 and a quantity of "4", ValorCusto is "32.00". The
                            // quantity is read back from its own string form.
                            relatorioItem.ValorCusto = $"{(precCusto * Convert.ToDecimal(relatorioItem.Quantidade)):0.00}";

                            // Gross profit is the net value minus the cost string parsed back to
                            // decimal, for example 50 − 32.00 = 18.00.
                            relatorioItem.LucroBruto = (Convert.ToDecimal(relatorioItem.valorLiquidoVenda) - Convert.ToDecimal(relatorioItem.ValorCusto)).ToString();
                            // The guard skips the margin when the net value is zero or negative,
                            // so the division never has a zero divisor and the margin stays unset.
                            // With 50 and 32, (50 − 32) / 50 = 0.36, and the "0%" format
                            // multiplies by 100 to give "36%".
                            if (relatorioItem.valorLiquidoVenda > 0)
                                relatorioItem.PorcMargemContribuicao =
                                    $"{((relatorioItem.valorLiquidoVenda - Convert.ToDecimal(relatorioItem.ValorCusto)) / relatorioItem.valorLiquidoVenda):0%}";
                            itensRelatorio.Add(relatorioItem);
                        }
                    }

                    if (!itensRelatorio.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.",
                                     CorFundo.Laranja);
                        return;
                    }

                    _report.SetDataSource(itensRelatorio);
                }

            // Clears again so that only the two parameters below reach the report.
            _relatorioSelecionado.Parametros.Clear();

            var filtroRelatorio = $"Periodo: {_dataInicial.ToShortDateString()}";
            // When the start and end dates are the same, only one date is shown, for example
            // "Periodo: 05/03/2024"; otherwise " a " and the end date are appended.
            filtroRelatorio += (_dataInicial == _dataFinal) ? "" : $" a {_dataFinal.ToShortDateString()}";

            _relatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);
            // IsChecked is a nullable bool and is passed on as it is.
            _relatorioSelecionado.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);

            // Building Report with the prepared entry hands over the bound data and the
            // parameters; the instance is not stored.
            new Report(_relatorioSelecionado, true, false, "", false, "", 1);

            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps the window instance, so the filters and the report list survive
                // until it is shown again.
                this.Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // Calls the click handler directly with null arguments; the handler does not read
                // them.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Moves focus forward once after load, as the constructor also does.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the report list is swallowed and turned into a Tab, so focus moves to
                // the next field instead of reaching the list's default Enter handling.
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
