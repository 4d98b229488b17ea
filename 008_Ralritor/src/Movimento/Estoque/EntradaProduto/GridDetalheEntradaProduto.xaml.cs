/*
 * Edits one stock-entry record and its item lines as a WPF detail panel bound to the current item
 * of the shared view taken from DetalheEntrada.View, with the IDetalheGrid hooks InicializaNovo,
 * AoAlterarOuIncluir, AntesDeGravar, DepoisDeGravar and AoCancelar marking the stages of an edit.
 * Adding, removing or editing a line in the grid posts a signed quantity and value change to
 * GerenciadorEstoqueProdutos.AtualizaEstoque at once, then asks the parent DetalheBase to save.
 * The static ItemAlterado and ListaItensAlterados hold the stored record as it was when editing
 * began. Later steps compare against them to reverse and repost stock when the date changes, to
 * restore lines on cancel and to swap lines when the linked purchase order changes. When the cost
 * parameter is on, AtualizaPrecoUltimaCompra recomputes each product's unit cost from the entry's
 * surcharges and can raise its sale prices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.Produto.Relatorios;
using Ralritor.Movimento.Estoque.PedidoCompra;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using GerenciadorParametros = Titanium.Utilitarios.GerenciadorParametros;
using Keys = System.Windows.Forms.Keys;
using KeyboardSimulator = MouseKeyboardLibrary.KeyboardSimulator;
using Window = System.Windows.Window;

namespace Ralritor.Movimento.Estoque.EntradaProduto
{
    public partial class GridDetalheEntradaProduto : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        public Enum PermissaoTela {
            get { return Permissoes.Ralritor_Movimento_EntradaTL; }
        }
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Holds the entry's date, purchase order, status, company, net total and product total as
        /// they were stored when AoAlterarOuIncluir ran, in a new object this code never adds to
        /// the context. It is null after DepoisDeGravar or AoCancelar. Because it is static, it is
        /// shared by every instance of this control.
        /// </summary>
        public static ralritor_entrada_produto ItemAlterado;
        /// <summary>
        /// Holds the item lines the stored entry had when editing began. AoCancelar puts these
        /// lines back when the purchase order was changed during the edit, because changing the
        /// order replaces every line.
        /// </summary>
        public static List<ralritor_entrada_produto_item> ListaItensAlterados;
        /// <summary>
        /// These flags are refreshed from company parameters each time the control loads, and a
        /// flag is true only when its parameter equals "S". Being static, they keep the values from
        /// the most recent load.
        /// </summary>
        public static bool UtilizaEmbalagemNaEntrada { get; set; }
        public static bool UtilizaGradeDeProdutos { get; set; }
        public static bool UtilizaBuscaPorReferencia { get; set; }
        public static bool UtilizaValidadeProduto { get; set; }
        /// <summary>
        /// Set to true by InicializaNovo. DepoisDeGravar checks it before offering to print product
        /// labels.
        /// </summary>
        public static bool EstaIncluindo;
        /// <summary>
        /// AtualizaPrecoCustoEVenda decides whether each place that changes lines, and
        /// AntesDeGravar, also calls AtualizaPrecoUltimaCompra.
        /// </summary>
        public static bool AtualizaPrecoCustoEVenda, Utiliza2Precos, Utiliza3Precos;
        /// <summary>
        /// Shared collection view whose CurrentItem is the entry that every handler here reads and
        /// changes.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public BindingListCollectionView ViewAtual {
            get { return View; }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        public UIElement PrimeiroCampo
        {
            get { return dataEntradaTextBox; }
        }

        /// <summary>
        /// Binds the panel to the view's current entry. This may be null before InicializaNovo adds
        /// a new one, which is why most handlers cast with "as".
        /// </summary>
        public GridDetalheEntradaProduto(RalritorEntidades contexto) {
            InitializeComponent();
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            View = DetalheEntrada.View;
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            DataContext = itemAtual;
        }

        private void GridDetalheEntradaProduto_OnLoaded(object sender, RoutedEventArgs e) {
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            // Each parameter is read for the registered company and compared to "S", so an empty
            // or missing value counts as off.
            UtilizaEmbalagemNaEntrada = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_EMBALAGEM_PRODUTO_ENTRADA_SAIDA_SN) == "S";
            UtilizaBuscaPorReferencia = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaGradeDeProdutos = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            AtualizaPrecoCustoEVenda = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_CUSTO_DOS_PRODUTOS_PELAS_ENTRADAS_SN) == "S";
            Utiliza2Precos = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S";
            Utiliza3Precos = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
            UtilizaValidadeProduto = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_VALIDADE_DE_PRODUTOS_SN) == "S";
            // The stock-location combo is shown and enabled only when the entry list screen uses
            // separate depot stock.
            balcaoDepositoComboBox.Visibility = ListaEntradaProduto.UtilizaEstoqueDeposito ? Visibility.Visible : Visibility.Collapsed;
            painelPedidoCompra.Visibility = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PEDIDO_DE_COMPRA_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
            composicaoDoCustoStackPanel.Visibility = Visibility.Visible;

            // The volumes-description parameter only changes the units label. When it is null or
            // empty, the label falls back to the fixed default text.
            string validade = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
            if (string.IsNullOrEmpty(validade))
                quantidadeUnidadesLAbel.Content = "Quantidade de Unidades";
            else
                quantidadeUnidadesLAbel.Content = "Quantidade de " + validade;

            // Passes nulls because AtualizaTotaisEntrada ignores its arguments. The call fills the
            // summary boxes for an entry that already exists.
            AtualizaTotaisEntrada(null, null);

            // The validity and grid columns are hidden by their position (2 and 3), so reordering
            // the grid's columns in XAML would hide the wrong ones.
            if (!UtilizaValidadeProduto)
                itensEntradaDataGrid.Columns[2].Visibility = Visibility.Collapsed;
            if (!UtilizaGradeDeProdutos)
                itensEntradaDataGrid.Columns[3].Visibility = Visibility.Collapsed;
            // The order combo starts with a single "Nenhum" entry whose value is 0. If the entry
            // is already linked to an order, the list is replaced with just that order so it can
            // be shown as selected. Open orders are loaded only by
            // SelecionarPedidoCompraButton_OnClick.
            if (painelPedidoCompra.Visibility == Visibility.Visible)
            {
                int codigoPedidoSelecionado = itemAtual == null ? 0 : itemAtual.codi_pedido_compra;
                var pedidos = new List<ItemCaixaCombinacao>();
                pedidos.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
                pedidoCompraComboBox.ItemsSource = pedidos;
                pedidoCompraComboBox.SelectedIndex = 0;

                if (itemAtual != null && codigoPedidoSelecionado > 0)
                {
                    var pedidoCompraItem = new PedidoDeCompraItem(p => p.codi_pedido_compra == codigoPedidoSelecionado, "Nenhum");
                    pedidos = pedidoCompraItem.ListaItens;
                    pedidoCompraComboBox.ItemsSource = pedidos;
                    pedidoCompraComboBox.SelectedValue = codigoPedidoSelecionado;
                }
            }
            // Lists as suppliers only the active relationships whose type text contains "F".
            RelacionamentosItem relacionamentosItem = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "");
            fornecedorComboBox.ItemsSource = relacionamentosItem.ListaItens;
            balcaoDepositoComboBox.IsEnabled = ListaEntradaProduto.UtilizaEstoqueDeposito;

            // Lines whose product navigation is null are repaired here. For each one, the product
            // is looked up in the inactive-products table, reactivated through
            // GerenciadorProdutoInativo, then read back from ralritor_produto and attached to the
            // line. The lines are copied to a list first so the assignments do not disturb the
            // collection being enumerated. A line whose product is not in the inactive table keeps
            // a null product.
            if (itemAtual != null) {
                //caso ocorra manuteção na entrada poder ser adicionado
                if (itemAtual.ralritor_entrada_produto_item.Any(p => p.ralritor_produto == null)) {
                    var itemEntradaLixeira = itemAtual.ralritor_entrada_produto_item.ToList();

                    foreach (var itemAusente in itemEntradaLixeira.Where(p => p.ralritor_produto == null)) {
                        var produtoInativo = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                        if (produtoInativo != null) {
                            GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativo);
                            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                            itemAusente.ralritor_produto = produto;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the new entry through View.AddNew and makes it current, so every other handler
        /// sees it through View.CurrentItem.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            ralritor_entrada_produto itemAtual = (ralritor_entrada_produto) View.AddNew();
            DataContext = itemAtual;
            View.MoveCurrentTo(itemAtual);
            itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            itemAtual.data_entrada = DateTime.Today;

            // All header totals start at zero, so AtualizaTotaisEntrada and AntesDeGravar do their
            // arithmetic from 0 instead of from nulls.
            itemAtual.valo_total_produto = 0;
            itemAtual.valo_total_icms_substituicao = 0;
            itemAtual.valo_total_ipi = 0;
            itemAtual.valo_total_frete = 0;
            itemAtual.valo_total_outras = 0;
            itemAtual.valo_total_seguros = 0;
            itemAtual.valo_total_desconto = 0;
            // AtualizaPrecoUltimaCompra acts only on entries whose tipo_entrada is "C", so new
            // entries qualify for cost updates.
            itemAtual.tipo_entrada = "C";
            // The stock location defaults to "B", or "D" when the filter screen's current choice
            // is "D". This value is passed as balcaoOuDeposito to every stock posting for the
            // entry.
            itemAtual.esto_balcao_deposito = "B";
            if (SelecaoFiltroEntradaProduto.EstoqueBalcaoDepositoAtual == "D")
            {
                itemAtual.esto_balcao_deposito = "D";
            }
            itemAtual.situ_entrada_produto = "O";
            // abrirPedido is false only when the order panel is visible and at least one order has
            // status "A". Only in that case is a simulated F6 key press sent.
            bool abrirPedido = painelPedidoCompra.Visibility != Visibility.Visible || !Contexto.ralritor_pedido_compra.Any(p => p.situ_pedido_compra == "A");
            if (!abrirPedido)
                KeyboardSimulator.KeyPress(Keys.F6);
            EstaIncluindo = true;

            // Focus is moved to the date field whenever its visibility changes, because the field
            // may not be visible yet when this method runs.
            PrimeiroCampo.IsVisibleChanged += delegate {
                PrimeiroCampo.Focus();
            };
        }

        /// <summary>
        /// Called when editing starts. It rereads the stored entry by its code and copies the
        /// fields that later comparisons need into ItemAlterado. If there is no current entry,
        /// ItemAlterado stays empty, and its null date later sends AntesDeGravar down the
        /// no-date-change branch.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_entrada_produto();
            ListaItensAlterados = new List<ralritor_entrada_produto_item>();
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            if (itemAtual != null) {
                var codigoItemAtual = itemAtual.codi_entrada;
                var itemOriginal = Contexto.ralritor_entrada_produto.FirstOrDefault(p => p.codi_entrada == codigoItemAtual);
                ItemAlterado.data_entrada = itemOriginal.data_entrada;
                ItemAlterado.codi_pedido_compra = itemOriginal.codi_pedido_compra;
                ItemAlterado.situ_entrada_produto = itemOriginal.situ_entrada_produto;
                ItemAlterado.codi_empresa = itemOriginal.codi_empresa;
                ItemAlterado.valo_total_liquido = itemOriginal.valo_total_liquido;
                ItemAlterado.valo_total_produto = itemOriginal.valo_total_produto;
                // Copies the stored lines into ListaItensAlterados so AoCancelar can rebuild the
                // collection.
                foreach (var entradaProdutoItem in itemOriginal.ralritor_entrada_produto_item.ToList()) {
                    ListaItensAlterados.Add(entradaProdutoItem);
                }
                // An entry linked to an incoming invoice (codi_nf_entrada > 0) or with status "C"
                // has every text box, masked box, combo and check box disabled and its search
                // buttons hidden. Only the insurance, other-costs and freight boxes are enabled
                // again. Two simulated Tabs then move focus onward.
                if (itemAtual.codi_nf_entrada > 0 || itemAtual.situ_entrada_produto == "C")
                {
                    foreach (var textBox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                        textBox.IsEnabled = false;
                    foreach (var textBoxMascarada in TreeHelper.FindChildren<TextBoxMascarada>(this))
                        textBoxMascarada.IsEnabled = false;
                    foreach (var comboBox in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(this))
                        comboBox.IsEnabled = false;
                    foreach (var checkBox in TreeHelper.FindChildren<Titanium.Controles.CheckBox>(this))
                        checkBox.IsEnabled = false;
                    foreach (var pesquisaButton in TreeHelper.FindChildren<PesquisaButton>(this))
                        pesquisaButton.Visibility = Visibility.Hidden;
                    valorSeguroTextBox.IsEnabled = valorOutrasTextBox.IsEnabled = valorFreteTextBox.IsEnabled = true;
                    KeyboardSimulator.KeyPress(Keys.Tab);
                    KeyboardSimulator.KeyPress(Keys.Tab);
                }
            }
            // When the purchase-order panel is shown, a simulated F6 key press is sent at the
            // start of every edit.
            if (painelPedidoCompra.Visibility == Visibility.Visible)
            {
                KeyboardSimulator.KeyPress(Keys.F6);
            }
            return true;
        }

        /// <summary>
        /// Validates the entry before saving and settles its stock. It returns false, and focuses
        /// the field at fault, when the date is invalid or the net total is negative. Otherwise it
        /// reposts stock if the date changed and updates the status of linked purchase orders.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            // The date is refused if it is later than today or falls in a year earlier than the
            // year of the active period on Login.ClienteValrazo. The same rule is used in
            // incluirItemButton_OnClick.
            if (itemAtual.data_entrada > DateTime.Today || itemAtual.data_entrada.Value.Year < Login.ClienteValrazo.data_periodo_ativo.Value.Year)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Entrada RECUSADA !");
                dataEntradaTextBox.Focus();
                return false;
            }
            // If the declared product total is still zero, it is filled from the sum of the line
            // totals and the net total is recomputed. For example, lines of 40 and 60 give a
            // product total of 100, so the net total becomes 100 plus surcharges minus discount.
            AtualizaTotaisEntrada(null, null);
            if (itemAtual.valo_total_produto == 0)
            {
                itemAtual.valo_total_produto = itemAtual.ralritor_entrada_produto_item.Sum(p => p.valo_total);
                AtualizaTotaisEntrada(null, null);
            }
            if (itemAtual.valo_total_liquido < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O TOTAL LÍQUIDO não pode ser MENOR que 0,00");
                valorDescontoTextBox.Focus();
                return false;
            }
            // When any line has ICMS credit, ICMS-ST or IPI above zero, each line's stock value
            // uses its own surcharges. Otherwise the entry-level remainder, net total minus
            // product total, is shared out among the lines by their share of the product total.
            bool existemItensComCustosAdicionais = itemAtual.ralritor_entrada_produto_item.Any(p => p.valo_icms_credito > 0 || p.valo_icms_substituicao > 0 || p.valo_ipi > 0);
            // This branch runs only when an existing entry's date was changed. The first loop
            // reverses every line at the old date using the totals stored when editing began. The
            // second loop posts every line again at the new date using the current totals. The
            // reversal must use ItemAlterado, because the current header already holds the edited
            // values.
            if (!View.IsAddingNew && ItemAlterado.data_entrada.HasValue && itemAtual.data_entrada != ItemAlterado.data_entrada)
            {
                var itensDaEntrada = itemAtual.ralritor_entrada_produto_item.ToList();
                var remanescenteDaEntrada = ItemAlterado.valo_total_liquido - ItemAlterado.valo_total_produto;
                foreach(ralritor_entrada_produto_item entradaItem in itensDaEntrada)
                {
                    var itemEntrada = entradaItem;
                    var quantidadeProduto = itemEntrada.qtde_produto;
                    // When the line is entered in the product's package unit, the quantity is
                    // converted to single units. For example, 3 packages of 12 post 36 units.
                    if (itemEntrada.codi_unidade_medida_entrada == itemEntrada.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidadeProduto = itemEntrada.qtde_produto * itemEntrada.ralritor_produto.qtde_unidade_embalagem;

                    var valoTotalProduto = itemEntrada.valo_total;
                    if (existemItensComCustosAdicionais)
                        valoTotalProduto += itemEntrada.valo_seguros + itemEntrada.valo_outras + itemEntrada.valo_ipi + itemEntrada.valo_icms_substituicao - itemEntrada.valo_desconto - itemEntrada.valo_icms_credito;
                    else
                    if (remanescenteDaEntrada > 0 && ItemAlterado.valo_total_produto > 0)
                            valoTotalProduto += Math.Round(((itemEntrada.valo_total / ItemAlterado.valo_total_produto) * remanescenteDaEntrada), 2);

                    // A negative quantity and value undo the earlier posting. The company code is
                    // 0 unless stock is kept separately per company.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoCadastrado: itemEntrada.ralritor_produto,
                                                            codigoCombinacaoGrade: itemEntrada.codi_combinacao_grade ?? 0,
                                                            dataMovimento: ItemAlterado.data_entrada.Value,
                                                            quantidade: -quantidadeProduto,
                                                            valorEntrada: -valoTotalProduto,
                                                            entradaSaida: "ENTRADA",
                                                            codigoEmpresa: Login.SeparaEstoquePorEmpresa ? ItemAlterado.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                }
                // The remainder is taken again from the edited header, so reposting at the new
                // date reflects any changes to freight, other costs or discount.
                remanescenteDaEntrada = itemAtual.valo_total_liquido - itemAtual.valo_total_produto;
                foreach (ralritor_entrada_produto_item entradaItem in itensDaEntrada)
                {
                    var itemEntrada = entradaItem;
                    var quantidadeProduto = itemEntrada.qtde_produto;
                    if (itemEntrada.codi_unidade_medida_entrada == itemEntrada.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidadeProduto = itemEntrada.qtde_produto * itemEntrada.ralritor_produto.qtde_unidade_embalagem;

                    var valoTotalProduto = itemEntrada.valo_total;
                    if (existemItensComCustosAdicionais)
                        valoTotalProduto += + itemEntrada.valo_seguros + itemEntrada.valo_outras + itemEntrada.valo_ipi + itemEntrada.valo_icms_substituicao - itemEntrada.valo_desconto - itemEntrada.valo_icms_credito;
                    else
                    if (remanescenteDaEntrada > 0 && itemAtual.valo_total_produto > 0)
                        valoTotalProduto += Math.Round(((itemEntrada.valo_total / itemAtual.valo_total_produto) * remanescenteDaEntrada), 2);

                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoCadastrado: itemEntrada.ralritor_produto,
                                                            codigoCombinacaoGrade: itemEntrada.codi_combinacao_grade ?? 0,
                                                            dataMovimento: itemAtual.data_entrada.Value,
                                                            quantidade: quantidadeProduto,
                                                            valorEntrada: valoTotalProduto,
                                                            entradaSaida: "ENTRADA",
                                                            codigoEmpresa: Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short)0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                    // Product cost is recalculated after each line is reposted, using the current
                    // header.
                    if (AtualizaPrecoCustoEVenda)
                    {
                        AtualizaPrecoUltimaCompra(itemEntrada.ralritor_produto, itemEntrada, itemAtual, existemItensComCustosAdicionais);
                    }
                }
            }
            else
            {
                // Without a date change, quantities were already posted as lines were added,
                // edited or removed in the grid. This pass only checks stock integrity (unless the
                // parameter turning it off is "S") and sends a zero quantity and value for each
                // line at the entry date.
                bool existeIntegridade = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S";

                foreach (ralritor_entrada_produto_item entradaItem in itemAtual.ralritor_entrada_produto_item.ToList())
                {
                    var itemEntrada = entradaItem;
                    if (existeIntegridade)
                    {
                        GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemEntrada.ralritor_produto, itemEntrada.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);
                    }
                    var valorAdicionalRateado = 0m;

                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoCadastrado: itemEntrada.ralritor_produto,
                                                                codigoCombinacaoGrade: itemEntrada.codi_combinacao_grade ?? 0,
                                                                dataMovimento: itemAtual.data_entrada.Value,
                                                                quantidade: 0,
                                                                valorEntrada: valorAdicionalRateado,
                                                                entradaSaida: "ENTRADA",
                                                                codigoEmpresa: Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                    if (AtualizaPrecoCustoEVenda)
                    {
                        AtualizaPrecoUltimaCompra(itemEntrada.ralritor_produto, itemEntrada, itemAtual, existemItensComCustosAdicionais);
                    }
                }
            }

            // The linked purchase order gets status "E". If the edit replaced a different order,
            // that earlier order goes back to "A", the status that the order pickers list.
            if (itemAtual.codi_pedido_compra > 0)
            {
                var pedido = Contexto.ralritor_pedido_compra.FirstOrDefault(p => p.codi_pedido_compra == itemAtual.codi_pedido_compra);
                if (pedido != null)
                    pedido.situ_pedido_compra = "E";
            }
            if (ItemAlterado.codi_pedido_compra > 0 && ItemAlterado.codi_pedido_compra != itemAtual.codi_pedido_compra)
            {
                var pedido = Contexto.ralritor_pedido_compra.FirstOrDefault(p => p.codi_pedido_compra == ItemAlterado.codi_pedido_compra);
                if (pedido != null)
                    pedido.situ_pedido_compra = "A";
            }
            // Defaults a missing status to "O", the value InicializaNovo also sets.
            if(itemAtual.situ_entrada_produto == null)
                itemAtual.situ_entrada_produto = "O";
            return true;
        }

        /// <summary>
        /// Called after saving. It clears the snapshot and, for an inserted entry that has lines,
        /// offers label printing only when the access point has a barcode label layout configured
        /// (above 0). Answering "Não" skips printing.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = null;
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            if (itemAtual != null && EstaIncluindo && Login.PontoDeAcesso.layo_etiqueta_cod_barras > 0 && itemAtual.ralritor_entrada_produto_item.Any())
            {
                var resultado = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja imprimir as etiquetas dos Produtos agora ?", Titanium.Controles.CorFundo.Azul, Titanium.Controles.BotoesVisiveis.SimNao);
                if (resultado == Titanium.Controles.BotaoSelecao.Nao)
                    return true;
                var itemProdutos = new List<ItemProdutos>();
                foreach (var itemEntrada in itemAtual.ralritor_entrada_produto_item) {
                    itemProdutos.Add(new ItemProdutos() {
                        codigoProduto = itemEntrada.codi_produto != null ? (int) itemEntrada.codi_produto : 0,
                        nomeProduto = itemEntrada.ralritor_produto.nome_produto,
                        numeroCodigoBarras = itemEntrada.ralritor_produto.codi_barras.ToString(),
                        codigoGrade =  itemEntrada.codi_combinacao_grade ?? 0,
                        nomeGrade =  itemEntrada.ralritor_combinacao_grade == null ? "" : itemEntrada.ralritor_combinacao_grade.nome_combinacao_grade,
                        qtdeEtiquetas = (itemEntrada.qtde_produto * (itemEntrada.codi_unidade_medida_entrada != itemEntrada.ralritor_produto.codi_unidade_medida_unitaria ? itemEntrada.ralritor_produto.qtde_unidade_embalagem : 1))
                    });
                }
                var etiqueta = new SelecaoEtiquetaProduto(Contexto, itemProdutos) { Owner = Window.GetWindow(this) };
                etiqueta.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the line collection from ListaItensAlterados only when a snapshot with lines
        /// exists and the purchase order was changed. Changing the order removes and replaces every
        /// line, so the snapshot is the only source of the old lines.
        /// </summary>
        public bool AoCancelar()
        {
            if (ItemAlterado != null && ListaItensAlterados.Count > 0)
            {
                var itemAtual = View.CurrentItem as ralritor_entrada_produto;
                if (ItemAlterado.codi_pedido_compra != itemAtual.codi_pedido_compra)
                {
                    foreach (var item in itemAtual.ralritor_entrada_produto_item.ToList())
                        itemAtual.ralritor_entrada_produto_item.Remove(item);
                    foreach (var item in ListaItensAlterados)
                        itemAtual.ralritor_entrada_produto_item.Add(item);
                }
            }
            ItemAlterado = null;
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
        /// <summary>
        /// Opens the supplier list as a popup, and the chosen supplier is returned into
        /// fornecedorComboBox.
        /// </summary>
        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            var relacionamentos = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('F') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = fornecedorComboBox,  TipoComboBoxItem = typeof(RelacionamentosItem)} };
            new Popup(relacionamentos, Window.GetWindow(this)).ShowDialog();
        }
        /// <summary>
        /// Removes the selected line. The checks run in this order: the panel must be in edit mode
        /// (the edit button hidden), the entry must not have status "C", an invoice-generated entry
        /// needs the parameter allowing changes, a cell must be selected, and the date must not
        /// have been changed in this edit.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para Excluir Itens da Entrada de Produto.", CorFundo.Vermelha);
                return;
            }
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            if (itemAtual.situ_entrada_produto == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.");
                return;
            }
            if (itemAtual.codi_nf_entrada > 0 && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_ENTRADA_DE_PRODUTOS_GERADA_POR_NFE_DE_ENTRADA_SN) != "S")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE por um Nota Fiscal. Não é possível excluir itens.");
                return;
            }
            if (!itensEntradaDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", Titanium.Controles.CorFundo.Vermelha);
                return;
            }
            if (ItemAlterado != null && itemAtual.data_entrada != ItemAlterado.data_entrada)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido EXCLUIR ITENS.", Titanium.Controles.CorFundo.Vermelha);
                return;
            }
            // The line is taken from the first selected cell, so only one line is removed even if
            // several cells are selected.
            var itemSelecionado = itensEntradaDataGrid.SelectedCells.First().Item as ralritor_entrada_produto_item;
            if (!MensagemAlerta.ConfirmaExclusao("o produto " + itemSelecionado.ralritor_produto.nome_produto))
                return;
            try
            {
                // The stock reversal uses the converted quantity and the line's plain total,
                // without any share of surcharges.
                var quantidadeProduto = itemSelecionado.qtde_produto;
                if (itemSelecionado.codi_unidade_medida_entrada == itemSelecionado.ralritor_produto.codi_unidade_medida_embalagem)
                    quantidadeProduto = itemSelecionado.qtde_produto * itemSelecionado.ralritor_produto.qtde_unidade_embalagem;
                // The if has no braces, so only the integrity check depends on the parameter. The
                // AtualizaEstoque call below runs every time, whatever its indentation suggests.
                if(Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S")
                    GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemSelecionado.ralritor_produto, itemSelecionado.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemSelecionado.ralritor_produto,
                                                            itemSelecionado.codi_combinacao_grade ?? 0,
                                                            itemAtual.data_entrada.Value, -quantidadeProduto,
                                                            -itemSelecionado.valo_total,
                                                            "ENTRADA",
                                                            Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                // Marks the line for deletion in the context before totals and costs are
                // recalculated from the lines that remain.
                Contexto.ralritor_entrada_produto_item.DeleteObject(itemSelecionado);
                AtualizaTotaisEntrada(null, null);
                if (AtualizaPrecoCustoEVenda)
                {
                    foreach (var itemEntrada in itemAtual.ralritor_entrada_produto_item.ToList())
                    {
                        var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEntrada.codi_produto);
                        // Each remaining line's product is read from the context again before its
                        // cost is recalculated from entry-wide percentages.
                        AtualizaPrecoUltimaCompra(produto, itemEntrada, itemAtual, false);
                    }
                }
                // Saving through the parent makes the deletion and the stock change persist
                // together. Any exception in this block is shown in a message box instead of being
                // passed up.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
                balcaoDepositoComboBox.IsEnabled = false;
            }
            catch (Exception xcpt)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + xcpt.Message);
            }
        }

        /// <summary>
        /// Delete is marked handled in every case, so it never reaches a cell editor. It removes
        /// the line only when the current cell is not being edited.
        /// </summary>
        private void ItensEntradaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensEntradaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Adds a line through the item selection dialog. It uses the same edit-mode, status,
        /// invoice and date checks as the removal handler, plus the parent's field validation.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para Incluir Itens na Entrada de Produto.", CorFundo.Vermelha);
                return;
            }
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            if (itemAtual.situ_entrada_produto == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.");
                return;
            }
            if (itemAtual.codi_nf_entrada > 0 && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_ENTRADA_DE_PRODUTOS_GERADA_POR_NFE_DE_ENTRADA_SN) != "S")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE por um Nota Fiscal e não aceita inclusão de itens");
                return;
            }
            var camposOk = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!camposOk)
            {
                dataEntradaTextBox.Focus();
                return;
            }

            if (itemAtual.data_entrada > DateTime.Today || itemAtual.data_entrada.Value.Year < Login.ClienteValrazo.data_periodo_ativo.Value.Year)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Entrada RECUSADA !");
                dataEntradaTextBox.Focus();
                return;
            }
            // For a new entry, the current date is copied into the snapshot so the date-change
            // check below does not block it.
            if (View.IsAddingNew) ItemAlterado.data_entrada = itemAtual.data_entrada;
            if (ItemAlterado != null && ItemAlterado.data_entrada != itemAtual.data_entrada)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido INCLUIR ITENS.", Titanium.Controles.CorFundo.Vermelha);
                return;
            }
            var selecao = new SelecaoItemEntradaProduto(Contexto, itemAtual) { Owner = Window.GetWindow(this) };
            // Runs when the dialog reports success. A line matching the chosen product, validity,
            // unit, grid (null counted as 0) and unit price absorbs the new quantity and total;
            // otherwise the chosen line is added. For example, an existing 5 at 2.00 totalling 10
            // plus a new 3 at 2.00 becomes 8 totalling 16.
            selecao.SelecaoSucesso += delegate
            {
                var itemEntradaExiste = itemAtual.ralritor_entrada_produto_item.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto &&
                                                                                            p.data_validade_item == selecao.ItemAtual.data_validade_item &&
                                                                                            p.codi_unidade_medida_entrada == selecao.ItemAtual.codi_unidade_medida_entrada &&
                                                                                            (p.codi_combinacao_grade ?? 0) == (selecao.ItemAtual.codi_combinacao_grade ?? 0) &&
                                                                                            p.valo_unitario == selecao.ItemAtual.valo_unitario);
                if (itemEntradaExiste != null)
                {
                    itemEntradaExiste.qtde_produto += selecao.ItemAtual.qtde_produto;
                    itemEntradaExiste.valo_total += selecao.ItemAtual.valo_total;
                }
                else
                    itemAtual.ralritor_entrada_produto_item.Add(selecao.ItemAtual);
                // Stock receives only the newly chosen quantity and value, so a merge posts +3 and
                // +6 in the example above, not the merged figures.
                var quantidadeProduto = selecao.ItemAtual.qtde_produto;
                if (selecao.ItemAtual.codi_unidade_medida_entrada == selecao.Produto.codi_unidade_medida_embalagem)
                    quantidadeProduto = selecao.ItemAtual.qtde_produto * selecao.Produto.qtde_unidade_embalagem;
                GerenciadorEstoqueProdutos.AtualizaEstoque(selecao.Produto, selecao.ItemAtual.codi_combinacao_grade ?? 0, itemAtual.data_entrada.Value, quantidadeProduto, selecao.ItemAtual.valo_total, "ENTRADA",
                    Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                AtualizaTotaisEntrada(null, null);
                if (AtualizaPrecoCustoEVenda)
                {
                    foreach (var itemProduto in itemAtual.ralritor_entrada_produto_item.ToList())
                    {
                        // Each line's own product is passed here, and each line's sale value is
                        // set from that product's price 1.
                        AtualizaPrecoUltimaCompra(itemProduto.ralritor_produto, itemProduto, itemAtual, false);
                        itemProduto.valo_unitario_venda = itemProduto.ralritor_produto.prec_unitario1;
                    }
                }
                // Each successful selection is saved immediately through the parent.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
            };
            // ShowDialog blocks until the dialog closes, so the simulated Down key press is sent
            // only afterwards.
            selecao.ShowDialog();
            KeyboardSimulator.KeyPress(Keys.Down);
        }

        /// <summary>
        /// Recomputes a product's purchase price, cost percentages and unit cost from one entry
        /// line and its header. When the cost changes, it either raises the sale prices or
        /// recalculates the markups. Nothing happens unless the entry's tipo_entrada is "C" and the
        /// product's price date is not later than the entry date, so an older entry leaves a newer
        /// price untouched.
        /// </summary>
        public static void AtualizaPrecoUltimaCompra(ralritor_produto produto, ralritor_entrada_produto_item itemEntrada, ralritor_entrada_produto entradaAtual, bool custoAdicionalInvidual)
        {
            if (entradaAtual.tipo_entrada != "C" || produto.data_preco > entradaAtual.data_entrada)
                return;

            produto.prec_compra = itemEntrada.valo_unitario;
            var percentualSeguros = 0m;
            var percentualOutras = 0m;
            var percentualIpi = 0m;
            var percentualFrete = 0m;
            var percentualIcmsST = 0m;
            var percentualICMSCredito = 0m;
            // Freight, insurance and other costs are turned into fractions of the product total
            // plus ICMS-ST plus IPI minus discount. For example, products 1000, IPI 50 and
            // discount 50 give 1000, and freight of 30 becomes 0.03. A reference of zero or less
            // leaves these three at 0.
            var totalReferencia = entradaAtual.valo_total_produto + entradaAtual.valo_total_icms_substituicao + entradaAtual.valo_total_ipi - entradaAtual.valo_total_desconto;
            if (totalReferencia > 0)
                percentualFrete = entradaAtual.valo_total_frete / totalReferencia;
            if (totalReferencia > 0)
                percentualSeguros = entradaAtual.valo_total_seguros / totalReferencia;
            if (totalReferencia > 0)
                percentualOutras = entradaAtual.valo_total_outras / totalReferencia;
            // The product's sale ICMS rate is taken from its ST combination when it has one, with
            // a null rate counted as 0.
            if (produto.fiscal_st_combinacao != null)
                produto.perc_icms_venda = produto.fiscal_st_combinacao.perc_aliq_icms ?? 0;

            // With individual costs, IPI and ICMS-ST are fractions of the line total, and ICMS
            // credit counts only when the line has no ST. Otherwise the entry-wide IPI is divided
            // by the product total, while ST and credit are divided by the product total minus
            // discount.
            if (custoAdicionalInvidual)
            {
                if (itemEntrada.valo_total > 0)
                {
                    percentualIpi = itemEntrada.valo_ipi / itemEntrada.valo_total;
                    percentualIcmsST = itemEntrada.valo_icms_substituicao / itemEntrada.valo_total;
                    percentualICMSCredito = itemEntrada.valo_icms_substituicao > 0 ? 0 : (itemEntrada.valo_icms_credito / itemEntrada.valo_total);
                }
            }
            else
            {

                if (entradaAtual.valo_total_produto > 0)
                {
                    if (entradaAtual.valo_total_ipi > 0)
                        percentualIpi = entradaAtual.valo_total_ipi / entradaAtual.valo_total_produto;
                    if (entradaAtual.valo_total_icms_substituicao > 0)
                        percentualIcmsST = entradaAtual.valo_total_icms_substituicao / (entradaAtual.valo_total_produto - entradaAtual.valo_total_desconto);
                    if (entradaAtual.valo_total_icms_credito > 0)
                        percentualICMSCredito = entradaAtual.valo_total_icms_credito / (entradaAtual.valo_total_produto - entradaAtual.valo_total_desconto);
                }
            }

            // The fractions are stored on the product as percentages rounded to two decimals. For
            // example, 0.0345 becomes 3.45.
            produto.perc_seguros = Math.Round(percentualSeguros * 100,2);
            produto.perc_outras = Math.Round(percentualOutras * 100, 2);
            produto.perc_ipi = Math.Round(percentualIpi * 100, 2);
            produto.perc_frete = Math.Round(percentualFrete * 100, 2);
            produto.perc_icms_st = Math.Round(percentualIcmsST * 100, 2);
            produto.perc_icms_credito = Math.Round(percentualICMSCredito * 100, 2);
            // The fixed cost and the ICMS credit are stored as percentages, so they are divided by
            // 100; the credit used is the rounded value just stored. For example, a unit price of
            // 10 with 3% freight, 5% IPI and 2% fixed cost gives a total of 0.10 and a cost of
            // 11.0000.
            var percentualTotal = (percentualSeguros + percentualOutras + percentualIpi + percentualFrete + percentualIcmsST + produto.perc_custo_fixo / 100) - produto.perc_icms_credito / 100;
            var custoUnitario = Math.Round((itemEntrada.valo_unitario * (1 + percentualTotal)), 4);
            // Sale prices are considered only when the new cost differs from the current one. The
            // proposed price 1 is the cost times (1 + markup/100), rounded to cents. For example,
            // a cost of 11 with a 50% markup gives 16.50.
            if (custoUnitario != produto.prec_custo_atual_unitario)
            {
                var custoAnterior = produto.prec_custo_atual_unitario;
                produto.prec_custo_atual_unitario = custoUnitario;
                var precoCusto = produto.prec_custo_atual_unitario;
                var novoPrecoVenda = Math.Round((precoCusto * (1 + (produto.perc_preco_unitario1 / 100))), 2);
                var mensagem = "O Custo Unitário do Produto " + produto.codi_barras + "-" + produto.nome_produto + "\n" +
                                    (custoUnitario < custoAnterior ? " DIMINUIU" : " AUMENTOU") + " de R$ " +
                                    Titanium.Utilitarios.TrataString.FormataDecimais(custoAnterior, 4, 2) + " para R$ " +
                                    Titanium.Utilitarios.TrataString.FormataDecimais(custoUnitario, 4, 2) +
                                    "\nPosso " + (novoPrecoVenda > produto.prec_unitario1 ? "AUMENTAR" : "DIMINUIR") + " o PREÇO DE VENDA \nde " + $"{produto.prec_unitario1:c2}" + " para " + $"{novoPrecoVenda:c2}";
                // Prices change only if the new price 1 is higher, the automatic sale-price
                // parameter is "S", and either the parameter turning off the question is "S" or
                // the user answers Sim. Because of short-circuiting, the question is shown only
                // when the first two conditions hold and the question has not been turned off.
                if (novoPrecoVenda > produto.prec_unitario1 && (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) == "S")
                     && ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_PERGUNTA_PARA_ATUALIZAR_PRECO_DE_VENDA_NA_ENTRADA_SN) == "S")
                    || (MensagemAlerta.Pergunta(mensagem, Titanium.Controles.CorFundo.Azul, Titanium.Controles.BotoesVisiveis.SimNao) == Titanium.Controles.BotaoSelecao.Sim)))
                {
                    // The date and time are converted to text and back, which keeps only the day
                    // and whole seconds.
                    produto.data_preco = DateTime.Parse(DateTime.Now.ToString("dd/MM/yyyy"));
                    produto.hora_preco = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));
                    produto.prec_unitario1 = novoPrecoVenda;
                    produto.prec_unitario2 = Math.Round((precoCusto * (1 + (produto.perc_preco_unitario2 / 100))), 2);
                    produto.prec_unitario3 = Math.Round((precoCusto * (1 + (produto.perc_preco_unitario3 / 100))), 2);
                    // Package prices are the unit cost times the units per package times (1 +
                    // package markup/100). They are set only when the units per package is above
                    // zero, and a null third package markup counts as 0.
                    if (produto.qtde_unidade_embalagem > 0)
                    {
                        produto.prec_embalagem1 = Math.Round((precoCusto * produto.qtde_unidade_embalagem * (1 + ((produto.perc_preco_embalagem1) / 100))), 2);
                        produto.prec_embalagem2 = Math.Round((precoCusto * produto.qtde_unidade_embalagem * (1 + ((produto.perc_preco_embalagem2) / 100))), 2);
                        produto.prec_embalagem3 = Math.Round((precoCusto * produto.qtde_unidade_embalagem * (1 + ((produto.perc_preco_embalagem3 != null ? (decimal)produto.perc_preco_embalagem3 : 0) / 100))), 2);
                    }
                }
                else 
                {
                    // When prices are kept, the markups are recalculated from the new cost
                    // instead. For example, price 16.50 over cost 11 gives 50%. A cost of zero
                    // skips this to avoid dividing by zero.
                    if (precoCusto > 0)
                    {
                        produto.perc_preco_unitario1 = (produto.prec_unitario1 - precoCusto) / precoCusto * 100;
                        produto.perc_preco_unitario2 = (produto.prec_unitario2 - precoCusto) / precoCusto * 100;
                        produto.perc_preco_unitario3 = (produto.prec_unitario3 - precoCusto) / precoCusto * 100;
                    }
                }
            }
        }

        /// <summary>
        /// Applies an edited grid cell to the selected line and posts the change to stock. The
        /// column is identified by its header text, so renaming a header in XAML changes which
        /// branch runs. Setting e.Cancel keeps the cell editor open with the value refused.
        /// </summary>
        private void ItensEntradaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            var entradaItem = itensEntradaDataGrid.SelectedCells.First().Item as ralritor_entrada_produto_item;
            if (entradaItem == null)
                return;
            var dataEntrada = itemAtual.data_entrada;
            var codigoEmpresa = itemAtual.codi_empresa;
            var tag = e.Column.Header.ToString();
            // A validity date that cannot be parsed, or that is earlier than the entry date, is
            // refused. An accepted date is saved at once without any stock posting.
            if (tag == "Validade")
            {
                var data = DateTime.MinValue;
                if (!DateTime.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out data))
                {
                    e.Cancel = true;
                    return;
                }
                if (data < dataEntrada)
                {
                    MensagemAlerta.Exibe("Não é permitida a Entrada de Produto VENCIDO");
                    e.Cancel = true;
                }
                else
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
            }
            else
            {
                var valor = 0m;
                if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out valor))
                {
                    e.Cancel = true;
                    return;
                }
                // Negative values are always refused, and zero is also refused for quantity, unit
                // price and total.
                if (valor < 0 || (tag == "Quantidade" && valor <= 0) || (tag == "Valor Unitário" && valor <= 0) || (tag == "Valor Total" && valor <= 0))
                {
                    e.Cancel = true;
                    return;
                }
                var quantidadeAnterior = entradaItem.qtde_produto;
                var quantidadeProduto = entradaItem.qtde_produto;
                var valoTotalAnterior = entradaItem.valo_total;
                var valoTotalProduto = entradaItem.valo_total;
                switch (tag)
                {
                    case "Quantidade":
                        entradaItem.qtde_produto = quantidadeProduto = valor;
                        entradaItem.valo_total = entradaItem.valo_unitario * quantidadeProduto;
                        valoTotalProduto = entradaItem.valo_total;
                        break;
                    case "Valor Unitário":
                        // A unit price above 100000 is refused. For the total column the same
                        // limit applies to total divided by quantity.
                        if (valor > 100000)
                        {
                            e.Cancel = true;
                            return;
                        } 
                        // valoTotalProduto briefly holds the new unit price and is overwritten
                        // with the new total two lines below.
                        entradaItem.valo_unitario = valoTotalProduto = valor;
                        entradaItem.valo_total = valoTotalProduto * entradaItem.qtde_produto;
                        valoTotalProduto = entradaItem.valo_total;
                        break;
                    case "Valor Total":
                        if (valor / entradaItem.qtde_produto > 100000)
                        {
                            e.Cancel = true;
                            return;
                        }
                        entradaItem.valo_total = valoTotalProduto = valor;
                        valoTotalProduto = entradaItem.valo_total;
                        // Editing the total works the unit price back out from it. For example, a
                        // total of 30 over 4 units gives 7.5.
                        entradaItem.valo_unitario = valor / entradaItem.qtde_produto;
                        break;
                }
                // Only the changes are posted, after converting package units. For example, 5
                // packages of 12 edited to 8 post 96 - 60 = +36 units, and the value posted is the
                // new total minus the old total.
                if (quantidadeAnterior != quantidadeProduto || valoTotalAnterior != valoTotalProduto)
                {
                    var QuantidadeAlteradaConvertida = quantidadeAnterior;
                    var QuantidadeConvertida = quantidadeProduto;
                    if (entradaItem.codi_unidade_medida_entrada == entradaItem.ralritor_produto.codi_unidade_medida_embalagem)
                    {
                        QuantidadeAlteradaConvertida = quantidadeAnterior * entradaItem.ralritor_produto.qtde_unidade_embalagem;
                        QuantidadeConvertida = quantidadeProduto * entradaItem.ralritor_produto.qtde_unidade_embalagem;
                    }
                    var ralritorProduto = entradaItem.ralritor_produto;
                    if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S")
                        GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(ralritorProduto, entradaItem.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);
                    GerenciadorEstoqueProdutos.AtualizaEstoque(ralritorProduto, entradaItem.codi_combinacao_grade ?? 0, dataEntrada.Value,
                        QuantidadeConvertida - QuantidadeAlteradaConvertida, valoTotalProduto - valoTotalAnterior, "ENTRADA",
                        Login.SeparaEstoquePorEmpresa ? codigoEmpresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                    if (AtualizaPrecoCustoEVenda)
                        AtualizaPrecoUltimaCompra(entradaItem.ralritor_produto, entradaItem, itemAtual, false);
                    AtualizaTotaisEntrada(null, null);
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
                }
            }
        }

        /// <summary>
        /// Insert anywhere in the panel opens item inclusion and is marked handled.
        /// </summary>
        private void GridDetalheEntrada_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// When focus leaves the document-number box for a button, an entry with no lines opens
        /// item inclusion straight away; otherwise a simulated Tab moves focus on.
        /// </summary>
        private void numeroDocumentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                if (itensEntradaDataGrid.Items.Count == 0)
                {
                    incluirItemButton_OnClick(null, null);
                }
                else
                {
                    KeyboardSimulator.KeyPress(Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Has a data-transfer event signature so bindings can call it; code calls it with nulls.
        /// It refreshes the count, unit and sale-value boxes and recomputes valo_total_liquido. The
        /// unit sum adds raw line quantities without converting packages.
        /// </summary>
        private void AtualizaTotaisEntrada(object sender, DataTransferEventArgs e)
        {
            if(View == null || View.CurrentItem == null)
                return;
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            var quantidadeItens = itemAtual.ralritor_entrada_produto_item.Count;
            var quantidadeItensEmUnidades = itemAtual.ralritor_entrada_produto_item.Sum(p => p.qtde_produto);
            var valorTotalProdutosNaVenda = 0m;
            foreach (var it in itemAtual.ralritor_entrada_produto_item.ToList())
                valorTotalProdutosNaVenda += (it.valo_unitario_venda * it.qtde_produto);
            valorVendaTextBox.Text = $"{valorTotalProdutosNaVenda:n2}";
            quantidadeItensTextBox.Text = $"{quantidadeItens:n0}";
            quantidadeUnidadesTextBox.Text = Titanium.Utilitarios.TrataString.FormataDecimais(quantidadeItensEmUnidades, 3, 9);

            var valoTotalProdutos = itemAtual.valo_total_produto;
            var valoTotalIcmsSubstituicao = itemAtual.valo_total_icms_substituicao;
            var valoTotalIpi = itemAtual.valo_total_ipi;
            var valoTotalFrete = itemAtual.valo_total_frete;
            var valoTotalOutras = itemAtual.valo_total_outras;
            var valoTotalSeguros = itemAtual.valo_total_seguros;
            var valoTotalDesconto = itemAtual.valo_total_desconto;
            // For example, products 1000, ST 20, IPI 50, freight 30, other costs 0, insurance 0
            // and discount 50 give a net total of 1050.
            itemAtual.valo_total_liquido = valoTotalProdutos + valoTotalIcmsSubstituicao + valoTotalIpi + valoTotalFrete + valoTotalOutras + valoTotalSeguros - valoTotalDesconto;
            // The difference compares the declared product total with the sum of the line totals.
            // It is shown in green only when it is exactly zero, so 1000 declared against 990
            // typed shows 10.00 in red.
            var valorDigitado = itemAtual.ralritor_entrada_produto_item.Sum(p => p.valo_total);
            var valorDiferenca = itemAtual.valo_total_produto - valorDigitado;
            valorDigitadoTextBox.Text = $"{valorDigitado:c2}";
            valorDiferencaTextBox.Text = $"{valorDiferenca:c2}";
            valorDiferencaTextBox.Foreground = valorDiferenca == 0 ? Brushes.Green : Brushes.Red;
        }

        /// <summary>
        /// Reloads the order combo with every order whose status is "A", plus the order already
        /// selected even if its status differs. The search and confirm buttons are enabled only
        /// when at least one order has status "A".
        /// </summary>
        private void SelecionarPedidoCompraButton_OnClick(object sender, RoutedEventArgs e)
        {
            bool abrirPedido = Contexto.ralritor_pedido_compra.Any(p => p.situ_pedido_compra == "A");
            pedidoCompraPesquisaButton.IsEnabled = abrirPedido;
            confirmarPedidoCompraButton.IsEnabled = abrirPedido;
            // The current selection is kept as an object and put back after the list is replaced.
            // A missing selection becomes "0", which parses to 0.
            var codigoAtual = pedidoCompraComboBox.SelectedValue ?? "0";
            int codigoPedidoSelecionado = 0;
            Int32.TryParse(codigoAtual.ToString(), out codigoPedidoSelecionado);
            var pedidos = new List<ItemCaixaCombinacao>();
            pedidos.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
            if (abrirPedido || codigoPedidoSelecionado > 0)
            {
                var pedidoCompraItem = new PedidoDeCompraItem(p => p.situ_pedido_compra == "A" || p.codi_pedido_compra == codigoPedidoSelecionado, "Nenhum");
                pedidos = pedidoCompraItem.ListaItens;
            }
            pedidoCompraComboBox.ItemsSource = pedidos;
            pedidoCompraComboBox.SelectedValue = codigoAtual;
            pedidoCompraComboBox.Focus();
        }

        /// <summary>
        /// Runs when focus leaves the order combo. If the chosen order differs from the one stored
        /// at edit start (0 when there is no snapshot), every current line is reversed out of stock
        /// and removed, then the chosen order's lines are copied in and posted. After that the
        /// header totals come from the new lines and from the order.
        /// </summary>
        private void pedidoCompraComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            var codigoPedidoAlterado = ItemAlterado == null ? 0 : ItemAlterado.codi_pedido_compra;
            if (itemAtual.codi_pedido_compra == codigoPedidoAlterado) return;
            var pedidoDeCompra = Contexto.ralritor_pedido_compra.FirstOrDefault(p => p.codi_pedido_compra == itemAtual.codi_pedido_compra);
            // When the entry already had an order, the stored date is put back and the date field
            // is locked, so the removals and additions below use the original date.
            if (codigoPedidoAlterado > 0)
            {
                itemAtual.data_entrada = ItemAlterado.data_entrada;
                dataEntradaTextBox.defineEditavel(false);
            }
            var data = itemAtual.data_entrada;
            var remanescenteDaEntrada = itemAtual.valo_total_liquido - itemAtual.valo_total_produto;
            var existemItensComCustosAdicionais = itemAtual.ralritor_entrada_produto_item.Any(p => p.valo_icms_credito > 0 || p.valo_icms_substituicao > 0 || p.valo_ipi > 0);
            if (itemAtual.ralritor_entrada_produto_item.Any())
            {
                bool existeIntegridade = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S";

                foreach (var itemRemover in itemAtual.ralritor_entrada_produto_item.ToList())
                {
                    var QuantidadeProdutoRemover = itemRemover.qtde_produto;
                    if (itemRemover.codi_unidade_medida_entrada == itemRemover.ralritor_produto.codi_unidade_medida_embalagem)
                        QuantidadeProdutoRemover = itemRemover.qtde_produto * itemRemover.ralritor_produto.qtde_unidade_embalagem;
                    var valoTotalProdutoRemover = itemRemover.valo_total;
                    // Here the surcharges added per line are IPI and ICMS-ST minus discount and
                    // ICMS credit. When there are none, the entry remainder is shared out by each
                    // line's share of the product total, as in AntesDeGravar.
                    if (existemItensComCustosAdicionais)
                        valoTotalProdutoRemover += itemRemover.valo_ipi + itemRemover.valo_icms_substituicao - itemRemover.valo_desconto - itemRemover.valo_icms_credito;
                    else
                    if (remanescenteDaEntrada > 0 && itemAtual.valo_total_produto > 0)
                        valoTotalProdutoRemover += Math.Round(((itemRemover.valo_total / itemAtual.valo_total_produto) * remanescenteDaEntrada), 2);
                    if (existeIntegridade)
                    {
                        GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemRemover.ralritor_produto, itemRemover.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);
                    }
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemRemover.ralritor_produto,
                                                            itemRemover.codi_combinacao_grade ?? 0,
                                                            data.Value,
                                                            -QuantidadeProdutoRemover,
                                                            -valoTotalProdutoRemover,
                                                            "ENTRADA",
                                                            Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                    // Removing inside the loop is possible because the loop runs over a copied
                    // list.
                    itemAtual.ralritor_entrada_produto_item.Remove(itemRemover);
                }
            }
            if (pedidoDeCompra != null)
            {
                bool existeIntegridade = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S";

                // The entry's supplier is taken from the order.
                itemAtual.codi_relacionamento = pedidoDeCompra.codi_relacionamento;
                var itensPedido = pedidoDeCompra.ralritor_pedido_compra_item.ToList();
                foreach (var itemPedido in itensPedido)
                {
                    if (existeIntegridade)
                    {
                        GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemPedido.ralritor_produto, itemPedido.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);
                    }
                    // Each order line becomes a new entry line with the same grid, product, unit,
                    // quantity, discount, total and unit price. Its sale value is set from the
                    // product's price 1.
                    var novoItemEntrada = new ralritor_entrada_produto_item() {
                            codi_combinacao_grade = itemPedido.codi_combinacao_grade,
                            codi_produto = itemPedido.codi_produto,
                            codi_unidade_medida_entrada = itemPedido.codi_unidade_medida,
                            geral_unidade_medida = itemPedido.geral_unidade_medida,
                            qtde_produto = itemPedido.qtde_produto,
                            ralritor_produto = itemPedido.ralritor_produto,
                            valo_desconto = itemPedido.valo_desconto,
                            valo_total = itemPedido.valo_total,
                            valo_unitario = itemPedido.valo_unitario,
                            valo_unitario_venda = itemPedido.ralritor_produto.prec_unitario1,
                        };
                    itemAtual.ralritor_entrada_produto_item.Add(novoItemEntrada);
                    
                    // The product is read from the context again to get its package unit and units
                    // per package for the conversion and the stock posting.
                    var produtoEntrada = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == novoItemEntrada.codi_produto);
                    var QuantidadeAdicionar = novoItemEntrada.qtde_produto;
                    if (novoItemEntrada.codi_unidade_medida_entrada == produtoEntrada.codi_unidade_medida_embalagem)
                        QuantidadeAdicionar = novoItemEntrada.qtde_produto * produtoEntrada.qtde_unidade_embalagem;
                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoEntrada,
                                                            novoItemEntrada.codi_combinacao_grade ?? 0,
                                                            itemAtual.data_entrada.Value,
                                                            QuantidadeAdicionar,
                                                            novoItemEntrada.valo_total,
                                                            "ENTRADA",
                                                            Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short) 0, balcaoOuDeposito: itemAtual.esto_balcao_deposito);
                }
            }
            // The product total is always reset to the sum of the lines. Choosing no order
            // therefore leaves it at 0 once every line has been removed.
            itemAtual.valo_total_produto = itemAtual.ralritor_entrada_produto_item.Sum(p => p.valo_total);
            if (pedidoDeCompra != null)
            {
                // Freight, other costs, insurance and discount are copied from the order only when
                // one was chosen; otherwise the previous header values remain.
                itemAtual.valo_total_frete = pedidoDeCompra.valo_total_frete;
                itemAtual.valo_total_outras = pedidoDeCompra.valo_total_outras;
                itemAtual.valo_total_seguros = pedidoDeCompra.valo_total_seguros;
                itemAtual.valo_total_desconto = pedidoDeCompra.valo_total_desconto;
            }
            if (AtualizaPrecoCustoEVenda)
            {
                foreach (var itemProduto in itemAtual.ralritor_entrada_produto_item.ToList())
                {
                    var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProduto.codi_produto);
                    AtualizaPrecoUltimaCompra(produto, itemProduto, itemAtual, false);
                }
            }
            AtualizaTotaisEntrada(null, null);
        }

        /// <summary>
        /// Opens the purchase-order list as a popup that returns its choice into
        /// pedidoCompraComboBox, then sends a simulated F6 key press.
        /// </summary>
        private void pedidoCompraButton_Click(object sender, RoutedEventArgs e)
        {
            var compra = new ListaPedidoCompra() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = pedidoCompraComboBox, TipoComboBoxItem = typeof(PedidoDeCompraItem)} };
            new Popup(compra, System.Windows.Window.GetWindow(this)).ShowDialog();
            KeyboardSimulator.KeyPress(Keys.F6);
        }

        private void confirmarPedidoCompraButton_Click(object sender, RoutedEventArgs e)
        {
            dataEntradaTextBox.Focus();
        }

        private void confirmarPedidoCompraButton_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus that arrives from any control other than the date field is sent back to the
            // date field. When it comes from the date field, the button keeps focus.
            if (Equals(e.OldFocus, pedidoCompraComboBox) || !Equals(e.OldFocus, dataEntradaTextBox)) {
                dataEntradaTextBox.Focus();   
            }
        }

        /// <summary>
        /// Builds the same label list as DepoisDeGravar for every line of the current entry,
        /// without any question or preconditions, and opens the label selection dialog.
        /// </summary>
        private void etiquetaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_entrada_produto;
            var itemProdutos = new List<ItemProdutos>();
            foreach (var itemEntrada in itemAtual.ralritor_entrada_produto_item) {
                itemProdutos.Add(new ItemProdutos() {
                    codigoProduto = itemEntrada.codi_produto != null ? (int) itemEntrada.codi_produto : 0,
                    nomeProduto = itemEntrada.ralritor_produto.nome_produto,
                    numeroCodigoBarras = itemEntrada.ralritor_produto.codi_barras.ToString(),
                    codigoGrade = itemEntrada.codi_combinacao_grade ?? 0,
                    nomeGrade =  itemEntrada.ralritor_combinacao_grade == null ? "" : itemEntrada.ralritor_combinacao_grade.nome_combinacao_grade,
                    qtdeEtiquetas = (itemEntrada.qtde_produto * (itemEntrada.codi_unidade_medida_entrada != itemEntrada.ralritor_produto.codi_unidade_medida_unitaria ? itemEntrada.ralritor_produto.qtde_unidade_embalagem : 1))
                });
            }
            var etiqueta = new SelecaoEtiquetaProduto(Contexto, itemProdutos) { Owner = Window.GetWindow(this) };
            etiqueta.ShowDialog();
        }
    }
}
