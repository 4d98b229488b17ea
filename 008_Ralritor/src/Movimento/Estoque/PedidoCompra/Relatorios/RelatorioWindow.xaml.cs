using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.PedidoCompra.Relatorios
{
    /// <summary>
    /// Report window of the purchase orders (the list's TipoJanelaRelatorio): the orders of a period and supplier, one
    /// PedidoCompraItem per order item, handed to the report.
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Pedidos de Compras", "Lista os Pedidos de Compras do período, com seus itens.", new RelatorioPedidoCompra(), true)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            dataInicialTextBox.Text = SelecaoFiltroPedidoCompra.DataInicialAtual == DateTime.MinValue ? DateTime.Today.ToShortDateString() : SelecaoFiltroPedidoCompra.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroPedidoCompra.DataFinalAtual == DateTime.MinValue ? DateTime.Today.ToShortDateString() : SelecaoFiltroPedidoCompra.DataFinalAtual.ToShortDateString();
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.SelectedIndex = 0;
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorioSelecionado == null || relatorioSelecionado.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) || dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            short fornecedor = fornecedorComboBox.SelectedValue is short ? (short)fornecedorComboBox.SelectedValue : (short)0;

            var itens = new List<PedidoCompraItem>();
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var pedidos = contexto.ralritor_pedido_compra.Include("ralritor_pedido_compra_item.ralritor_produto").Include("ralritor_pedido_compra_item.geral_unidade_medida")
                    .Include("ralritor_pedido_compra_item.ralritor_combinacao_grade").Include("geral_relacionamento")
                    .Where(p => p.data_pedido_compra >= dataInicial && p.data_pedido_compra <= dataFinal && (fornecedor == 0 || p.codi_relacionamento == fornecedor) &&
                                (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    .OrderBy(p => p.data_pedido_compra).ThenBy(p => p.codi_pedido_compra).ToList();

                foreach (var pedido in pedidos)
                    foreach (var item in pedido.ralritor_pedido_compra_item)
                        itens.Add(new PedidoCompraItem
                        {
                            codigoPedidoCompra = pedido.codi_pedido_compra,
                            dataPedidoCompra = pedido.data_pedido_compra ?? DateTime.MinValue,
                            codiFornecedor = pedido.codi_relacionamento ?? 0,
                            nomeFornecedor = pedido.geral_relacionamento != null ? pedido.geral_relacionamento.nome_razao_social : "",
                            numeDocumento = pedido.nume_documento_pedido_compra,
                            valorBrutoVenda = pedido.valo_total_produto,
                            valorDescontoPedidoCompra = pedido.valo_total_desconto,
                            valorLiquidoPedidoCompra = pedido.valo_total_liquido,
                            observacaoPedidoCompra = pedido.obse_pedido_compra,
                            CodigoProdutoCampo = item.codi_produto.ToString(),
                            NumeroProdutoCampo = item.ralritor_produto != null ? item.ralritor_produto.codi_barras.ToString() : "",
                            NomeProdutoCampo = item.ralritor_produto != null ? item.ralritor_produto.nome_produto : "",
                            nomeGrade = item.ralritor_combinacao_grade != null ? item.ralritor_combinacao_grade.nome_combinacao_grade : "",
                            UnidadeMedidaCampo = item.geral_unidade_medida != null ? item.geral_unidade_medida.unid_medida : "",
                            QuantidadeCampo = item.qtde_produto,
                            ValorUnitarioCampo = item.valo_unitario,
                            ValorTotalCampo = item.valo_total
                        });
            }

            if (!itens.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.", CorFundo.Verde);
                return;
            }

            relatorioSelecionado.ClasseRelatorio.SetDataSource(itens);
            relatorioSelecionado.Parametros.Clear();
            relatorioSelecionado.DefineParametro("filtroRelatorio", "Período: " + dataInicial.ToShortDateString() + (dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString()));
            new Report(relatorioSelecionado, true, false);
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                gerarRelatorioButton_Click(null, null);
            }
        }
    }
}
