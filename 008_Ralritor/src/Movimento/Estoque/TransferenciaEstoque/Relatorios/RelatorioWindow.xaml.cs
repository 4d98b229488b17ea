/*
 * Lets the user pick a stock-transfer report and a period, then builds the report's rows in memory
 * and opens it. The constructor adds a single report, selects it and loads the start and end dates
 * held by SelecaoFiltroTransferenciaEstoque. Generation runs from the button or F9: it validates
 * the period and reads the transfers in range, limited to the current company when stock is split
 * per company. It then turns each transfer item into a TransferenciaEstoqueItem row and passes
 * rows and filter parameters to the report. Escape and the exit button hide the window rather than
 * close it, so the same instance and its fields stay in use.
 */
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using System.Windows.Controls;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Backs the list box; each RelatorioBase pairs a title and description with the report
        /// instance that will be filled.
        /// </summary>
        private List<RelatorioBase> _Relatorios;

        public List<RelatorioBase> Relatorios
        {
            get => _Relatorios;
            set => _Relatorios = value;
        }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Transferências de Estoques",
                                             "Lista as Transferências de Produtos.",
                                             new RelatorioTransferenciaEstoque()));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselects the only entry, so generating works without the user touching the list.
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Dates are written in the current culture's short format, which is the format the
            // later TryParse reads back.
            dataInicialTextBox.Text = SelecaoFiltroTransferenciaEstoque.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroTransferenciaEstoque.DataFinalAtual.ToShortDateString();

            // Sends a simulated Tab key press so focus moves to the next control once the window
            // is built.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // índice do relatório selecionado no momento
            int selIndex = selecaoRelatorioListBox.SelectedIndex;

            switch (selIndex)
            {
                case 0: //  cabe o Período
                    break;
            }
        }

        /// <summary>
        /// Public and also called from F9 with null arguments; neither argument is read.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The finally block hides this image again on every exit, including the early returns
            // below.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            // Yields null when nothing is selected or the item is not a RelatorioBase; the ?. then
            // leaves relatorio null and the check below stops.
            var rel = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var relatorio = rel?.ClasseRelatorio;

            if (relatorio == null)
            {
                MensagemAlerta.Exibe(
                                    $@"{UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.",
                                    CorFundo.IndicaErro);
                return;
            }

            // The report is fed from the local list rather than its own connection.
            rel.FonteDeDadosLocal = true;

            rel.Parametros.Clear();

            var idFornecedor = fornecedorComboBox.SelectedValue;

            DateTime dataInicial, dataFinal;

            // Short-circuit: if the start date fails to parse, the end date is not tried, and
            // focus returns to the start field either way.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(
                                    $"{UsuarioRegistrado.nome_usuario}, Período inválido",
                                    CorFundo.IndicaErro);
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates pass, giving a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(
                                    $"{UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final",
                                    CorFundo.IndicaErro);
                dataInicialTextBox.Focus();
                return;
            }


            // A new context is created on each click from the connection string brought in by the
            // static Titanium.Login import.
            var localEntities = new RalritorEntidades(ConexaoStringRalritor);

            List<TransferenciaEstoqueItem> TransferenciaEstoqueItens = new List<TransferenciaEstoqueItem>();

            // Both bounds are inclusive. Parsed dates carry midnight, so if data_transferencia
            // holds a time of day, transfers later on the final day fall outside the range. When
            // SeparaEstoquePorEmpresa is false, the company clause is always true and every
            // company is included.
            var ralritorSaidaProduto = localEntities.ralritor_transferencia_estoque.Where(p => p.data_transferencia >= dataInicial && p.data_transferencia <= dataFinal &&
                                                                             (!SeparaEstoquePorEmpresa || p.codi_empresa == EmpresaRegistrada.codi_empresa))
                                                                            .ToList();

            // The report's class decides how rows are built; each branch fills the same list and
            // sets it as the data source.
            if (relatorio is RelatorioTransferenciaEstoque)
            {
                foreach (var saida in ralritorSaidaProduto)
                {
                    foreach (var saidaItem in saida.ralritor_transferencia_estoque_item.ToList())
                    {
                        short? medida = saidaItem.codi_unidade_medida;

                        decimal? qtde = saidaItem.qtde_produto;

                        // An item entered in the product's packaging unit is converted to base
                        // units; for example, 3 boxes of 12 gives 36. Other units keep the
                        // quantity as entered.
                        if (medida == saidaItem.ralritor_produto.codi_unidade_medida_embalagem)
                            qtde = saidaItem.qtde_produto * saidaItem.ralritor_produto.qtde_unidade_embalagem;

                        // The converted quantity is multiplied by the unit cost stored on the item,
                        // as the transfer's own cost total is.
                        decimal? cust = qtde * saidaItem.cust_unitario;

                        // Cost uses the converted quantity, while Quantidade shows the quantity as
                        // entered, formatted to nine decimals. For example, 36 units at 2.50 gives
                        // a cost of 90.00 against a Quantidade of 3. If qtde or cust_unitario is
                        // null, cust is null and the cast throws.
                        TransferenciaEstoqueItem item = new TransferenciaEstoqueItem
                        {
                            codigoTransferencia = saidaItem.ralritor_transferencia_estoque.codi_transferencia,
                            CodigoProduto = saidaItem.ralritor_produto.codi_produto.ToString(),
                            dataTransferencia = saidaItem.ralritor_transferencia_estoque.data_transferencia.Value,
                            numeDocumento = saidaItem.ralritor_transferencia_estoque.nume_documento,
                            valorCustoVenda = (decimal)cust,
                            valorLiquidoVenda = saidaItem.valo_total,
                            NomeProduto = saidaItem.ralritor_produto.nome_produto,
                            UnidadeMedida = saidaItem.geral_unidade_medida.desc_unidade_medida,
                            Quantidade = TrataString.FormataDecimais(saidaItem.qtde_produto, 9, 9),
                            ValorUnitario = saidaItem.valo_unitario.ToString(),
                            ValorTotal = saidaItem.valo_total.ToString(),
                        };
                        TransferenciaEstoqueItens.Add(item);
                    }
                }
                // No items in range means no report; the alert shows and the finally block hides
                // the loading image.
                if (!TransferenciaEstoqueItens.Any())
                {
                    MensagemAlerta.Exibe(
                                        $@"{UsuarioRegistrado.nome_usuario}, sem Lançamentos para gerar o Relatório.",
                                        CorFundo.IndicaAlerta);
                    return;
                }
                relatorio.SetDataSource(TransferenciaEstoqueItens);
            }
            #region Todos os relatórios que eu tentei (final caminho certo)

            if (relatorio is TransferenciaPorProduto)
            {

                foreach (var fornecedor in ralritorSaidaProduto)
                {
                    foreach (var saidaItem in fornecedor.ralritor_transferencia_estoque_item.ToList())
                    {
                        TransferenciaEstoqueItem item = new TransferenciaEstoqueItem
                        {
                            NumeroProduto = saidaItem.ralritor_produto.codi_barras.ToString(),
                            NomeProduto = saidaItem.ralritor_produto.nome_produto ?? "DEPTO NÃO INFORMADO",
                            Quantidade = saidaItem.qtde_produto.ToString(),
                            ValorUnitario = string.Format("{0:0.00}", saidaItem.valo_total / saidaItem.qtde_produto),
                            valorBrutoVenda = Convert.ToDecimal(string.Format("{0:0.00}", saidaItem.valo_total)),
                            valorLiquidoVenda = saidaItem.ralritor_transferencia_estoque.valo_total,
                        };
                        var valorCustoItem = saidaItem.ralritor_produto.prec_custo_atual_unitario;
                        // Quantity is parsed back from its own ToString in the same culture. It is
                        // multiplied by the product's current unit cost, not the cost stored on
                        // the item.
                        item.ValorCusto = string.Format("{0:0.00}", valorCustoItem * Convert.ToDecimal(item.Quantidade));
                        // Profit subtracts the item cost from the whole transfer's total, because
                        // valorLiquidoVenda holds the header's valo_total.
                        item.LucroBruto = (Convert.ToDecimal(item.valorLiquidoVenda) - Convert.ToDecimal(item.ValorCusto)).ToString();
                        // Margin is set only for a positive total, which avoids dividing by zero;
                        // otherwise it stays null. For example, a total of 200 and a cost of 150
                        // give 0.25, shown as 25%.
                        if (item.valorLiquidoVenda > 0)
                            item.PorcMargemContribuicao = string.Format("{0:0%}", ((item.valorLiquidoVenda - Convert.ToDecimal(item.ValorCusto)) / item.valorLiquidoVenda));
                        TransferenciaEstoqueItens.Add(item);
                    }
                }
                if (!TransferenciaEstoqueItens.Any())
                {
                    MensagemAlerta.Exibe(
                                        $@"{UsuarioRegistrado.nome_usuario}, sem Lançamentos para gerar o Relatório.",
                                        CorFundo.IndicaAlerta);
                    return;
                }
                relatorio.SetDataSource(TransferenciaEstoqueItens);
            }
            #endregion

            rel.Parametros.Clear();

            var filtro = $"Periodo: {dataInicial.ToShortDateString()}";

            // When both dates are the same day, the filter text shows only one date; otherwise it
            // shows the range.
            filtro += dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}";

            rel.DefineParametro("filtroRelatorio", filtro);

            // IsChecked is a nullable bool and is passed as is.
            rel.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);

            // The loading image is hidden once the report call returns.
            new Report(rel, true);
            }
            finally
            {
                // Runs after the report call, after an exception, and on each early return.
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Hiding rather than closing keeps the window reusable, and Handled stops the key from
            // reaching other controls.
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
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
            // Repeats the constructor's Tab so focus also moves when the window is actually
            // loaded.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list is swallowed and turned into Tab, so it moves focus to the next
            // field instead of acting on the list.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
