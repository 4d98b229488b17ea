/*
 * Lets the user build one pre-sale item: find a product, set quantity, unit of measure, grade
 * combination, piece length and unit price, then confirm. There are two ways to find the product.
 * Pressing Enter in the code box runs ValidarProduto, which handles references, barcodes, scale
 * labels, grade-coded barcodes and reactivation of inactive products. Picking from the product
 * combo or its search popup runs produtoComboBox_SourceUpdated. ItemAtual is the DataContext
 * shared by every binding and handler, and each edit to quantity, unit, price or length recomputes
 * its valo_total. confirmarButton_OnClick runs the final checks and raises SelecaoSucesso, unless
 * price-lookup mode (ConsultandoPrecos) is on.
 */
using System;
using System.Linq;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;

using Ralritor;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Collections.Generic;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Titanium;
using Keys = System.Windows.Forms.Keys;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.PreVenda
{
    /// <summary>
    /// Interaction logic for SelecaoItemPreVenda.xaml
    /// </summary>
    public partial class SelecaoItemPreVenda
    {
        /// <summary>
        /// The item being edited. LimparTela replaces it and binds it as the DataContext, so every
        /// handler below reads and writes the same object the controls show.
        /// </summary>
        private ralritor_prevenda_item _itemAtual;
        private ralritor_prevenda _preVendaAtual;
        /// <summary>
        /// Passed to every price lookup and to the promotion rule, so the same product can get a
        /// different unit price under a different payment form.
        /// </summary>
        private cash_forma_pagamento FormaDePagamento;

        private ralritor_produto _produto;

        /// <summary>
        /// Only forwarded to the promotion rule; it is stored as int although the constructor
        /// receives a short.
        /// </summary>
        private int CodigoCliente;
        /// <summary>
        /// Used as the reference date for the promotion rule and for the stock query and message in
        /// confirmarButton_OnClick.
        /// </summary>
        public DateTime DataPreVenda;
        /// <summary>
        /// Price-lookup mode. It is toggled by F8 or consultarPrecoButton_Click. While true,
        /// confirmation only reselects the code box instead of raising SelecaoSucesso, and a manual
        /// price edit does not move focus to the confirm button.
        /// </summary>
        public bool ConsultandoPrecos = false;

        /// <summary>
        /// Every product, unit, promotion and inactive-product query in this window goes through
        /// this context, and ReativarProduto receives it as well.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Read once in the constructor from the company parameter. When false,
        /// confirmarButton_OnClick refuses any quantity above 999.
        /// </summary>
        private bool PermiteAcimaMilUn;
        /// <summary>
        /// Plain accessor: assigning it does not rebind the controls. Only LimparTela sets the
        /// DataContext to the new item.
        /// </summary>
        public ralritor_prevenda_item ItemAtual
        {
            get { return _itemAtual; }
            set { _itemAtual = value; }
        }

        public ralritor_prevenda PreVendaAtual
        {
            get { return _preVendaAtual; }
            set { _preVendaAtual = value; }
        }

        /// <summary>
        /// Set only by ValidarProduto, which clears it first. Choosing a product through the combo
        /// does not touch it.
        /// </summary>
        public ralritor_produto Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }


        /// <summary>
        /// Raised with null sender and arguments at the end of confirmarButton_OnClick, after all
        /// checks pass. It is invoked directly, so a handler must be attached before the user can
        /// confirm.
        /// </summary>
        public event EventHandler SelecaoSucesso;


        /// <summary>
        /// Stores the caller's values before InitializeComponent. It then sets the default price
        /// editability and the grade and length panel visibility from global settings, which later
        /// product lookups override per product. It ends with LimparTela, which creates the first
        /// item and binds it.
        /// </summary>
        public SelecaoItemPreVenda(RalritorEntidades contexto, cash_forma_pagamento formaDePagamento, short codigoCliente, DateTime dataPreVenda, ralritor_prevenda preVendaAtual)
        {
            DataPreVenda = dataPreVenda;
            FormaDePagamento = formaDePagamento; PreVendaAtual = preVendaAtual;
            CodigoCliente = codigoCliente;
            Contexto = contexto;

            InitializeComponent();
            // The unit price box starts focusable only when the pre-sale grid allows price
            // changes. Later handlers also make it focusable whenever the price is zero.
            valorUnitarioTextBox.Focusable = GridDetalhePreVenda.PermiteAlterarPrecoUnitario;
            PermiteAcimaMilUn = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_QUANTIDADE_ACIMA_DE_MIL_UNIDADES_NA_VENDA_SN) == "S";

            painelCombinacaoGrade.Visibility = (GridDetalhePreVenda.UtilizaGradeDeProdutos) ? Visibility.Visible : Visibility.Collapsed;
            comprimentoStackPanel.Visibility = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S") ? Visibility.Collapsed : Visibility.Visible;
            // ItemAtual is still null here, so LimparTela creates the first item without copying
            // anything from a previous one.
            LimparTela();
        }

        /// <summary>
        /// Centers the window horizontally on the primary screen. In the property buy/sell activity
        /// the product label reads "Imóvel" instead.
        /// </summary>
        void SelecaoItemPreVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            Left = (SystemParameters.PrimaryScreenWidth / 2) - (Width / 2);
            HorizontalAlignment = HorizontalAlignment.Center;
            if (Login.AtividadeImobiliariaCompraVenda)
                produtoServicoImovelLabel.Content = "Imóvel";
        }

        /// <summary>
        /// Builds a fresh item with quantity 1 and zeroed codes and values. It then carries over
        /// the unit price, total and unit from the previous item, if one existed. Example: after an
        /// item at 12.50 each with total 25.00, the new item shows 12.50 and 25.00 with quantity 1
        /// until a product is found.
        /// </summary>
        public void LimparTela()
        {
            var itemAnterior = ItemAtual;

            ItemAtual = new ralritor_prevenda_item
            {
                codi_produto = 0,
                info_adicionais = "",
                valo_desconto = 0, perc_desconto = 0,
                qtde_produto = 1, valo_unitario = 0, valo_total = 0, cust_unitario = 0, codi_unidade_medida = 0,
                comp_peca_metro = 0,
                codi_combinacao_grade = 0
            };

            //Repete o último
            if (itemAnterior != null)
            {
                ItemAtual.valo_unitario = itemAnterior.valo_unitario;
                ItemAtual.valo_total = itemAnterior.valo_total;
                ItemAtual.codi_unidade_medida = itemAnterior.codi_unidade_medida;
            }
            // Rebinding the DataContext is what points every control at the new item; replacing
            // ItemAtual alone would leave them showing the old one.
            DataContext = ItemAtual;

            produtoTextBox.Focus();
        }

        /// <summary>
        /// Closes the window without raising SelecaoSucesso, so the caller receives no item.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handled at window level before the focused control sees the key, and each shortcut marks
        /// it handled so the child control does not act on it too. Esc cancels, F8 toggles price
        /// lookup, F9 confirms, and Ctrl+A toggles the additional-information panel.
        /// </summary>
        void SelecaoItemPreVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8)
            {
                e.Handled = true;
                consultarPrecoButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.A && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                if (infoAdicionaisExpander.IsExpanded)
                {
                    infoAdicionaisExpander.IsExpanded = false;
                    quantidadeTextBox.Focus();
                }
                else
                {
                    infoAdicionaisExpander.IsExpanded = true;
                    // The text box is made focusable before Focus is called, otherwise the focus
                    // request would have no effect.
                    infoAdicionaisTextBox.Focusable = true;
                    infoAdicionaisTextBox.Focus();

                }

            }
        }

        /// <summary>
        /// Opens a search popup: the property list in the property activity, otherwise the product
        /// list. The chosen item comes back through produtoComboBox (ComboBoxRetornoPesquisa), not
        /// as a return value. The popup's view button is hidden for users without the company-level
        /// ProdutoTL permission.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            if (Login.AtividadeImobiliariaCompraVenda)
            {
                var lista = new Ralritor.Cadastro.Imovel.ListaImovel(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Empresa) } };
                // TipoProdutoMercadoria is a static field of ListaProduto, so setting it to "*"
                // affects any later use of that list, and it is set in both branches.
                Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
                var popUpConsultarProdutos = new Titanium.Controles.Popup(lista, GetWindow(this));
                popUpConsultarProdutos.ShowDialog();
            }
            else
            {
                var lista = new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "") { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Empresa) } };
                ListaProduto.TipoProdutoMercadoria = "*";
                var popUpConsultarProdutos = new Titanium.Controles.Popup(lista, GetWindow(this));
                popUpConsultarProdutos.ShowDialog();
            }
        }


        /// <summary>
        /// Runs only because the quantity binding built in produtoComboBox_SourceUpdated and
        /// ValidarProduto has NotifyOnSourceUpdated set.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // The quantity is rounded to match the format chosen for the product: whole numbers
            // for non-fractional units, and three decimals otherwise. Both format strings are the
            // ones set in produtoComboBox_SourceUpdated; the whole-number format set in
            // ValidarProduto ("n0") is rounded too, while its "n3" format skips this rounding.
            if ((quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" || quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:n0}") && ItemAtual.qtde_produto != decimal.Round((decimal)ItemAtual.qtde_produto))
                ItemAtual.qtde_produto = decimal.Round((decimal)ItemAtual.qtde_produto);

            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" && ItemAtual.qtde_produto != decimal.Round((decimal)ItemAtual.qtde_produto, 3))
                ItemAtual.qtde_produto = decimal.Round((decimal)ItemAtual.qtde_produto, 3);

            // Total is unit price times quantity rounded to cents, for example 3 × 4.999 = 14.997,
            // which becomes 15.00.
            ItemAtual.valo_total = Math.Round((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto), 2);
            // When the length panel is shown and the length is empty, unparseable or zero, "1" is
            // put in it, so the length check in confirmarButton_OnClick does not block the item.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimentoPeca = 0;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
                if (comprimentoPeca == 0) comprimentoPecaTextBox.Text = "1";
            }
            DateTime dataHoraAtual = DateTime.Now;
            // The query does not filter by product. It only checks whether any promotion of type
            // "F" is active right now, and if so passes the item and its product code (0 when
            // none) to AplicaRegraPrecoPromocao.
            var promocaoDeProduto =
                Contexto.ralritor_promocao_produto.Any(
                    p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);

            //Significa que a promoção é válido, pra pegar aquela que ele digitou apenas
            if (promocaoDeProduto)
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataPreVenda, ItemAtual.codi_produto ?? 0,
                    null, null, ItemAtual);
        }

        /// <summary>
        /// Runs when a product is chosen in the combo, either directly or through the search popup.
        /// It fills the code box, grade panel, unit list, price, quantity format and length panel,
        /// much like ValidarProduto. It does not set Produto, search inactive products or read
        /// scale labels.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // No product code means nothing was chosen, so the handler returns without touching
            // the item.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto)) return;

            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null) return;

            // A name already showing in the combo is kept; the product name is written only into
            // an empty combo text.
            if (string.IsNullOrEmpty(produtoComboBox.Text)) produtoComboBox.Text = produtoAtual.nome_produto;
            produtoTextBox.Text = produtoAtual.codi_barras.ToString();


            // The grade panel appears only when grades are enabled globally and the product has at
            // least one of the color, lot, size or expiry grade flags.
            if (GridDetalhePreVenda.UtilizaGradeDeProdutos && (produtoAtual.stat_grade_cor.EhVerdadeiro() || produtoAtual.stat_grade_lote.EhVerdadeiro() || produtoAtual.stat_grade_tamanho.EhVerdadeiro() || produtoAtual.stat_grade_vencimento.EhVerdadeiro()))
            {
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produtoAtual.codi_produto), combinacaoGradeComboBox);
                painelCombinacaoGrade.Visibility = Visibility.Visible;
                // If loading the product's combinations yields nothing, the combo falls back to
                // every combination with a code above 0.
                if (combinacaoGradeComboBox.Items.Count == 0)
                    combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                else
                {
                    var val = combinacaoGradeComboBox.SelectedValue;
                    combinacaoGradeComboBox.SelectedValue = val;
                }
            }
            else
            {
                painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                // Products without grades are stored with grade 0, so a grade left from a previous
                // product is not kept.
                ItemAtual.codi_combinacao_grade = 0;
            }

            // The unit combo stays disabled unless a packaging unit is added below, so a product
            // with only its unitary unit cannot change unit.
            unidadeMedidaComboBox.IsEnabled = false;
            {
                var comboBoxItems = new List<ItemCaixaCombinacao>();
                // Without a unitary unit, only an alert is shown. The item's unit, price, quantity
                // and total are left as they were, and the unit combo keeps its previous list.
                if (GerenciadorObjetos.EstaNuloOuZero(produtoAtual.codi_unidade_medida_unitaria))
                {
                    MensagemAlerta.Exibe("Produto " + produtoAtual.codi_barras + "-" + produtoAtual.nome_produto + " sem UNIDADE DE MEDIDA", CorFundo.Azul, 0);
                }
                else
                {
                    comboBoxItems.Add(new ItemCaixaCombinacao(null, (short)produtoAtual.codi_unidade_medida_unitaria, produtoAtual.geral_unidade_medida_unitaria.unid_medida + "-" +
                                                                  produtoAtual.geral_unidade_medida_unitaria.
                                                                      desc_unidade_medida));
                    // The packaging unit is offered only when the product has one and the grid
                    // allows selling by package. Its label adds the units per package, for example
                    // "CX-Caixa  Com 12".
                    if (produtoAtual.geral_unidade_medida_embalagem != null)
                        if(GridDetalhePreVenda.UtilizaVendaPorEmbalagem)
                        {
                            comboBoxItems.Add(new ItemCaixaCombinacao(null, (short)produtoAtual.codi_unidade_medida_embalagem, produtoAtual.geral_unidade_medida_embalagem.unid_medida + "-" +
                                                                      produtoAtual.geral_unidade_medida_embalagem.
                                                                          desc_unidade_medida + "  Com " + produtoAtual.qtde_unidade_embalagem));
                            unidadeMedidaComboBox.IsEnabled = true;
                        }

                    unidadeMedidaComboBox.ItemsSource = comboBoxItems;
                    unidadeMedidaComboBox.SelectedIndex = 0;
                    // The item starts on the unitary unit, with its price taken for the current
                    // payment form. Choosing the packaging unit later reprices it in
                    // UnidadeMedidaComboBox_OnSelectionChanged.
                    ItemAtual.codi_unidade_medida = produtoAtual.codi_unidade_medida_unitaria;
                    ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produtoAtual, ItemAtual.codi_unidade_medida, FormaDePagamento);
                    // A null quantity makes the <= 0 comparison false, hence the separate null
                    // test. Both cases reset the quantity to 1.
                    if (ItemAtual.qtde_produto <= 0 || ItemAtual.qtde_produto == null)
                        ItemAtual.qtde_produto = 1;

                    //Validação se o produto tem Peso/Metro
                    if (ItemAtual.comp_peca_metro > 0)
                        ItemAtual.valo_unitario = ItemAtual.valo_unitario * ItemAtual.comp_peca_metro;

                    // The price box becomes editable when the price is zero, so the user can type
                    // one, or when the grid allows price changes. A zero price also flags the item
                    // as manually priced.
                    valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 ||
                                                     GridDetalhePreVenda.PermiteAlterarPrecoUnitario;
                    if (ItemAtual.valo_unitario == 0)
                        ItemAtual.stat_preco_manual = true;

                    ItemAtual.valo_total =
                        Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2);

                    // The binding is rebuilt for each product so its display format matches the
                    // product. Whole-number products use "{0:###,###,##0}" and fractional ones use
                    // three decimals, and QuantidadeTextBox_OnSourceUpdated reads that format back
                    // to decide the rounding.
                    Binding quantidadeBinding = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
                    if (!produtoAtual.stat_unidade_fracionavel.EhVerdadeiro())
                        quantidadeBinding.StringFormat = "{0:###,###,##0}";
                    else
                        quantidadeBinding.StringFormat = "{0:###,###,##0.000}";

                    quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, quantidadeBinding);

                    // This per-product flag overrides the visibility set in the constructor from
                    // the company parameter.
                    if (produtoAtual.stat_venda_por_metro_linear.EhVerdadeiro())
                        comprimentoStackPanel.Visibility = Visibility.Visible;
                    else
                        comprimentoStackPanel.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Also fires when the other methods set ItemsSource or SelectedIndex, not only when the
        /// user picks a unit. A null value, such as the one set by produtoTextBox_GotFocus, is
        /// ignored.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.SelectedValue == null)
                return;

            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null)
                return;

            // The chosen entry's chaveNumerica becomes the item's unit code.
            ItemAtual.codi_unidade_medida = ((ItemCaixaCombinacao)unidadeMedidaComboBox.SelectedItem).chaveNumerica;

            var geralUnidade =
                Contexto.geral_unidade_medida.FirstOrDefault(
                    p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida);

            // If the unit record cannot be found, the price falls back to prec_unitario1.
            // Otherwise it is the product's price for that unit and payment form.
            if (geralUnidade == null)
                ItemAtual.valo_unitario = produtoAtual.prec_unitario1;
            else
                ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produtoAtual,
                    (short)ItemAtual.codi_unidade_medida,
                    FormaDePagamento);

            if (ItemAtual.qtde_produto <= 0 || ItemAtual.qtde_produto == null)
                ItemAtual.qtde_produto = 1;

            //Validação se o produto tem Peso/Metro
            if (ItemAtual.comp_peca_metro > 0)
                ItemAtual.valo_unitario = ItemAtual.valo_unitario * ItemAtual.comp_peca_metro;

            // Here the discount is subtracted after rounding, for example 2 × 10.00 = 20.00, minus
            // 1.50, gives 18.50.
            ItemAtual.valo_total =
                Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2) - ItemAtual.valo_desconto;
        }

        /// <summary>
        /// A zero-width unit combo passes focus on. Arriving from quantity sends it back to the
        /// product combo, and arriving from anywhere else sends it to quantity. Independently, if
        /// no product is selected, focus goes to the code box, and that later call wins.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.Width == 0) //Caso receba o foco não aberto no ComboBox
                if (e.OldFocus == quantidadeTextBox)
                    produtoComboBox.Focus();
                else
                    quantidadeTextBox.Focus();

            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Leaving the unit combo toward consultarPrecoButton confirms the item instead of just
        /// moving focus.
        /// </summary>
        private void unidadeMedidaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == consultarPrecoButton)
                confirmarButton_OnClick(null, null);
        }

        /// <summary>
        /// A typed price recalculates the total without the discount. Outside price-lookup mode,
        /// focus then moves to the confirm button.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_total = Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2);
            if (!ConsultandoPrecos)
                confirmarButton.Focus();
        }

        /// <summary>
        /// With no product selected, entering the price box puts "*" in the code box.
        /// confirmarButton_OnClick and quantidadeTextBox_LostKeyboardFocus treat "*" as "no product
        /// yet".
        /// </summary>
        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Text = "*";
        }
        /// <summary>
        /// Clearing both combos on entering the code box starts a fresh lookup. The header label
        /// shows which mode is active.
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

                labelInserirItem.Content = "Inclusão de Item na Pré-Venda";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Returns true after a product is found or reactivated and fully loaded into ItemAtual and
        /// the controls. It returns false when nothing matches, an "R" reference is not found,
        /// several inactive products share the reference, or the product has no unit of measure.
        /// Lookup order is: reference (for an "R" prefix, when reference search is enabled, or when
        /// the text is not a number), then barcode with scale-label and grade-barcode decoding,
        /// then the inactive table.
        /// </summary>
        private bool ValidarProduto()
        {
            // Cleared first so a product from an earlier lookup cannot satisfy the null checks
            // below.
            Produto = null;
            if (string.IsNullOrEmpty(produtoTextBox.Text)) return false;
            // The raw typed text is kept because produtoTextBox.Text is rewritten below, while the
            // scale-label digits and the "300" test are read from the original text.
            var referenciaDigitada = produtoTextBox.Text;
            long codigoBarrasBusca;
            // Non-numeric text, such as "R123" or "ABC", leaves codigoBarrasBusca at 0, and that
            // alone forces the reference search.
            long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
            string referenciaBuscar = "";
            if (produtoTextBox.Text.StartsWith("R") || GridDetalhePreVenda.UtilizaBuscaPorReferencia || codigoBarrasBusca == 0)
            {
                // Substring(1) drops only the leading "R", so the rest of the reference is kept
                // whole.
                referenciaBuscar = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();

                // Takes the first product with that manufacturer reference, limited to the logged
                // company when products are separated by company.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                if (Produto != null)
                {
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    // A second query counts the matches only to warn about duplicates; the first
                    // match is still used.
                    var contagemProduto = Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                    if (contagemProduto > 1)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + contagemProduto + " produtos com a Referência " + referenciaBuscar + ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).", CorFundo.Laranja, 0);
                }
                else if (produtoTextBox.Text.StartsWith("R"))
                {
                    return false;
                }
            }
            bool etiquetaBalanca = false;
            // The grade defaults to the one already on the item. A "300" barcode may replace it
            // below.
            int auxiliarGrade = ItemAtual.codi_combinacao_grade ?? 0;

            if (Produto == null)
            {
                //Caso o parâmetro esteja certo e for uma etiqueta da Balança , seta o codigoBarrasBusca com o que está na barra do codigo de barras do produto
                produtoTextBox.Text = codigoBarrasBusca == 0 ? "" : codigoBarrasBusca.ToString();
                if (produtoTextBox.Text.Length > 13)
                    produtoTextBox.Text = codigoBarrasBusca.ToString().Substring(0, 13);

                long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);

                // A scale label needs the scale-label setting on, exactly 13 digits and a leading
                // "2".
                if (GridDetalheVenda.UtilizaEtiquetaBalanca && !string.IsNullOrEmpty(produtoTextBox.Text))
                    etiquetaBalanca = produtoTextBox.Text.Length == 13 && (produtoTextBox.Text.Substring(0, 1) == "2");

                if (etiquetaBalanca)
                {
                    // The product code is taken from the label right after its first digit, with a
                    // length set by a parameter that defaults to 6 when missing or unparseable.
                    // For example, "2001234012505" gives "001234", which parses to 1234.
                    string qdeDigitosProdutoEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                    int qdeDigitosProdutoInt;
                    int.TryParse(qdeDigitosProdutoEtiquetaBalanca, out qdeDigitosProdutoInt);
                    if (qdeDigitosProdutoInt == 0)
                        qdeDigitosProdutoInt = 6;
                    long.TryParse(produtoTextBox.Text.Substring(1, qdeDigitosProdutoInt), out codigoBarrasBusca);
                    produtoTextBox.Text = codigoBarrasBusca == 0 ? "" : codigoBarrasBusca.ToString();
                }
                auxiliarGrade = ItemAtual.codi_combinacao_grade ?? 0;

                // The slices can be parsed safely because at this point the text was rebuilt from
                // a parsed number, so it holds only digits. For example, "3000005123456" gives
                // grade 5 and code "123456".
                if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300")// Código de barras com a combinação de grade codificada
                {
                    auxiliarGrade = Int16.Parse(produtoTextBox.Text.Substring(3, 4)); // lendo a combinação de grade informada no codigo de barras
                    produtoTextBox.Text = produtoTextBox.Text.Substring(7, 6);// reescrevendo o codigo de barras sem a combinação de grade
                    long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
                }
                // In the property activity, only properties whose status is not "V" can match, and
                // there is no company filter. Otherwise the barcode match is limited to the logged
                // company when products are separated by company.
                if (Titanium.Login.AtividadeImobiliariaCompraVenda)
                    Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && p.stat_atual_imovel != "V");
                else
                    Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            }
            // If no active product matches, the inactive table is searched with the same key. A
            // single match is reactivated and then loaded again from ralritor_produto. Several
            // inactive matches by reference are refused, so the user can pick the right one to
            // reactivate.
            if (Produto == null)
            {
                // The inactive search uses the reference whenever a reference search was
                // attempted, even for numeric text when reference search is enabled; otherwise it
                // uses the barcode.
                var produtoInativoExistente = !string.IsNullOrEmpty(referenciaBuscar)
                    ? Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    : Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                if (produtoInativoExistente == null)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(referenciaBuscar))
                {
                    var contagemProdutoInativo = Contexto.ralritor_produto_inativo.Count(p => p.nume_referencia_fabricante == referenciaBuscar && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                    if (contagemProdutoInativo > 1)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + contagemProdutoInativo + " produtos INATIVOS com a Referência " + referenciaBuscar + "\nReative o poduto correto no Cadastro de Produtos Inativos.", CorFundo.Laranja, 0);
                        return false;
                    }
                }
                GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                // This reloads the product after ReativarProduto, which is expected to make it
                // visible in ralritor_produto; if it does not, Produto is null here and the next line
                // throws.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
            }
            // The item takes the product, its unitary unit and that unit's price. A null unit is
            // passed as 0.
            ItemAtual.codi_produto = Produto.codi_produto;
            ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;
            ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, ItemAtual.codi_unidade_medida ?? 0, FormaDePagamento);
            //Validação se o produto tem Peso/Metro
            if (ItemAtual.comp_peca_metro > 0)
                ItemAtual.valo_unitario = ItemAtual.valo_unitario * ItemAtual.comp_peca_metro;
            ItemAtual.valo_total =
                Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2);
            // As in produtoComboBox_SourceUpdated, the unit combo is enabled only if a packaging
            // unit gets added.
            unidadeMedidaComboBox.IsEnabled = false;
            {
                var comboBoxItems = new List<ItemCaixaCombinacao>();
                // Returning false here leaves the product code and price already written to the
                // item. The Enter handler then shows "not found" and clears the code box.
                if (Produto.geral_unidade_medida_unitaria == null)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O Produto " + Produto.codi_barras + "-" + Produto.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Vermelha, 0); return false;
                }
                else
                    comboBoxItems.Add(new ItemCaixaCombinacao(null, (short)Produto.codi_unidade_medida_unitaria, Produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                                                              Produto.geral_unidade_medida_unitaria.desc_unidade_medida));

                // With a zero price the label digits are not used. The value branch below divides
                // by the unit price, so this also keeps it from dividing by zero.
                if (ItemAtual.valo_unitario == 0) etiquetaBalanca = false;
                if (etiquetaBalanca)
                {
                    decimal codigoBarrasNumerico = 0;

                    // Five digits after position 7 of the raw label are read as thousandths, for
                    // example "01250" becomes a quantity of 1.250.
                    string numerosDepoisCodigoProduto = referenciaDigitada.Substring(7, 5);
                    Decimal.TryParse(numerosDepoisCodigoProduto, out codigoBarrasNumerico);
                    ItemAtual.qtde_produto = Math.Round(codigoBarrasNumerico / 1000, 3);
                    //Recalculando o Total
                    ItemAtual.valo_total =
                        Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2);

                    // With the value parameter on, the same digits are cents instead. For example
                    // 1250 gives a total of 12.50, and the quantity becomes 12.50 / 5.00 = 2.500
                    // at a unit price of 5.00.
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")
                    {
                        {
                            string numerosDepoisCodigoProdutoAux = referenciaDigitada.Substring(7, 5);
                            decimal codigoBarrasNumericoAux = 0;
                            Decimal.TryParse(numerosDepoisCodigoProdutoAux, out codigoBarrasNumericoAux);
                            ItemAtual.qtde_produto = Math.Round(codigoBarrasNumericoAux / 100 / (decimal)ItemAtual.valo_unitario, 3);
                            ItemAtual.valo_total = Math.Round(codigoBarrasNumericoAux / 100, 2);
                        }
                    }
                }
                //Caso exista Embalagem
                else if (Produto.geral_unidade_medida_embalagem != null)
                {
                    if (GridDetalhePreVenda.UtilizaVendaPorEmbalagem)
                    {
                        comboBoxItems.Add(new ItemCaixaCombinacao(null, (short)Produto.codi_unidade_medida_embalagem, Produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                                                                  Produto.geral_unidade_medida_embalagem.
                                                                      desc_unidade_medida + "  Com " + Produto.qtde_unidade_embalagem));
                        unidadeMedidaComboBox.IsEnabled = true;
                    }
                }

                unidadeMedidaComboBox.ItemsSource = comboBoxItems;
                unidadeMedidaComboBox.SelectedIndex = 0;
                if (ItemAtual.qtde_produto <= 0 || ItemAtual.qtde_produto == null)
                    ItemAtual.qtde_produto = 1;

                // The promotion check is the same as in the quantity and combo handlers, here
                // using the product just found.
                var dataHoraAtual = DateTime.Now;
                var promocaoDeProduto =
                   Contexto.ralritor_promocao_produto.Any(
                       p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);

                //Significa que a promoção é válido, pra pegar aquela que ele digitou apenas
                if (promocaoDeProduto)
                    GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataPreVenda, Produto.codi_produto,
                        null, null, ItemAtual);

                valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 || GridDetalheVenda.PermiteAlterarPrecoUnitario;
                if (ItemAtual.valo_unitario == 0) ItemAtual.stat_preco_manual = true;

                // Scale-label items always use three decimals, since a weight is usually
                // fractional. Only the "n0" format gets whole-number rounding in
                // QuantidadeTextBox_OnSourceUpdated.
                var quantidadeBinding = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
                if (!etiquetaBalanca && !Produto.stat_unidade_fracionavel.EhVerdadeiro())
                    quantidadeBinding.StringFormat = "{0:n0}";
                else
                    quantidadeBinding.StringFormat = "{0:n3}";
                quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, quantidadeBinding);

                // Showing the name in the combo keeps the combo consistent with the product found
                // by code.
                produtoComboBox.Text = Produto.nome_produto;
                ItemAtual.codi_produto = Produto.codi_produto;
                // The grade taken from a "300" barcode, or else the grade already on the item, is
                // written to the item. Products without grades get grade 0.
                if (GridDetalhePreVenda.UtilizaGradeDeProdutos)
                {
                    if (Produto.stat_grade_cor.EhVerdadeiro() || Produto.stat_grade_lote.EhVerdadeiro() || Produto.stat_grade_tamanho.EhVerdadeiro() || Produto.stat_grade_vencimento.EhVerdadeiro())
                    {
                        SelecaoItemVendaPdv.CarregarGradesCombinacoes(SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, Produto.codi_produto), combinacaoGradeComboBox);
                        painelCombinacaoGrade.Visibility = Visibility.Visible;

                        if (combinacaoGradeComboBox.Items.Count == 0)
                            combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                        else
                        {
                            combinacaoGradeComboBox.SelectedValue = (short)auxiliarGrade;
                            // The grade combo becomes unfocusable when the grade came from a "300"
                            // barcode. produtoTextBox_PreviewKeyDown then skips it instead of
                            // asking for a grade already decoded.
                            combinacaoGradeComboBox.Focusable = (codigoBarrasBusca.ToString().Length < 4 || !referenciaDigitada.Substring(0, 3).Contains("300"));
                        }
                        ItemAtual.codi_combinacao_grade = (short)auxiliarGrade;
                    }
                    else
                    {
                        ItemAtual.codi_combinacao_grade = 0;
                        painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                    }
                }
                // Linear-meter products lock the unit combo and show the length panel. Other
                // products hide that panel.
                if (Produto.stat_venda_por_metro_linear.EhVerdadeiro())
                {
                    unidadeMedidaComboBox.IsEnabled = false;
                    comprimentoStackPanel.Visibility = Visibility.Visible;
                }
                else
                {
                    comprimentoStackPanel.Visibility = Visibility.Collapsed;
                }
            }
            return true;
        }

        /// <summary>
        /// Refreshes price editability, since the quantity step may come after a zero price was
        /// loaded. With no product ("" or "*"), focus returns to the code box. When focus is
        /// heading to the confirm button, a simulated Enter key press is sent.
        /// </summary>
        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 ||
                                             GridDetalhePreVenda.PermiteAlterarPrecoUnitario;
            if (ItemAtual.valo_unitario == 0) ItemAtual.stat_preco_manual = true;
            if (string.IsNullOrEmpty(produtoTextBox.Text) || produtoTextBox.Text == "*")
                produtoTextBox.Focus();
            else if (e.NewFocus == confirmarButton)
                KeyboardSimulator.KeyPress(Keys.Enter);
        }

        /// <summary>
        /// The product list is loaded only on the first focus, and only when the code box is empty.
        /// In the property activity it lists type "P" items not in status "V"; otherwise the types
        /// are matched against "PSI". The header label reflects the current mode.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if (Login.AtividadeImobiliariaCompraVenda)
                    produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto == "P" && p.stat_atual_imovel != "V", "", true, false).ListaItens;
                else
                    produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto), "", false, false).ListaItens;
            }

            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {

                labelInserirItem.Content = "Inclusão de Item na Pré-Venda";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Runs its checks in order. Each failure shows a message where needed, moves focus to the
        /// field to fix and returns without raising SelecaoSucesso. An empty code box closes the
        /// window, "*" moves to quantity, and in price-lookup mode it only reselects the code box.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                cancelarButton_OnClick(null, null); return;
            }
            if (produtoTextBox.Text == "*") { quantidadeTextBox.Focus(); return; }
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto)) return;
            if (ConsultandoPrecos)
            {
                produtoTextBox.SelectAll();
                produtoTextBox.Focus();
                return;
            }
            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto RECUSADO.", CorFundo.Vermelha, 0);
                produtoTextBox.Focus();
                return;
            }

            decimal quantidade = 0;
            // The quantity is read again from the text box rather than the bound value.
            // Unparseable text gives 0, which the next check refuses.
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.qtde_produto = quantidade;

            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelha, 0);
                quantidadeTextBox.Focus();
                return;
            }
            // The limit is strictly above 999, so 999 passes but 999.5 and 1000 are refused unless
            // the parameter allows more.
            if (ItemAtual.qtde_produto > 999 && !PermiteAcimaMilUn)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MENOR que 1.000.", CorFundo.Vermelha, 0);
                quantidadeTextBox.Focus();
                return;
            }
            // A zero or negative total is forced to 0 and needs an explicit Yes from the user.
            if (ItemAtual.valo_total <= 0)
            {
                ItemAtual.valo_total = 0;

                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma o Valor TOTAL do Item = 0,00 ? ", CorFundo.Laranja, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                {
                    if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                        produtoTextBox.Focus();
                    return;
                }
            }
            // A price below 10000 passes silently. From 10000 up to just under 100000 it needs a
            // Yes. At 100000 or more it is refused without asking, and the maximum-value message
            // appears only above 100000.
            bool resultado = ItemAtual.valo_unitario < 10000 || (ItemAtual.valo_unitario < 100000 && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", atenção! Você confirma o Valor Unitário de R$ " + string.Format("{0:n2}", ItemAtual.valo_unitario) + " ?", CorFundo.Laranja, BotoesVisiveis.SimNao) == BotaoSelecao.Sim);
            if (resultado == false)
            {
                if (ItemAtual.valo_unitario > 100000) MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Valor Unitário MÁXIMO permitido R$ 100.000,00", CorFundo.Azul, 0);
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();
                return;
            }
            // Below the current cost an alert is always shown. The flag, named as it stands, is
            // true when the parameter is not "S", and then it blocks. With "S" the sale continues
            // after the alert.
            if (ItemAtual.valo_unitario < produtoAtual.prec_custo_atual_unitario)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor Unitário está ABAIXO do Preço de Custo Atual (R$ " + String.Format("{0:n2}", produtoAtual.prec_custo_atual_unitario) + ")", CorFundo.Azul, 0);
                bool permiteVendaPrecoAbaixoCusto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_VENDA_COM_PRECO_ABAIXO_DO_CUSTO_DA_ULTIMA_COMPRA_SN) != "S";
                if (permiteVendaPrecoAbaixoCusto)
                {
                    if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                        produtoTextBox.Focus();
                    return;
                }
            }
            // When the length panel is shown, the typed length must parse to a positive number.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimentoPeca = 0;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
                if (comprimentoPeca <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Comprimento da Peça não informado corretamente.", CorFundo.Vermelha, 0);
                    comprimentoPecaTextBox.Focus();
                    return;
                }
            }

            // First is used because the product was already found a few steps above.
            var produtoSelecionado = Contexto.ralritor_produto.First(p => p.codi_produto == ItemAtual.codi_produto);

            var codigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            var geralUnidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedida);

            var descricaoUnidadeMedida = geralUnidadeMedida == null ? "" : geralUnidadeMedida.unid_medida;

            // Stock is compared in unitary units. For example, 3 packages of 12 become 36 units.
            var qtdeItemInformada = ItemAtual.qtde_produto;
            //caso esteja sendo selecinado a embalagem, multiplica a quantidade digitada pela quantidade que a embalagem tem

            if (ItemAtual.codi_unidade_medida == produtoSelecionado.codi_unidade_medida_embalagem)
                qtdeItemInformada = ItemAtual.qtde_produto * produtoSelecionado.qtde_unidade_embalagem;

            //Controle de Estoque
            if (produtoSelecionado.tipo_produto != "S" && GridDetalhePreVenda.UtilizaControleDeEstoque &&
                GridDetalhePreVenda.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                // Service products (type "S") are skipped. Otherwise stock is taken for the
                // product, grade, pre-sale date and logged company, but only when stock control
                // and the shortage warning are both on.
                var estoqueDisponivel = Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.ObterEstoqueBalcao((int)ItemAtual.codi_produto, ItemAtual.codi_combinacao_grade ?? 0, DataPreVenda, Login.EmpresaRegistrada.codi_empresa);

                // Users with the sell-without-stock permission may confirm past the shortage.
                // Everyone else is blocked with the stock figure shown.
                if (qtdeItemInformada > estoqueDisponivel)
                {
                    //Deixa a mensagem pré-montada para verificar se tem ou não as permissões
                    string retornoMsg = "Opa ! O ESTOQUE em " + DataPreVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueDisponivel) + " " + descricaoUnidadeMedida + " \n";
                    retornoMsg += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                    //Caso tenho a permissão podera continuar com a venda. senão mostra a mensagem padrão de bloqueio
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                    {
                        if (MensagemAlerta.Pergunta(retornoMsg, CorFundo.Laranja, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " + DataPreVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueDisponivel) + " " + descricaoUnidadeMedida, CorFundo.Azul, 0);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }

            // Cost and charges are copied only at confirmation. Charges add the ICMS, federal tax,
            // ISSQN and commission percentages, for example 18 + 4 + 0 + 2 = 24.
            ItemAtual.cust_unitario = produtoSelecionado.prec_custo_atual_unitario;
            ItemAtual.perc_encargos_sobre_venda = produtoSelecionado.perc_icms_venda + produtoSelecionado.perc_imposto_federal
                + produtoSelecionado.perc_issqn + produtoSelecionado.perc_comissao_venda;

            // The window is not closed here; only the event is raised.
            SelecaoSucesso(null, null);
        }

        /// <summary>
        /// "*" (numpad multiply or Shift+8) works as a quantity prefix. With a number already
        /// typed, such as "3", that number moves to the quantity box and the code box clears, ready
        /// for the code. With nothing typed, "*" is placed and focus goes to quantity.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply || (e.Key == Key.D8 && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
            {
                e.Handled = true;
                if (!string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    quantidadeTextBox.Text = produtoTextBox.Text;
                    produtoTextBox.Text = "";
                    return;
                }
                produtoTextBox.Text = "*";
                quantidadeTextBox.Focus();
            }
            // Enter on an empty box goes to the product combo, warning first if the list still has
            // to load. Otherwise ValidarProduto runs, and focus moves on in this order: grade,
            // quantity for length items, unit choice when there is more than one unit, quantity
            // when the pause parameter is on, editable price, or direct confirmation.
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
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
                else if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Produto não localizado ou Inativo.", CorFundo.Azul, 0);
                    produtoTextBox.Text = "";
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable)
                    combinacaoGradeComboBox.Focus();
                else if (comprimentoStackPanel.Visibility == Visibility.Visible && comprimentoPecaTextBox.Focusable)
                    quantidadeTextBox.Focus();
                else
                {
                    if (unidadeMedidaComboBox.Items.Count > 1)
                        unidadeMedidaComboBox.Focus();
                    else if (GridDetalhePreVenda.UtilizaPausaParaDigitarQuantidade)
                        quantidadeTextBox.Focus();
                    else if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else confirmarButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// A quantity button forwards its focus to the quantity text box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        /// <summary>
        /// Up returns to the code box. Enter or Down confirms the quantity. If there is nothing
        /// left to edit (price locked, unit disabled, no length panel) focus goes to the confirm
        /// button; otherwise a Tab is simulated to reach the next field.
        /// </summary>
        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }
            if (e.Key == Key.Enter || e.Key == Key.Down)
            {
                e.Handled = true;
                if (!valorUnitarioTextBox.Focusable && !unidadeMedidaComboBox.IsEnabled && comprimentoStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

        /// <summary>
        /// The header label is refreshed so it shows the current mode while quantity is edited.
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
                labelInserirItem.Content = "Inclusão de Item na Pré-Venda";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }
        /// <summary>
        /// The item must already hold an existing product code. The price is rebuilt from the
        /// unitary price every time rather than from the current price, so repeated edits of the
        /// length never multiply together. For example, 8.00 × 2.5 = 20.00 and 3 pieces give 60.00,
        /// while an unparseable length gives a price of 0.
        /// </summary>
        private void comprimentoPecaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var produtoSelecionado = Contexto.ralritor_produto.First(p => p.codi_produto == ItemAtual.codi_produto);
            decimal comprimentoPeca = 0;
            decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
            ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produtoSelecionado, produtoSelecionado.codi_unidade_medida_unitaria ?? 0, FormaDePagamento);
            ItemAtual.valo_unitario = ItemAtual.valo_unitario * comprimentoPeca;

            ItemAtual.valo_total =
                        Math.Round(((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto)), 2);
        }

        /// <summary>
        /// The grade popup is limited to the current product's combinations when a product is
        /// loaded, and shows all combinations otherwise. The choice comes back through
        /// combinacaoGradeComboBox.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);

            ListaCombinacaoDeGrades lista;
            if (produtoAtual == null)
            {
                lista = new ListaCombinacaoDeGrades { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) } };
                new Titanium.Controles.Popup(lista, GetWindow(this)).ShowDialog();
            }
            else
            {
                lista = new ListaCombinacaoDeGrades(Contexto, produtoAtual) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) } };
                new Titanium.Controles.Popup(lista, GetWindow(this)).ShowDialog();
            }
        }

        /// <summary>
        /// Each press flips the mode and starts a new item. ItemAtual is replaced before
        /// LimparTela, so the carried-over price, total and unit come from that blank item, not
        /// from the item edited before.
        /// </summary>
        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {

            ConsultandoPrecos = !ConsultandoPrecos;
            ItemAtual = new ralritor_prevenda_item();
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

                labelInserirItem.Content = "Inclusão de Item na Pré-Venda";
                labelInserirItem.Foreground = Brushes.Red;
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Ver Preço";
            }
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Enter in the price box moves focus to the confirm button instead of confirming at once.
        /// </summary>
        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                confirmarButton.Focus();
            }
        }

        /// <summary>
        /// Leaving the product combo applies the promotion rule whenever any type "F" promotion is
        /// active. If focus is moving to a ToggleButton, a Tab is simulated to move past it.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var dataHoraAtual = DateTime.Now;
            // se houver promoção válida, chamo a regra de preço promocional.
            var promocaoDeProduto =
                Contexto.ralritor_promocao_produto.Any(
                    p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);

            if (promocaoDeProduto)
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataPreVenda, ItemAtual.codi_produto ?? 0,
                    null, null, ItemAtual);

            if (e.NewFocus is ToggleButton)
                KeyboardSimulator.KeyPress(Keys.Tab);
        }

        /// <summary>
        /// Gives a live total from the raw text as it is typed, without rounding or discount, and
        /// shows it in the label. For example, "3" at 4.99 shows 14.97, and unparseable text shows
        /// 0.
        /// </summary>
        private void QuantidadeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal quantidade = 0;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.valo_total = ItemAtual.valo_unitario * quantidade;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }
    }
}
