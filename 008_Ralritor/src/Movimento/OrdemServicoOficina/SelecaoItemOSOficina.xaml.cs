/*
 * Runs a modal WPF dialog where the user picks one product and fills quantity, unit, price or cost
 * for a workshop service-order item, which is held in ItemAtual and bound as the window's
 * DataContext. The user types a code in produtoTextBox and presses Enter, or picks from
 * produtoComboBox. ValidarProduto or produtoComboBox_SourceUpdated then resolves the product, the
 * unit list, the quantity format and the starting price. confirmarButton_OnClick checks quantity,
 * totals, cost and stock, fills the cost fields and raises SelecaoSucesso. The window's queries
 * all share the one Contexto. Two flags steer the flow: SomenteCustoOS switches between price and
 * cost fields, and ConsultandoPrecos makes confirmation stop once the product lookup is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interaction logic for SelecaoItemOSOficina.xaml
    /// </summary>
    public partial class SelecaoItemOSOficina : Window
    {
        /// <summary>
        /// Raised with null sender and null args once every check in confirmarButton_OnClick
        /// passes. It is invoked with no null check, so a handler must be attached before the user
        /// can confirm.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Backing field for ItemAtual. LimparTela replaces it with a fresh entity and rebinds
        /// DataContext, so code must read it through the property after any reset.
        /// </summary>
        private ralritor_o_s_oficina_item _ItemAtual;
        private ralritor_o_s_oficina _OrdemServicoOficinaAtual;
        /// <summary>
        /// Price-check mode, flipped by consultarPrecoButton_Click (F8). While true, confirmation
        /// stops after the product lookup, edits to the price or cost box leave focus in place, and
        /// the banner label shows the price-check colours.
        /// </summary>
        public bool ConsultandoPrecos = false;
        /// <summary>
        /// Cost-only mode, fixed by the constructor. It decides which of the price or cost panels
        /// is visible and is copied into stat_somente_custo by LimparTela. On confirmation it
        /// zeroes the item's price, total and discount.
        /// </summary>
        public bool SomenteCustoOS = false;

        /// <summary>
        /// Payment form used by PrecoOriginalDoProduto to pick a price and passed on to the
        /// promotion rule.
        /// </summary>
        private cash_forma_pagamento FormaDePagamento;
        /// <summary>
        /// Client code passed only to the promotion rule. The constructor takes a short and widens
        /// it into this field.
        /// </summary>
        private int CodigoCliente;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Service-order date, shown in the stock messages and passed to the promotion rule. Stock
        /// balance and average cost are read at the item's data_baixa_estoque instead.
        /// </summary>
        public DateTime DataOrdemServicoOficina;
        /// <summary>
        /// Entity context created in the constructor. Every product, unit and promotion query in
        /// this window goes through it, so entities it loads are shared across handlers.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Set by ValidarProduto to the product's prec_custo_medio_unitario.
        /// ValorUnitarioTextBox_OnSourceUpdated falls back to it when the typed price is not
        /// positive. It stays 0 when the product came from the combo box instead.
        /// </summary>
        private decimal ValorOriginalProduto;
        /// <summary>
        /// Read once in the constructor. When false, confirmation rejects any quantity above 999.
        /// </summary>
        private bool PermiteAcimaMilUn;
        

        public ralritor_o_s_oficina_item ItemAtual
        {
            get { return _ItemAtual; }
            set { _ItemAtual = value; }
        }

        public ralritor_o_s_oficina OrdemServicoOficinaAtual
        {
            get { return _OrdemServicoOficinaAtual; }
            set { _OrdemServicoOficinaAtual = value; }
        }

        /// <summary>
        /// Fields are stored before InitializeComponent. The visibility settings below need the
        /// named controls, so they come after it. LimparTela runs last because it copies
        /// SomenteCustoOS into the new item and focuses produtoTextBox.
        /// </summary>
        public SelecaoItemOSOficina(cash_forma_pagamento formaDePagamento, short codigoCliente,
            DateTime dataOrdemServicoOficina, ralritor_o_s_oficina ordemServicoAtual, bool somenteCustoOS)
        {
            DataOrdemServicoOficina = dataOrdemServicoOficina;
            FormaDePagamento = formaDePagamento;
            OrdemServicoOficinaAtual = ordemServicoAtual;
            CodigoCliente = codigoCliente;
            SomenteCustoOS = somenteCustoOS;

            // The context is created before the controls exist and is never replaced, so it lives
            // as long as the window.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();

            // This sets only a starting value. The product handlers and
            // quantityTextBox_LostKeyboardFocus recompute focusability for each product.
            valorUnitarioTextBox.Focusable = GridDetalheOrdemServicoOficina.PermiteAlterarPrecoUnitario;

            // Only the exact value "S" allows quantities above 999. Any other value, including an
            // empty one, keeps the limit.
            PermiteAcimaMilUn = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                            Parametros.E_PERMITE_QUANTIDADE_ACIMA_DE_MIL_UNIDADES_NA_VENDA_SN) == "S";

            // Window-wide defaults for the grade and length panels. Selecting a product overrides
            // both according to that product's own flags.
            painelCombinacaoGrade.Visibility = GridDetalheOrdemServicoOficina.UtilizaGradeDeProdutos ? Visibility.Visible : Visibility.Collapsed;
            comprimentoStackPanel.Visibility = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S") ? Visibility.Collapsed : Visibility.Visible;

            // Cost-only mode shows the unit-cost box and cost total, hides the price box and value
            // total, and relabels the total caption. The other mode does the reverse.
            if (somenteCustoOS)
            {
                custoUnitarioStackPanel.Visibility = Visibility.Visible;
                custoTotalLabel.Visibility = Visibility.Visible;
                precoUnitarioStackPanel.Visibility = Visibility.Collapsed;
                valorTotalLabel.Visibility = Visibility.Collapsed;
                tituloTotalLabel.Content = "Custo Total";
            }
            else
            {
                custoUnitarioStackPanel.Visibility = Visibility.Collapsed;
                custoTotalLabel.Visibility = Visibility.Collapsed;
                precoUnitarioStackPanel.Visibility = Visibility.Visible;
                valorTotalLabel.Visibility = Visibility.Visible;
                tituloTotalLabel.Content = "Valor Total";
            }
            // Builds the first empty item and binds it. It needs SomenteCustoOS already set,
            // because that value is copied into stat_somente_custo.
            LimparTela();
        }

        /// <summary>
        /// Centres the window horizontally on the primary screen. For example, a 1920-pixel screen
        /// and an 800-pixel window give Left = 960 - 400 = 560. Top is left as it is.
        /// </summary>
        private void SelecaoItemOrdemServicoOficina_OnLoaded(object sender, RoutedEventArgs e)
        {
            var tamanhoTela = System.Windows.SystemParameters.PrimaryScreenWidth;
            Left = tamanhoTela / 2 - this.Width / 2;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        }

        /// <summary>
        /// Starts a new item with quantity 1, zero money fields, no product or grade, and a stock
        /// date of today. It carries over unit price, total and unit of measure from the item it
        /// replaces. Then it rebinds the DataContext, clears the code box and focuses it.
        /// </summary>
        public void LimparTela()
        {
            var oldOsOfcinaItem = ItemAtual;
            ItemAtual = new ralritor_o_s_oficina_item()
            {
                codi_produto = 0,
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario= 0,
                cust_total = 0,
                codi_unidade_medida = 0,
                codi_combinacao_grade = 0,
                data_baixa_estoque = DateTime.Today,
                stat_somente_custo = SomenteCustoOS
            };

            // The carry-over happens only when an item existed before. consultarPrecoButton_Click
            // swaps in a blank entity just before calling this, so in that path the copied values
            // come from that blank item rather than from the last product.
            if (oldOsOfcinaItem != null)
            {
                ItemAtual.valo_unitario = oldOsOfcinaItem.valo_unitario;
                ItemAtual.valo_total = oldOsOfcinaItem.valo_total;
                ItemAtual.codi_unidade_medida = oldOsOfcinaItem.codi_unidade_medida;
            }

            // Rebinding is what makes every bound control show the new item. Without it the
            // controls would keep editing the discarded entity.
            DataContext = ItemAtual;
            produtoTextBox.Text = "";
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Window-level shortcuts, handled in the preview phase so the focused control never sees
        /// them. Escape closes the window. F8 toggles price-check mode. F9 closes when the code box
        /// is empty and otherwise runs the full confirmation.
        /// </summary>
        private void SelecaoItemOrdemServicoOficina_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null,null);
            }

            if (e.Key == Key.F8)
            {
                e.Handled = true;
                consultarPrecoButton_Click(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    cancelarButton_OnClick(null,null);
                else
                    confirmarButton_OnClick(null,null);
            }
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes the chosen product back into
        /// produtoComboBox. Its view button is hidden unless the user has query permission on the
        /// product register.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            Ralritor.Cadastro.Produto.ListaProduto lstProdutoFromProduto =
                    new Cadastro.Produto.ListaProduto(Contexto, "")
                    {
                        ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, 
                                          TipoComboBoxItem = typeof(ProdutoItem),
                                          OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Consulta)
                                        }
                    };

            // Static setting on the list class. It is assigned after this instance is built and
            // before the popup opens, and it stays set for later uses of the class.
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*"; // ! E S M - Esmiuçado 
            Popup popupProduto = new Titanium.Controles.Popup(lstProdutoFromProduto, Window.GetWindow(this));

            popupProduto.ShowDialog();
        }

        /// <summary>
        /// Runs after the quantity binding writes back to the item. It rounds the quantity to fit
        /// the current format, recomputes the total, and re-applies any running promotion. Only
        /// bindings made by produtoComboBox_SourceUpdated use these exact format strings. Bindings
        /// from ValidarProduto use n0 or n3 and skip both roundings.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Whole-number format rounds to an integer with banker's rounding, so 2.5 becomes 2
            // and 3.5 becomes 4.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" && ItemAtual.qtde_produto != Math.Round(ItemAtual.qtde_produto))
                ItemAtual.qtde_produto = Math.Round(ItemAtual.qtde_produto);

            // Fractional format keeps three places, so 1.2346 becomes 1.235.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" && ItemAtual.qtde_produto != Math.Round(ItemAtual.qtde_produto, 3))
                ItemAtual.qtde_produto = Math.Round(ItemAtual.qtde_produto, 3);

            // This total is not rounded and does not subtract valo_desconto, unlike the unit and
            // price handlers.
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            // When the length panel is shown and the length text is empty, zero or unparsable, it
            // is reset to "1" so later price maths has a usable factor.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimento = 0;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimento);
                if (comprimento == 0)
                    comprimentoPecaTextBox.Text = "1";
            }
            

            // Price mode only. The Any query looks for a currently running promotion of type "F"
            // for any product, not just this one. When one exists,
            // GridDetalheVenda.AplicaRegraPrecoPromocao gets the item and decides what applies to
            // it.
            if (!SomenteCustoOS)
            {
                var dataHoraAtual = DateTime.Now;
                // Verificar se existe promocao
                if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F"
                                                            &&
                                                            p.data_hora_inicio <= dataHoraAtual
                                                            &&
                                                            p.data_hora_final >= dataHoraAtual))
                {
                    GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente,
                                                              DataOrdemServicoOficina,
                                                              ItemAtual.codi_produto ?? 0, null, null, null, ItemAtual);
                }
            }
        }

        /// <summary>
        /// Runs when the product combo's binding writes a product into the item. It reloads that
        /// product and syncs the code box to its barcode. Then it sets up grades, units, starting
        /// price or cost, the quantity format and the length panel, much as ValidarProduto does for
        /// typed codes.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // No product selected (null or 0) means nothing to load.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
                return;

            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
                return;

            // The name is written into the combo only when its text is empty. A typed or selected
            // name is kept as it is.
            if (string.IsNullOrEmpty(produtoComboBox.Text))
                produtoComboBox.Text = produto.nome_produto;
            produtoTextBox.Text = produto.codi_barras.ToString();

            // The grade panel is used only when grades are enabled and the product uses at least
            // one of colour, lot, size or expiry grades. Otherwise the panel is hidden and the
            // item's grade combination is reset to 0.
            if (GridDetalheOrdemServicoOficina.UtilizaGradeDeProdutos &&
                (produto.stat_grade_cor.EhVerdadeiro() || produto.stat_grade_lote.EhVerdadeiro() ||
                 produto.stat_grade_tamanho.EhVerdadeiro() || produto.stat_grade_vencimento.EhVerdadeiro()))
            {
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                    SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produto.codi_produto),
                    combinacaoGradeComboBox);
                painelCombinacaoGrade.Visibility = Visibility.Visible;
                // When the product has no combinations, the combo falls back to the full list of
                // combinations with a code above 0.
                if (combinacaoGradeComboBox.Items.Count == 0)
                    combinacaoGradeComboBox.ItemsSource =
                        new CombinacaoGradeItem(x => x.codi_combinacao_grade > 0, "").ListaItens;
                else
                {
                    var valor = combinacaoGradeComboBox.SelectedValue;
                    combinacaoGradeComboBox.SelectedValue = valor;
                }
            }
            else
            {
                painelCombinacaoGrade.Visibility = Visibility.Hidden;
                ItemAtual.codi_combinacao_grade = 0;
            }

            // The unit combo stays disabled unless a packaging unit is added below, so single-unit
            // products cannot change unit.
            unidadeMedidaComboBox.IsEnabled = false;
            List<ItemCaixaCombinacao> listUnidadeMedida = new List<ItemCaixaCombinacao>();
            // A product without a base unit only gets a warning. The price, cost, quantity binding
            // and length panel steps below are then skipped, and the previous item values stay in
            // place.
            if (GerenciadorObjetos.EstaNuloOuZero(produto.codi_unidade_medida_unitaria))
            {
                MensagemAlerta.Exibe("Produto " + produto.codi_barras + "-" + produto.nome_produto +
                                     " sem UNIDADE DE MEDIDA");
            }
            else
            {
                // The base unit is always the first entry, so SelectedIndex 0 below always selects
                // it.
                listUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                                                              produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                                                              produto.geral_unidade_medida_unitaria.
                                                                  desc_unidade_medida));

                // The packaging unit is offered only when the product has one and packaging sales
                // are enabled. Its label adds the number of units per package.
                if (produto.geral_unidade_medida_embalagem != null &&
                    GridDetalheOrdemServicoOficina.UtilizaVendaPorEmbalagem)
                {
                    listUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                                                                  produto.geral_unidade_medida_embalagem.unid_medida +
                                                                  "-" +
                                                                  produto.geral_unidade_medida_embalagem.
                                                                      desc_unidade_medida + "  Com " +
                                                                  produto.qtde_unidade_embalagem));
                    unidadeMedidaComboBox.IsEnabled = true;
                }

                unidadeMedidaComboBox.ItemsSource = listUnidadeMedida;
                unidadeMedidaComboBox.SelectedIndex = 0;

                // The item always starts in the base unit, whichever entry the user picks later.
                ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;

                // A zero or negative quantity is treated as 1 so the totals below are never zero
                // from quantity alone.
                if (ItemAtual.qtde_produto <= 0)
                    ItemAtual.qtde_produto = 1;

                // Cost mode takes the product's current unit cost, locks the price box and rounds
                // the cost total to cents. For example, 12.345 × 3 = 37.035, which rounds to
                // 37.04.
                if (SomenteCustoOS)
                {
                    ItemAtual.cust_unitario = produto.prec_custo_atual_unitario;
                    valorUnitarioTextBox.Focusable = false;
                    ItemAtual.cust_total = Math.Round(ItemAtual.cust_unitario * ItemAtual.qtde_produto, 2);
                }
                else
                {
                    // Price mode takes the list price for the base unit and payment form. The
                    // price box becomes focusable when that price is 0 or editing is allowed. A
                    // zero price is flagged as manual so the user is expected to type one.
                    ItemAtual.valo_unitario = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(produto,
                        ItemAtual.codi_unidade_medida, FormaDePagamento);
                    valorUnitarioTextBox.Focusable = (ItemAtual.valo_unitario == 0 ||
                                                      GridDetalheOrdemServicoOficina.PermiteAlterarPrecoUnitario);
                    if (ItemAtual.valo_unitario == 0)
                        ItemAtual.stat_preco_manual = true;

                    ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
                }

                // A new binding replaces the XAML one each time a product is chosen.
                // NotifyOnSourceUpdated is needed for QuantidadeTextBox_OnSourceUpdated to fire at
                // all.
                Binding quantidadeProdutoBinding = new Binding("qtde_produto")
                {
                    NotifyOnSourceUpdated = true
                };
                // Non-fractional products show whole numbers and fractional ones show three
                // decimals. QuantidadeTextBox_OnSourceUpdated rounds to match these exact strings.
                if (!produto.stat_unidade_fracionavel.EhVerdadeiro())
                    quantidadeProdutoBinding.StringFormat = "{0:###,###,##0}";
                else
                    quantidadeProdutoBinding.StringFormat = "{0:###,###,##0.000}";
                quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, quantidadeProdutoBinding);

                // The product's own linear-metre flag overrides the window-wide parameter applied
                // in the constructor.
                if (produto.stat_venda_por_metro_linear.EhVerdadeiro())
                    comprimentoStackPanel.Visibility = Visibility.Visible;
                else
                    comprimentoStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Re-prices the item when the user switches between base and packaging units. It re-reads
        /// the product, takes the unit code from the selected entry, and picks that unit's list
        /// price. Then it recomputes the total for the current mode. valo_unitario is updated even
        /// in cost-only mode.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // produtoTextBox_GotFocus clears the selection, which lands here with a null value and
            // stops before any re-pricing.
            if (unidadeMedidaComboBox.SelectedValue == null)
                return;

            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
                return;

            ItemAtual.codi_unidade_medida = (unidadeMedidaComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

            var unidadeMedida =
                Contexto.geral_unidade_medida.FirstOrDefault(
                    p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida);


            // A unit code missing from the unit table falls back to the product's prec_unitario1.
            // A known unit uses the price for that unit and payment form.
            if (unidadeMedida == null)
                ItemAtual.valo_unitario = produto.prec_unitario1;
            else
                ItemAtual.valo_unitario = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(produto,
                    ItemAtual.codi_unidade_medida.Value, FormaDePagamento);
            if (ItemAtual.qtde_produto <= 0)
                ItemAtual.qtde_produto = 1;

            // Cost mode only recomputes the cost total from the existing unit cost, so a unit
            // change does not alter the cost per unit. In price mode, price 4.50 × qty 3 = 13.50,
            // less a 1.00 discount, gives 12.50.
            if (SomenteCustoOS)
                ItemAtual.cust_total = Math.Round(ItemAtual.cust_unitario * ItemAtual.qtde_produto, 2);
            else
            {
                ItemAtual.valo_total = Math.Round(ItemAtual.valo_unitario * ItemAtual.qtde_produto, 2) -
                                       ItemAtual.valo_desconto;
            }
        }

        /// <summary>
        /// When the unit combo has zero width, focus skips past it. Coming from the quantity box it
        /// goes back to the product combo, otherwise on to the quantity box. The else pairs with
        /// the inner if, so with a non-zero width nothing moves here.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.Width ==0)
                if (e.OldFocus == quantidadeTextBox)
                    produtoComboBox.Focus();
            else
                quantidadeTextBox.Focus();


            // This check runs after the redirect above and wins over it. With no product selected,
            // focus always returns to the code box.
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Tabbing from the unit combo straight onto the price-check button runs the full
        /// confirmation instead of just moving focus.
        /// </summary>
        private void unidadeMedidaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == consultarPrecoButton)
            {
                confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// After a price edit, a value that is unparsable or not positive reverts to
        /// ValorOriginalProduto. The total is then rounded to cents before the discount is
        /// subtracted. For example, 7.999 × 2 = 15.998, which rounds to 16.00.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            Decimal valor;
            if (!Decimal.TryParse(valorUnitarioTextBox.Text, out valor) || valor <= 0)
                ItemAtual.valo_unitario = ValorOriginalProduto;

            ItemAtual.valo_total = Math.Round(ItemAtual.valo_unitario * ItemAtual.qtde_produto,2) - ItemAtual.valo_desconto;

            // Marked manual only when the box is editable and the typed number differs from
            // ValorOriginalProduto. After a failed parse the compared value is 0.
            if (valorUnitarioTextBox.IsEnabled && !valorUnitarioTextBox.IsReadOnly && ValorOriginalProduto != valor)
                ItemAtual.stat_preco_manual = true;
            // In price-check mode focus stays put so the user can keep looking up prices.
            // Otherwise it moves to the confirm button.
            if (!ConsultandoPrecos)
                confirmarButton.Focus();
        }

        /// <summary>
        /// After a cost edit, a value that is unparsable or not positive is replaced by the average
        /// cost for the product, grade (0 when none), stock date and company. The cost total here
        /// is not rounded.
        /// </summary>
        private void custoUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valor = 0;
            if (!Decimal.TryParse(custoUnitarioTextBox.Text, out valor) || valor <= 0)
                ItemAtual.cust_unitario = Movimento.Estoque.GerenciadorEstoqueProdutos.ObterCustoMedio(Contexto, 
                    ItemAtual.codi_produto.Value, ItemAtual.codi_combinacao_grade.GetValueOrDefault(),
                    ItemAtual.data_baixa_estoque.Value, Login.EmpresaRegistrada.codi_empresa);

            ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_produto;
                
            if (!ConsultandoPrecos)
                confirmarButton.Focus();
        }

        /// <summary>
        /// Entering the price box with no product selected puts the "*" marker in the code box.
        /// confirmarButton_OnClick and quantidadeTextBox_LostKeyboardFocus both treat "*" as "no
        /// product yet".
        /// </summary>
        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Text = "*";
        }

        /// <summary>
        /// Clearing both selections on entry means the next typed code starts from scratch. Because
        /// the unit selection becomes null, UnidadeMedidaComboBox_OnSelectionChanged returns
        /// without re-pricing.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoComboBox.SelectedValue = null;
            unidadeMedidaComboBox.SelectedValue = null;
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Inclusão de Item na Ordem de Serviço";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Resolves the text in produtoTextBox to a product and loads it into ItemAtual. The text
        /// may be a manufacturer reference, a plain barcode, a scale label starting with 2, or a
        /// 13-digit label starting with 300 that carries a grade code. It returns false for empty
        /// text, an unknown "R" reference, an unknown barcode, or a product without a base unit. On
        /// success it leaves the product code, cost, units, quantity and quantity format, grade and
        /// length panel ready for confirmation.
        /// </summary>
        private bool ValidarProduto()
        {
            ralritor_produto produto = null;
            
            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            // Non-numeric text parses to 0, and leading zeros vanish, so "0007" becomes 7. Both
            // effects matter below.
            double codiBarrasSemZero = 0;
            Double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

            // Reference lookup runs when the text starts with "R", when reference search is on, or
            // when the text is not numeric (parse gives 0). With "R", the reference is the text
            // after the first "R", so "R12345" searches "12345".
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheOrdemServicoOficina.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                //Buscar pelo número de referência
                string refBusca = produtoTextBox.Text.StartsWith("R")
                                        ? produtoTextBox.Text.Substring(1).Trim()
                                        : produtoTextBox.Text.Trim();

                // The reference lookup is limited to the logged-in company when products are
                // separated by company. The barcode lookup further down uses the same filter.
                produto =
                    Contexto.ralritor_produto.FirstOrDefault(
                        p => p.nume_referencia_fabricante == refBusca
                             && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                // A reference hit rewrites the box with the product's barcode and re-parses it, so
                // the rest of the method runs as if that barcode had been typed. A miss with an
                // "R" prefix fails outright, while a miss without it falls through to the barcode
                // search.
                if (produto != null)
                {
                    produtoTextBox.Text = produto.codi_barras.ToString();
                    Double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
                }
                else
                {
                    if (produtoTextBox.Text.StartsWith("R"))
                        return false;
                }
            }

            // Keeps the text before normalisation, with any leading zeros. The scale-label
            // quantity and price digits are read from this copy by fixed position.
            string codigoDeBarras = produtoTextBox.Text;
            
            // The box is rewritten as the parsed number with leading zeros gone, and cut to its
            // first 13 characters when longer. Only the text is cut, because the barcode search
            // still uses the full parsed number.
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

            var barras = produtoTextBox.Text.Trim();

            Boolean etiquetaDeBalanca = false;
            // A scale label is a 13-character code starting with "2", recognised only when scale
            // labels are enabled.
            if (GridDetalheOrdemServicoOficina.UtilizaEtiquetaBalanca && !string.IsNullOrEmpty(produtoTextBox.Text))
                etiquetaDeBalanca = barras.Length == 13 && barras.Substring(0, 1) == "2";
            if (etiquetaDeBalanca)
            {
                // The product-code length comes from a parameter and falls back to 6 when it is
                // missing, unparsable or 0. With length 6, "2001234005000" yields "001234", so the
                // box becomes "1234" and that number is searched.
                string parametroBalanca =
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                         Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                int tamanhoGettext = 0;
                Int32.TryParse(parametroBalanca, out tamanhoGettext);
                if (tamanhoGettext == 0)
                    tamanhoGettext = 6;

                Double.TryParse(barras.Substring(1, tamanhoGettext), out codiBarrasSemZero);
                produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
                barras = produtoTextBox.Text.Trim();
            }

            // The grade defaults to whatever the item already holds. Only a "300" label replaces
            // it.
            var combinacaoGradeVenda = ItemAtual.codi_combinacao_grade;
            var codiBarrasBusca = codiBarrasSemZero;


            // For a 13-digit "300" code, characters 3–6 give the grade and 7–12 give the product
            // barcode. For example, "3000012000045" yields grade 12 and barcode 45.
            if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0,3) == "300") //É uma etiqueta da balança que contém código da grade
            {
                var numeroProduto = int.Parse(produtoTextBox.Text.Substring(7, 6));
                combinacaoGradeVenda = (short) int.Parse(produtoTextBox.Text.Substring(3, 4));
                produtoTextBox.Text = barras = numeroProduto.ToString();
                codiBarrasBusca = numeroProduto;
            }



            // A single barcode match decides the product. Nothing found means false, with no
            // message here; the Enter handler shows one.
            produto =
                Contexto.ralritor_produto.FirstOrDefault(
                    p => p.codi_barras == codiBarrasBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            if (produto == null)
            {
                return false;
            }

            // From here on the item carries the product code even if a later step returns false,
            // so confirmarButton_OnClick will not call this method again for it.
            ItemAtual.codi_produto = produto.codi_produto;
            // The average cost becomes both the starting unit cost and the fallback price used by
            // ValorUnitarioTextBox_OnSourceUpdated. The cost total at this stage is not rounded.
            ItemAtual.cust_unitario = ValorOriginalProduto = produto.prec_custo_medio_unitario;
            ItemAtual.cust_total = ItemAtual.cust_unitario*ItemAtual.qtde_produto;


            unidadeMedidaComboBox.IsEnabled = false;
            List<ItemCaixaCombinacao> listUnidadeMedida = new List<ItemCaixaCombinacao>();
            // A product without a base unit stops here with a warning. Grade, binding and length
            // setup are skipped.
            if (produto.geral_unidade_medida_unitaria == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto " + produto.codi_barras + "-" +
                                     produto.nome_produto + " está sem UNIDADE DE MEDIDA");
                return false;
            }
            listUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                                                            produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                                                            produto.geral_unidade_medida_unitaria.desc_unidade_medida));
            // Scale decoding needs a unit price already on the item, because quantity or total is
            // derived from it. With price 0 the label is handled as a normal code.
            if (ItemAtual.valo_unitario == 0)
                etiquetaDeBalanca = false;

            if (etiquetaDeBalanca)
            {
                // Characters 7–11 of the original code are read as thousandths of a unit. In
                // "2001234005000" they are "00500", giving quantity 0.500, and a 20.00 price then
                // gives a 10.00 total.
                decimal codigoPreco = 0;
                string codigoPrecoStr = codigoDeBarras.Substring(7, 5);
                decimal.TryParse(codigoPrecoStr, out codigoPreco);
                ItemAtual.qtde_produto = Math.Round(codigoPreco/1000, 3);
                ItemAtual.valo_total = ItemAtual.valo_unitario*ItemAtual.qtde_produto;

                // When this parameter is "S", the same five digits are read as cents of the total
                // instead. "00500" gives 5.00, and at a 20.00 price the quantity becomes 5.00 / 20
                // = 0.250.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")
                {
                    string codigoPrecoStrEmReais = codigoDeBarras.Substring(7, 5);
                    decimal codigoPrecoEmReais = 0;
                    decimal.TryParse(codigoPrecoStrEmReais, out codigoPrecoEmReais);
                    ItemAtual.qtde_produto = Math.Round(codigoPrecoEmReais / 100 / ItemAtual.valo_unitario, 3);
                    ItemAtual.valo_total = codigoPrecoEmReais / 100;
                }
            }
            else
            {
                // The packaging unit is offered only for non-scale codes, so a weighed item is
                // always sold in its base unit.
                if (produto.geral_unidade_medida_embalagem != null &&
                    GridDetalheOrdemServicoOficina.UtilizaVendaPorEmbalagem)
                {
                    listUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                                                                  produto.geral_unidade_medida_embalagem.unid_medida +
                                                                  "-" +
                                                                  produto.geral_unidade_medida_embalagem.
                                                                      desc_unidade_medida + "  Com " +
                                                                  produto.qtde_unidade_embalagem));
                    unidadeMedidaComboBox.IsEnabled = true;
                }
            }

            unidadeMedidaComboBox.ItemsSource = listUnidadeMedida;
            unidadeMedidaComboBox.SelectedIndex = 0;

            ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;

            // A zero or negative quantity, including one decoded from a scale label, is treated as
            // 1.
            if (ItemAtual.qtde_produto <= 0)
                ItemAtual.qtde_produto = 1;

            // Same promotion check as the quantity handler: any running type "F" promotion hands
            // the item to the sales grid's rule, but only in price mode.
            if (!SomenteCustoOS)
            {
                // Verificar se existe promocao
                var dataHoraAtual = DateTime.Now;

                if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F"
                                                            &&
                                                            p.data_hora_inicio <= dataHoraAtual
                                                            &&
                                                            p.data_hora_final >= dataHoraAtual))
                {
                    GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente,
                                                              DataOrdemServicoOficina, produto.codi_produto, null,
                                                              null, null, ItemAtual);
                }
            }

            // On this path editability follows GridDetalheVenda.PermiteAlterarPrecoUnitario. A
            // zero price always leaves the box open and is flagged as manual.
            valorUnitarioTextBox.Focusable = (ItemAtual.valo_unitario == 0 ||
                                              GridDetalheVenda.PermiteAlterarPrecoUnitario);
            if (ItemAtual.valo_unitario == 0)
                ItemAtual.stat_preco_manual = true;

            Binding quantidadeProdutoBinding = new Binding("qtde_produto")
            {
                NotifyOnSourceUpdated = true
            };
            // Scale labels always get three decimals, as do fractional products, while other
            // products get whole numbers. These strings do not match the ones rounded in
            // QuantidadeTextBox_OnSourceUpdated.
            if (!etiquetaDeBalanca && !produto.stat_unidade_fracionavel.EhVerdadeiro())
                quantidadeProdutoBinding.StringFormat = "{0:n0}";
            else
                quantidadeProdutoBinding.StringFormat = "{0:n3}";

            quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, quantidadeProdutoBinding);

            produtoComboBox.Text = produto.nome_produto;
            ItemAtual.codi_produto = produto.codi_produto;
            // With grades enabled, a grade product loads its combinations and preselects
            // combinacaoGradeVenda. Whichever branch runs, the item then ends with that grade,
            // either the one it already had or one decoded from a "300" label.
            if (GridDetalheOrdemServicoOficina.UtilizaGradeDeProdutos)
            {
                if (produto.stat_grade_cor.EhVerdadeiro() || produto.stat_grade_lote.EhVerdadeiro() ||
                    produto.stat_grade_tamanho.EhVerdadeiro() || produto.stat_grade_vencimento.EhVerdadeiro())
                {
                    SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                        SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produto.codi_produto),
                        combinacaoGradeComboBox);
                    painelCombinacaoGrade.Visibility = Visibility.Visible;
                    if (combinacaoGradeComboBox.Items.Count == 0)
                        combinacaoGradeComboBox.ItemsSource =
                            new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                    else
                    {
                        combinacaoGradeComboBox.SelectedValue = combinacaoGradeVenda;
                        // When the grade came from a "300" label, the combo is made unfocusable,
                        // so the Enter handler skips it.
                        combinacaoGradeComboBox.Focusable = (codiBarrasSemZero.ToString().Length < 4 ||
                                                             !codiBarrasSemZero.ToString().Substring(0, 3).Contains("300"));
                    }
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible)
                {
                    ItemAtual.codi_combinacao_grade = 0;
                    painelCombinacaoGrade.Visibility = Visibility.Hidden;
                }
                ItemAtual.codi_combinacao_grade = combinacaoGradeVenda;
            }
            
            
            
            // Verifica se o produto é venda por MetroLinear
            if (produto.stat_venda_por_metro_linear.EhVerdadeiro())
            {
                unidadeMedidaComboBox.IsEnabled = false;
                comprimentoStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                comprimentoStackPanel.Visibility = Visibility.Collapsed;
            }

            return true;
        }

        /// <summary>
        /// On leaving the quantity box, price-box focusability is recomputed for the mode. With no
        /// product, or only the "*" marker, focus returns to the code box. Moving to the confirm
        /// button sends a simulated Enter key press at that moment.
        /// </summary>
        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (SomenteCustoOS)
                valorUnitarioTextBox.Focusable = false;
            else
            {
                valorUnitarioTextBox.Focusable = (ItemAtual.valo_unitario == 0 ||
                                                  GridDetalheOrdemServicoOficina.PermiteAlterarPrecoUnitario);
                if (ItemAtual.valo_unitario == 0)
                    ItemAtual.stat_preco_manual = true;
            }

            if (string.IsNullOrEmpty(produtoTextBox.Text) || produtoTextBox.Text == "*")
                produtoTextBox.Focus();
            else if (e.NewFocus == confirmarButton)
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
        }

        /// <summary>
        /// An empty product combo with an empty code box is filled only when the banner says
        /// "Carregando", which the Enter handler sets just before focusing here. It then loads
        /// every product whose type is not "N". Otherwise focus goes back to the code box and no
        /// list is shown.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
                if (labelInserirItem.Content.ToString().Contains("Carregando"))
                {
                    produtoComboBox.ItemsSource =
                        new ProdutoItem(p => p.tipo_produto != "N", "", false, false).ListaItens;
                }
                else
                {
                    produtoTextBox.Focus();
                    return; // Não Mostra lista de produtos
                }
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Inclusão de Item na Ordem de Serviço";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Final checks before the item is handed to the caller. These are, in order: the "*"
        /// marker, product resolution, price-check stop, product reload, quantity range, zero
        /// total, large unit price, price below cost, length, and stock. It then fills cost fields
        /// and raises SelecaoSucesso. Each failed check moves focus to the field to fix and returns
        /// without raising the event.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The "*" marker means the user is still typing a quantity first, so focus goes there.
            if (produtoTextBox.Text == "*")
            {
                quantidadeTextBox.Focus();
                return;
            }

            // A typed code not yet resolved is resolved now. A failure returns silently, since no
            // message is shown on this path.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
            {
                if (!ValidarProduto())
                {
                    return;
                }
            }
            // In price-check mode the lookup itself is the result. The code is selected so the
            // next one can be typed over it.
            if (ConsultandoPrecos)
            {
                produtoTextBox.SelectAll();
                produtoTextBox.Focus();
                return;
            }

            // Recupera o produto antes de consistir o preço do produto
            ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto RECUSADO.");
                produtoTextBox.Focus();
                return;
            }
            // Quantity is re-read from the box text rather than the bound value. An unparsable
            // text gives 0 and is rejected just below.
            Decimal quantidade = 0;
            Decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.qtde_produto = quantidade;
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.");
                quantidadeTextBox.Focus();
                return;
            }
            // Anything above 999, including 999.5, is rejected unless the above-one-thousand
            // parameter allowed it.
            if (ItemAtual.qtde_produto > 999 && !PermiteAcimaMilUn)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MENOR que 1.000.");
                quantidadeTextBox.Focus();
                return;
            }


            // A total of zero or less is clamped to 0 and must be explicitly accepted. Answering
            // the second button (No) sends the user back to the price box, or to the code box when
            // the price cannot be edited.
            if (ItemAtual.valo_total <= 0 && !SomenteCustoOS)
            {
                ItemAtual.valo_total = 0;
                if (
                    MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                            ", você confirma o Valor TOTAL do Item = 0,00 ? ",
                                            CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Botao2_Selecionado)
                {
                    if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                        produtoTextBox.Focus();

                    return;
                }
            }
            // Unit prices of 10,000 or more need a Yes. Any other answer returns to price or code
            // entry.
            if (
                (ItemAtual.valo_unitario >= 10000) &&
                MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                        ", atenção! Você confirma o Valor Unitário de R$ " +
                                        string.Format("{0:n2}", ItemAtual.valo_unitario) + " ?", CorFundo.Laranja,
                                        BotoesVisiveis.Sim_Nao) != BotaoSelecao.Botao1_Selecionado)
            {
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();

                return;
            }

            
            
            // A price below the current unit cost always shows the warning. Only when the
            // below-cost parameter is "S" does confirmation continue.
            if (ItemAtual.valo_unitario < produto.prec_custo_atual_unitario)
            {
                
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor Unitário está ABAIXO do Preço de Custo Atual (R$ " + string.Format("{0:n2}", produto.prec_custo_atual_unitario) + ")");
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_VENDA_COM_PRECO_ABAIXO_DO_CUSTO_DA_ULTIMA_COMPRA_SN) != "S")
                {
                    if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                        produtoTextBox.Focus();
                    return;
                }
            }

            // A visible length box requires a positive length.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimentoPecaMetroLinear = 0;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPecaMetroLinear);
                if (comprimentoPecaMetroLinear <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Comprimento da Peça não informado corretamente.");
                    comprimentoPecaTextBox.Focus();
                    return;
                }
            }


            ralritor_produto produtoVendaEmbalagem =
                Contexto.ralritor_produto.First(p => p.codi_produto == ItemAtual.codi_produto);
            
            //Verificar Quantidade em ESTOQUE

            var CodigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            // The unit abbreviation is used only in the stock messages and is empty when the unit
            // is not found.
            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == CodigoUnidadeMedida);
            var nomenclaturaUnidade = unidadeMedida == null ? "" : unidadeMedida.unid_medida;

            // Stock is compared in base units. Buying in packaging units multiplies by units per
            // package, so 3 boxes of 12 checks 36 units.
            decimal quantidadeCalculoSaldo = ItemAtual.qtde_produto;

            if (CodigoUnidadeMedida == produtoVendaEmbalagem.codi_unidade_medida_embalagem)
                quantidadeCalculoSaldo = ItemAtual.qtde_produto * produtoVendaEmbalagem.qtde_unidade_embalagem;

            // Stock is checked only for products whose type is not "S", and only when both stock
            // control and the stock warning are enabled. It compares against the counter stock at
            // the item's stock date and company.
            if ((produtoVendaEmbalagem.tipo_produto != "S") && GridDetalheOrdemServicoOficina.UtilizaControleDeEstoque && GridDetalheOrdemServicoOficina.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                var estoqueMomentoConsulta = Movimento.Estoque.GerenciadorEstoqueProdutos.ObterEstoqueBalcao(ItemAtual.codi_produto.Value, ItemAtual.codi_combinacao_grade ?? 0,
                                        ItemAtual.data_baixa_estoque.Value, Login.EmpresaRegistrada.codi_empresa);

                if (quantidadeCalculoSaldo > estoqueMomentoConsulta)
                {
                    var mensagemEstoqueInsuficiente = "Opa ! O ESTOQUE em " + DataOrdemServicoOficina.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueMomentoConsulta) + " " + nomenclaturaUnidade + " \n";
                    mensagemEstoqueInsuficiente += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                    // Users with the no-stock permission may override after a Yes. Everyone else
                    // is stopped with the stock figure and sent back to the quantity.
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN,
                                                                 TipoPermissao.Sim))
                    {
                        if (
                            MensagemAlerta.Pergunta(mensagemEstoqueInsuficiente, CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Botao2_Selecionado)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " + DataOrdemServicoOficina.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueMomentoConsulta) + " " + nomenclaturaUnidade);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }

            //Obtém o custo médio do produto
            decimal custoMedioPonderadoSeguro = Movimento.Estoque.GerenciadorEstoqueProdutos.ObterCustoMedio(Contexto, ItemAtual.codi_produto.Value,
                ItemAtual.codi_combinacao_grade ?? 0, ItemAtual.data_baixa_estoque.Value, Login.EmpresaRegistrada.codi_empresa);
            
            // Price mode stores the average cost and a cost total in base units, rounded to cents.
            // For example, 2 boxes of 12 at 1.255 gives 24 × 1.255 = 30.12. The charges percentage
            // is the sum of ICMS, federal tax, ISSQN and commission. Cost mode keeps the cost
            // fields already set and zeroes price, total and discount.
            if (!SomenteCustoOS)
            {
                ItemAtual.cust_unitario = custoMedioPonderadoSeguro;
                ItemAtual.cust_total = Math.Round((quantidadeCalculoSaldo)*custoMedioPonderadoSeguro,2);
                ItemAtual.perc_encargos_sobre_venda = produtoVendaEmbalagem.perc_icms_venda +
                                                      produtoVendaEmbalagem.perc_imposto_federal +
                                                      produtoVendaEmbalagem.perc_issqn +
                                                      produtoVendaEmbalagem.perc_comissao_venda;
            }
            else
            {
                ItemAtual.valo_unitario = 0;
                ItemAtual.valo_total = 0;
                ItemAtual.valo_desconto = 0;
            }

            SelecaoSucesso(null,null);
        }

        /// <summary>
        /// Keys in the code box. The multiply key with text moves that text into the quantity and
        /// clears the code, so typing 5 then * sets quantity 5 before the code. On an empty box it
        /// sets the "*" marker and jumps to quantity. Enter resolves the code and chooses where
        /// focus goes next.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply) //Multiplica
            {
                e.Handled = true;
                if (!string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    quantidadeTextBox.Text = produtoTextBox.Text;
                    produtoTextBox.Text = "";
                }
                else
                {
                    produtoTextBox.Text = "*";
                    quantidadeTextBox.Focus();
                }
            }

            if (e.Key == Key.Return)
            {
                e.Handled = true;

                // Enter on an empty code box opens the product combo. When the combo is still
                // empty, the "Carregando" banner is set first, which tells
                // produtoComboBox_GotFocus to load the list.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                    {
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                        labelInserirItem.Foreground = Brushes.Red;
                        labelInserirItem.Background = Brushes.Yellow;
                    }
                    produtoComboBox.Focus();
                }
                else
                    if (!ValidarProduto())
                    {
                        // The failure message is shown here, not in ValidarProduto, and the code
                        // is cleared for another try.
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                             ", Produto não  localizado ou Inativo.");
                        produtoTextBox.Text = "";
                    }
                    else if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable == true)
                        combinacaoGradeComboBox.Focus();
                    else if (comprimentoStackPanel.Visibility == Visibility.Visible && comprimentoPecaTextBox.Focusable)
                        quantidadeTextBox.Focus();
                    else
                    {
                        // After a successful lookup, focus goes to the first place still needing
                        // input: the unit combo when there is a choice, then the quantity box when
                        // the pause is configured, then the price box. With none of those, the
                        // item is confirmed at once.
                        if (unidadeMedidaComboBox.Items.Count > 1)
                            unidadeMedidaComboBox.Focus();
                        else if (GridDetalheOrdemServicoOficina.UtilizaPausaParaDigitarQuantidade)
                            quantidadeTextBox.Focus();
                        else if (valorUnitarioTextBox.Focusable)
                            valorUnitarioTextBox.Focus();
                        else
                            confirmarButton_OnClick(null, null);
                    }
            }
        }

        /// <summary>
        /// The quantity button only hands focus on to the quantity box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        /// <summary>
        /// Up returns to the code box. Enter or Down jumps to the confirm button when price, unit
        /// and length cannot be edited, and otherwise moves to the next control in tab order.
        /// </summary>
        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }

            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                e.Handled = true;
                if ((!valorUnitarioTextBox.Focusable) && (!unidadeMedidaComboBox.IsEnabled) && comprimentoStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                {
                    var element = e.OriginalSource as UIElement;
                    element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        /// <summary>
        /// Only refreshes the banner to match the current mode.
        /// </summary>
        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Inclusão de Item na Ordem de Serviço";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Prices a linear-metre item as base-unit list price × length, ignoring the selected unit.
        /// The total is that price × quantity, unrounded. For example, 8.00 per metre at 2.5 m
        /// gives 20.00, and 3 pieces give 60.00. An empty or unparsable length gives 0.
        /// </summary>
        private void comprimentoPecaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Calcula o valor do produto, multiplicado pelo comprimento da peça informado
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
                return;
            decimal comprimentoPecaMetroLinear = 0;
            decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPecaMetroLinear);

            // recupera o preço original
            ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produto, produto.codi_unidade_medida_unitaria ?? 0, FormaDePagamento);

            // atualiza valores unitários
            ItemAtual.valo_unitario = ItemAtual.valo_unitario * comprimentoPecaMetroLinear;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
        }

        /// <summary>
        /// Opens the grade-combination list as a modal popup that writes its choice into
        /// combinacaoGradeComboBox. With no product on the item the list is unfiltered, otherwise
        /// it is built for that product.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
            {
                Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades lstCombinacaoDeGradesFromProduto =
                    new Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades();
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.AbertaComoPopup = true;
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoGradeComboBox;
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);

                Popup popupCombinacaoGradeFromProduto = new Titanium.Controles.Popup(lstCombinacaoDeGradesFromProduto,
                                                                                     Window.GetWindow(this));

                popupCombinacaoGradeFromProduto.ShowDialog();
            }
            else
            {
                Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades lstCombinacaoDeGradesFromProduto =
                    new Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades(Contexto, produto);
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.AbertaComoPopup = true;
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoGradeComboBox;
                lstCombinacaoDeGradesFromProduto.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);

                Popup popupCombinacaoGradeFromProduto = new Titanium.Controles.Popup(lstCombinacaoDeGradesFromProduto,
                                                                                     Window.GetWindow(this));

                popupCombinacaoGradeFromProduto.ShowDialog();
            }
        }

        /// <summary>
        /// Each press flips price-check mode and starts a fresh item. The blank entity set just
        /// before LimparTela is what LimparTela copies price, total and unit from. The button
        /// caption and banner reflect the new mode.
        /// </summary>
        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {
            
            ConsultandoPrecos = !ConsultandoPrecos;

            ItemAtual = new ralritor_o_s_oficina_item();
            LimparTela();

            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
                consultarPrecoButton.Titulo = "Desliga Ver Preço";
            }
            else
            {
                labelInserirItem.Content = "Inclusão de Item na Ordem de Serviço";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Ver Preço";
            }
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Enter only moves focus to the confirm button without confirming. Up returns to the code
        /// box.
        /// </summary>
        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                confirmarButton.Focus();
            }
            else
                if (e.Key == Key.Up)
                {
                    e.Handled = true;
                    produtoTextBox.Focus();
                }

        }

        /// <summary>
        /// Leaving the product combo re-applies any running type "F" promotion. This happens in
        /// both modes and even with no product, in which case 0 is passed as the product code.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

            var dataHoraAtual = DateTime.Now;
            // Verificar se existe promocao
            if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F"
                                                         && p.data_hora_inicio <= dataHoraAtual
                                                         && p.data_hora_final >= dataHoraAtual))
            {
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataOrdemServicoOficina, ItemAtual.codi_produto ?? 0, null, null, null, ItemAtual);
            }
        }

        /// <summary>
        /// Runs on every change of the quantity text, even before the binding updates the item. It
        /// sets the total to unit price × typed quantity, without rounding or discount, and an
        /// unparsable text gives 0. The label shows that raw value in both modes.
        /// </summary>
        private void QuantidadeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal parcelasTotal = 0;
            decimal.TryParse(quantidadeTextBox.Text, out parcelasTotal);
            ItemAtual.valo_total = ItemAtual.valo_unitario * parcelasTotal;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }
    }
}
