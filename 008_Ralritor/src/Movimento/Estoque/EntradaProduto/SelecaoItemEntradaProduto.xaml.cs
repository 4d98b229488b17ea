/*
 * Builds one ralritor_entrada_produto_item at a time for a stock entry. The user identifies a
 * product by barcode, by manufacturer reference or from a pick list, then gives quantity, unit
 * price, unit of measure, grade combination and expiry date, and confirms. ValidarProduto is the
 * hub: it resolves the typed text to a ralritor_produto (passing an inactive match to
 * GerenciadorProdutoInativo first), stores it in Produto, fills ItemAtual and, when
 * GridDetalheEntradaProduto.AtualizaPrecoCustoEVenda is false, fills the cost and sale price
 * panel. The LostFocus handlers of that panel form a chain from purchase price to cost, markups,
 * sale prices and margins, writing straight into the Produto entity held by Contexto. Confirming
 * validates ItemAtual and raises SelecaoSucesso, then replaces ItemAtual with a fresh object and
 * rebinds DataContext to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.EntradaProduto
{
    /// <summary>
    /// Lógica interna para SelecaoItemEntradaProduto.xaml
    /// </summary>
    public partial class SelecaoItemEntradaProduto
    {
        /// <summary>
        /// Shared by every query here and handed to the product and grade list popups. Produto is
        /// an entity of this context, so edits made in the price panel stay on it until
        /// cancelarButton_OnClick refreshes it from the store.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Only its data_entrada is read, as the lower bound for an item's expiry date in
        /// confirmarButton_OnClick.
        /// </summary>
        public ralritor_entrada_produto EntradaAtual;

        /// <summary>
        /// Raised with null arguments once confirmarButton_OnClick has accepted ItemAtual. It is
        /// invoked without a null check, so the owner must subscribe before the user can confirm.
        /// The handler has to read ItemAtual during the call, because right after it returns the
        /// dialog replaces ItemAtual with a new object.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        private ralritor_entrada_produto_item _ralritorEntradaProdutoItem;
        /// <summary>
        /// The setter only stores the value and raises no change notification. Every replacement
        /// must therefore be followed by assigning DataContext again, as the constructor and
        /// confirmarButton_OnClick do, or the bound controls keep editing the old item.
        /// </summary>
        public ralritor_entrada_produto_item ItemAtual { get { return _ralritorEntradaProdutoItem; } set { _ralritorEntradaProdutoItem = value; } }
        /// <summary>
        /// Holds the product loaded by ValidarProduto or produtoButton_Click, and is null while
        /// none is loaded. The price panel handlers read and write its prices and percentages
        /// directly, and most of them return early while it is null.
        /// </summary>
        public ralritor_produto Produto;
        /// <summary>
        /// True only when packaging is used on entries and the company parameter for selling by
        /// packaging is "S". It drives the packaging sale price columns here and in
        /// atualizarCustoEVendaButton_Click.
        /// </summary>
        public bool VendeProdutoPorEmbalagem;

        /// <summary>
        /// Contexto and EntradaAtual are set before InitializeComponent, and ItemAtual is created
        /// before it becomes DataContext, so bindings resolve against a complete item. The
        /// visibility choices below read static flags once, at construction, so changing those
        /// flags later does not reshape an open dialog.
        /// </summary>
        public SelecaoItemEntradaProduto(RalritorEntidades contexto, ralritor_entrada_produto entradaAtual)
        {
            Contexto = contexto;
            EntradaAtual = entradaAtual;
            InitializeComponent();

            // Starts with quantity 1 and every value and the grade combination at 0. The total
            // therefore starts at 0, and a confirm never meets nulls in these fields.
            ItemAtual = new ralritor_entrada_produto_item
            {
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                valo_seguros = 0,
                valo_outras = 0,
                valo_desconto = 0,
                valo_icms_credito = 0,
                valo_ipi = 0,
                valo_icms_substituicao = 0,
                codi_combinacao_grade = 0,
                valo_unitario_venda = 0
            };

            Produto = null;

            DataContext = ItemAtual;

            produtoTextBox.Focus();

            // The grade panel is shown only when grades are in use, and ValidarProduto may still
            // collapse it for a given product. confirmarButton_OnClick demands a nonzero
            // combination only while the panel is visible.
            painelCombinacaoGrade.Visibility = GridDetalheEntradaProduto.UtilizaGradeDeProdutos ? Visibility.Visible : Visibility.Collapsed;
            // confirmarButton_OnClick checks this panel's visibility, not the setting, before it
            // validates the date.
            dataValidadeStackPanel.Visibility = GridDetalheEntradaProduto.UtilizaValidadeProduto ? Visibility.Visible : Visibility.Collapsed;
            // The cost and sale price panel and its button start hidden. ValidarProduto shows them
            // for each product when AtualizaPrecoCustoEVenda is false.
            precoCustoEVendaStackPanel.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;

            // Both conditions must hold: packaging on entries, and the parameter equal to "S". Any
            // other parameter value disables the packaging sale price columns.
            VendeProdutoPorEmbalagem = (GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada && (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S"));
            // The four packaging cost labels depend only on packaging on entries, while the sale
            // price columns below also need VendeProdutoPorEmbalagem.
            precoEmbalagemLabel.Visibility = GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada ? Visibility.Visible : Visibility.Collapsed;
            precoCompraEmbalagemLabel.Visibility = GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada ? Visibility.Visible : Visibility.Collapsed;
            precoCustoMedioEmbalagemLabel.Visibility = GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada ? Visibility.Visible : Visibility.Collapsed;
            precoCustoAtualEmbalagemLabel.Visibility = GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada ? Visibility.Visible : Visibility.Collapsed;

            descricaoPrecoEmb1Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            descricaoPrecoEmb2Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            descricaoPrecoEmb3Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;

            percentualPrecoEmbalagem1TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoVendaEmbalagem1TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem1MCRLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem1MCPLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;

            percentualPrecoEmbalagem2TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoVendaEmbalagem2TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem2MCRLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem2MCPLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;

            percentualPrecoEmbalagem3TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoVendaEmbalagem3TextBox.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem3MCRLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoEmbalagem3MCPLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;

            // Without the packaging columns the sale price border narrows to 374.
            if (VendeProdutoPorEmbalagem == false)
                bordaPrecoVenda.Width = 374;

            // Column captions come from ListaProduto's static descriptions, and the unit and
            // packaging columns share them.
            descricaoPrecoUn1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoUn2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoUn3Label.Content = ListaProduto.DescricaoPreco3;

            descricaoPrecoEmb1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoEmb2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoEmb3Label.Content = ListaProduto.DescricaoPreco3;

            // The third price block is hidden according to ListaProduto.Usa3precos, but the second
            // block below follows GridDetalheEntradaProduto.Utiliza2Precos. Either case pulls the
            // commission panel left. With a price box collapsed, its
            // precoUnitario2TextBox_LostFocus or precoUnitario3TextBox_LostFocus handler returns
            // at once, because each checks that box's visibility.
            if (ListaProduto.Usa3precos == false)
            {
                descricaoPrecoUn3Label.Visibility = Visibility.Collapsed;
                descricaoPrecoEmb3Label.Visibility = Visibility.Collapsed;

                percentualPrecoUnitario3TextBox.Visibility = Visibility.Collapsed;
                precoVendaUnitario3TextBox.Visibility = Visibility.Collapsed;
                precoUnitario3MCRLabel.Visibility = Visibility.Collapsed;
                precoUnitario3MCPLabel.Visibility = Visibility.Collapsed;

                painelComissao.HorizontalAlignment = HorizontalAlignment.Left;
            }
            if (GridDetalheEntradaProduto.Utiliza2Precos == false)
            {
                descricaoPrecoUn2Label.Visibility = Visibility.Collapsed;
                descricaoPrecoEmb2Label.Visibility = Visibility.Collapsed;

                percentualPrecoUnitario2TextBox.Visibility = Visibility.Collapsed;
                precoVendaUnitario2TextBox.Visibility = Visibility.Collapsed;
                precoUnitario2MCRLabel.Visibility = Visibility.Collapsed;
                precoUnitario2MCPLabel.Visibility = Visibility.Collapsed;

                painelComissao.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // Controls inside the price panel leave the tab order.
            // atualizarCustoEVendaButton_Click makes every TextBox in the window focusable again,
            // and confirmarButton_OnClick repeats these loops for the next item.
            foreach (var textBoxFilha in TreeHelper.FindChildren<TextBox>(precoCustoEVendaStackPanel))
				textBoxFilha.Focusable = false; 

            foreach (ComboBox comboBoxFilha in TreeHelper.FindChildren<ComboBox>(precoCustoEVendaStackPanel))
				comboBoxFilha.Focusable = false;

            foreach (var checkBoxFilha in TreeHelper.FindChildren<CheckBox>(precoCustoEVendaStackPanel))
				checkBoxFilha.Focusable = false;
        }

        /// <summary>
        /// Checks ItemAtual in this order: product selected and existing, quantity above zero,
        /// non-negative unit and total values, unit of measure chosen, grade combination while that
        /// panel is visible, and expiry date while that field is visible. Each failure shows a
        /// message and returns without raising SelecaoSucesso. Most failures focus produtoTextBox,
        /// whose GotFocus handler clears the product fields, so the item must be identified again.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            //checagens
            if (produtoComboBox.SelectedValue == null) return;
            // SelectedValue must hold an int product code; a null selection has already returned
            // silently above, and a zero code returns silently below.
            ItemAtual.codi_produto = (int)produtoComboBox.SelectedValue;
            if (ItemAtual.codi_produto.EstaNuloOuZero()) return;

           
            // Looks the product up by code alone, without the company and product type filters
            // that ValidarProduto applies.
            var produtoExistente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            
            if (produtoExistente == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto RECUSADO.", CorFundo.Vermelho, 0);
                produtoTextBox.Focus();
                return;
            }
            // A zero quantity also arrives when the quantity text failed to parse, since
            // calculaValorTotal_LostFocus stores 0 in that case.
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho, 0);
                produtoTextBox.Focus();
                return;
            }
            // Zero is accepted for both values, so an item with no price can be confirmed; only
            // negative values are refused.
            if (ItemAtual.valo_total < 0 || ItemAtual.valo_unitario < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.", CorFundo.Vermelho, 0);
                produtoTextBox.Focus();
                return;
            }
            // The unit list built by ValidarProduto holds short codes. With nothing selected the
            // field becomes null, and the check below rejects it.
            ItemAtual.codi_unidade_medida_entrada = unidadeMedidaComboBox.SelectedValue != null ? (short) unidadeMedidaComboBox.SelectedValue : null;
            if (ItemAtual.codi_unidade_medida_entrada == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida não foi informada corretamente.", CorFundo.Vermelho, 0);
                produtoTextBox.Focus();
                return;
            }

            // A null combination counts as 0, so both null and 0 are refused while grades are
            // shown.
            if (painelCombinacaoGrade.Visibility == Visibility.Visible && (ItemAtual.codi_combinacao_grade ?? 0) == 0)
            {   
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Grade NÃO foi informada corretamente.", CorFundo.Vermelho, 0);
                combinacaoGradeComboBox.Focus();
                return;
            }
            if (dataValidadeStackPanel.Visibility == Visibility.Visible)
            {
                // Any text other than the blank mask, while the bound date is still null or the
                // minimum value, means the typed text was not taken as a date, so it is reported
                // as incorrect. An untouched mask passes, which makes the expiry date optional.
                if (dataValidadeProdutoTextBox.Text != "__/__/____" && ItemAtual.data_validade_item.EstaNullOuMinValue())
                {
                    MensagemAlerta.Exibe("A data " + dataValidadeProdutoTextBox.Text + " está INCORRETA!", CorFundo.Laranja, 0);
                    dataValidadeProdutoTextBox.Focus();
                    return;
                }

                // Only a date earlier than data_entrada is refused; a product expiring on the
                // entry day itself is accepted.
                if (!ItemAtual.data_validade_item.EstaNullOuMinValue() && ItemAtual.data_validade_item < EntradaAtual.data_entrada)
                {
                    MensagemAlerta.Exibe("Não é permitada a Entrada de produto VENCIDO!", CorFundo.Laranja, 0);
                    return;
                }
            }

            // produtoExistente is the entity Contexto already tracks for that code. The item
            // therefore records the first unit sale price including any edits made in the price
            // panel.
            ItemAtual.valo_unitario_venda = produtoExistente.prec_unitario1;
            // The stock integrity check runs for the product and combination (null becomes 0)
            // unless the company parameter that disables it is "S".
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S")
                GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(produtoExistente, ItemAtual.codi_combinacao_grade.GetValueOrDefault(), Login.EmpresaRegistrada.codi_empresa);

            //sucesso!
            SelecaoSucesso(null, null);

            //ao realizar a seleção, zera os campos do combobox depois zera o produto atual e informa o foco para o campo de seleção de produto
            unidadeMedidaComboBox.ItemsSource = null;
            
            // The old item is replaced with a new object rather than cleared, so the item the
            // SelecaoSucesso handler took keeps its values. The defaults match the constructor's.
            ItemAtual = new ralritor_entrada_produto_item
            {
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                valo_outras = 0,
                valo_seguros = 0,
                valo_desconto = 0,
                valo_icms_credito = 0,
                valo_ipi = 0,
                valo_icms_substituicao = 0,
                codi_combinacao_grade = 0,
                valo_unitario_venda = 0
            };

            Produto = null;

            DataContext = ItemAtual;
            produtoTextBox.Focus();
            // Hides the price panel and makes its controls unfocusable again, undoing
            // atualizarCustoEVendaButton_Click before the next product.
            precoCustoEVendaStackPanel.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
			
			foreach (var textBoxFilha in TreeHelper.FindChildren<TextBox>(precoCustoEVendaStackPanel))
				textBoxFilha.Focusable = false;

			foreach (ComboBox comboBoxFilha in TreeHelper.FindChildren<ComboBox>(precoCustoEVendaStackPanel))
				comboBoxFilha.Focusable = false;

			foreach (var checkBoxFilha in TreeHelper.FindChildren<CheckBox>(precoCustoEVendaStackPanel))
				checkBoxFilha.Focusable = false;
        }

        /// <summary>
        /// Closes the dialog. If the price panel is open and its button is no longer Visible, edits
        /// to Produto are discarded first. atualizarCustoEVendaButton_Click is what sets that
        /// button to Hidden.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (precoCustoEVendaStackPanel.Visibility == Visibility.Visible && atualizarCustoEVendaButton.Visibility != Visibility.Visible && Produto != null)
            {
                // RefreshMode.StoreWins reloads Produto's values from the database over the
                // in-memory changes. ValidarProduto then runs again from the current product text
                // to reload the fields.
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Produto);
                ValidarProduto();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", os Preços de Custo e Venda do Produto permanecerão inalterados.", CorFundo.Verde, 0);
            }
            // Closes in every case, whether or not prices were reverted.
            Close();
        }

        /// <summary>
        /// Window-wide shortcuts, handled in the preview phase so they work whichever control has
        /// focus.
        /// </summary>
        private void SelecaoEntradaProdutoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    cancelarButton_OnClick(null, null);
                    break;
                // Opens price editing only while the panel is shown; otherwise the key is left
                // unhandled.
                case Key.F6:
                    if (precoCustoEVendaStackPanel.Visibility == Visibility.Visible)
                    {
                        e.Handled = true;
                        atualizarCustoEVendaButton_Click(null, null);
                    }
                    break;
                // Acts as cancel when the product text is empty and as confirm otherwise.
                case Key.F9:
                    e.Handled = true;
                    if (string.IsNullOrEmpty(produtoTextBox.Text))
                        cancelarButton_OnClick(null, null);
                    else
                        confirmarButton_OnClick(null, null);
                    break;
            }
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes its choice into produtoComboBox.
        /// After the popup closes, ItemAtual.codi_produto decides what happens next. A zero or
        /// empty code returns focus to produtoTextBox; otherwise the product is loaded and a Return
        /// key press is simulated.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaproduto = new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            // Sets a static filter on ListaProduto after the list object is created, so it also
            // stays set for later users of that class.
            ListaProduto.TipoProdutoMercadoria = "*";
            // ShowDialog blocks until the popup closes, so the check below sees the popup's
            // result.
            new Popup(listaproduto, Window.GetWindow(this)).ShowDialog();
            if (ItemAtual.codi_produto.EstaNuloOuZero())
                produtoTextBox.Focus();

            else
            {
                // Loads only the name, code and prices here. The unit of measure, grade and price
                // panel setup is left to ValidarProduto.
                Produto =  Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
                if (Produto != null)
                {
                    produtoComboBox.Text = Produto.nome_produto;
                    ItemAtual.codi_produto = Produto.codi_produto;
                    ItemAtual.valo_unitario = Produto.prec_compra;
                    // Multiplies unit price by the current quantity; for example, a purchase price
                    // of 2.50 with quantity 4 gives 10.00.
                    ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
                    // Sends a real Return keystroke to whichever control now has focus, so the
                    // usual Enter handling continues from there.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return); //press return key
                }
            }
        }

        /// <summary>
        /// Every visit to the product field starts the item over: it hides the price panel and
        /// clears the product text, selection, unit price and unit of measure. Validation failures
        /// elsewhere rely on this when they focus produtoTextBox.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            precoCustoEVendaStackPanel.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            unidadeMedidaComboBox.SelectedValue = null;
        }

        /// <summary>
        /// The Multiply key writes "*" and jumps to the quantity. Return opens the product combo
        /// when the text is empty. Otherwise it validates the text with ValidarProduto, then moves
        /// to the grade combo or to the quantity.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                produtoTextBox.Text = "*";
                quantidadeTextBox.Focus();
            }
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    // produtoComboBox_GotFocus looks for "Carregando" in this caption before it
                    // loads the product list; without the caption, that handler sends focus back
                    // to produtoTextBox.
                    if (produtoComboBox.Items.Count == 0) // se nao esta carregado ainda,carrega
                    {
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                    }
                    produtoComboBox.Focus();
                }

                else if(!ValidarProduto())
                {
                    // Clears the text so the user types the code again.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não localizado.", CorFundo.Laranja, 0);
                    produtoTextBox.Text = "";
                    return;
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable)
                    combinacaoGradeComboBox.Focus();
                else
                {
                    // Quantity comes next when there is no grade to pick or the grade combo is not
                    // focusable.
                    quantidadeTextBox.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Resolves produtoTextBox.Text to a product and prepares the item. It returns false when
        /// nothing is found or the product has no unit of measure. The search order is manufacturer
        /// reference, then active barcode, then inactive products by reference or barcode. On
        /// success it sets Produto and fills ItemAtual's code, unit price, total and unit. It also
        /// rebuilds the unit list and the quantity binding, sets up the grade panel and, when
        /// prices are edited here, fills the price panel.
        /// </summary>
        private bool ValidarProduto()
        {
            // Starts from a clean state, so a failed call leaves Produto null and the panel
            // hidden.
            precoCustoEVendaStackPanel.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
            Produto = null;
            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            long codigoBarrasBusca;
            // A failed parse leaves 0, for example for "ABC".
            long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
            var referenciaBuscar = "";
            // Reference search runs in three cases: the text starts with "R", the grid setting
            // forces reference search, or the text is not a positive number. After "R", the rest
            // of the text is used. For example, "R 123" searches "123".
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheEntradaProduto.UtilizaBuscaPorReferencia || codigoBarrasBusca == 0)
            {
                referenciaBuscar = produtoTextBox.Text.StartsWith("R")
                    ? produtoTextBox.Text.Substring(1).Trim()
                    : produtoTextBox.Text.Trim();
                // Takes the first active product whose manufacturer reference equals the text
                // exactly. When SeparaProdutoPorEmpresa is set, only the logged company's products
                // count.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                if (Produto != null)
                {
                    // Replaces the text with the found product's barcode, so a later
                    // ValidarProduto call from cancel or from the combo losing focus searches by
                    // barcode.
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    // Counts matches with the same filter. Only the first match is used, and the
                    // warning reports the total.
                    var qtd = Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar &&
                                                                (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                    if (qtd > 1)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + qtd + " produtos com a Referência " + referenciaBuscar + ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).", CorFundo.Amarelo, 0);
                }
                else if (produtoTextBox.Text.StartsWith("R") || codigoBarrasBusca == 0)
                    return false;
            }

            // If only UtilizaBuscaPorReferencia forced the reference search and the text is a
            // positive number, a failed reference search falls through to the barcode search. The
            // combination starts from the item's current value and is replaced only by a "300"
            // barcode.
            short codigoComb = ItemAtual.codi_combinacao_grade ?? 0;
            if (Produto == null)
            {
                // Rewrites the text from the parsed number, so leading zeros drop ("0012345"
                // becomes "12345"). Text longer than 13 digits is cut to its first 13.
                produtoTextBox.Text = codigoBarrasBusca > 0 ? codigoBarrasBusca.ToString(CultureInfo.InvariantCulture):"";
                if(produtoTextBox.Text.Length > 13)
                    produtoTextBox.Text = codigoBarrasBusca.ToString(CultureInfo.InvariantCulture).Substring(0, 13);
                // A 13-digit code starting with "300" carries a combination and a barcode. For
                // example, "3000042123456" gives combination text "0042", which is 42, and barcode
                // text "123456", which becomes the search value.
                if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300")
                {
                    codigoComb = Convert.ToInt16(produtoTextBox.Text.Substring(3, 4));
                    produtoTextBox.Text = produtoTextBox.Text.Substring(7, 6);
                    long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
                }
                // Finds an active product by barcode. It excludes tipo_produto "S" and, when
                // products are separated by company, other companies' products.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca
                    && p.tipo_produto != "S" && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            }
            // Falls back to inactive products: by reference when one was searched, otherwise by
            // barcode.
            if (Produto == null)
            {
                ralritor_produto_inativo produtoInativoExistente = null;
                if (!string.IsNullOrEmpty(referenciaBuscar))
                {
                    produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar && 
                        (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                    if (produtoInativoExistente != null)
                    {
                        // More than one inactive product with that reference refuses the lookup
                        // instead of picking one.
                        var qtd = Contexto.ralritor_produto_inativo.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                        if (qtd > 1)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + qtd + " produtos INATIVOS com a Referência " + referenciaBuscar +
                                "\nReative o poduto correto no Cadastro de Produtos Inativos.", CorFundo.Amarelo, 0);
                            return false;
                        }
                    }
                }
                else
                    produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca
                        && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                // With no inactive match either, the text resolves to nothing.
                if(produtoInativoExistente == null)
                    return false;
                // Passes the inactive record to GerenciadorProdutoInativo.ReativarProduto, then
                // fetches Produto from ralritor_produto by that record's code.
                GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
            }
            
            ItemAtual.codi_produto = Produto.codi_produto;
            ItemAtual.valo_unitario = Produto.prec_compra;
            // For example, a prec_compra of 3.20 with quantity 5 gives a total of 16.00.
            ItemAtual.valo_total = ItemAtual.valo_unitario*ItemAtual.qtde_produto;
            unidadeMedidaComboBox.IsEnabled = false;
            // A product without a unit of measure is refused, although ItemAtual has already
            // received its code and prices.
            if (Produto.geral_unidade_medida_unitaria == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto " + Produto.codi_barras + "-" + Produto.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Vermelho, 0);
                return false;
            }
            unidadeMedidaComboBox.IsEnabled = false;
            // The first entry is always the unit measure. A second entry, showing the packaging
            // quantity in its text, is added only when the product has a packaging measure and
            // packaging on entries is used. Only then can the user change the unit.
            var itemList = new List<ItemCaixaCombinacao> { new ItemCaixaCombinacao(null, 
                (short)Produto.codi_unidade_medida_unitaria, 
                Produto.geral_unidade_medida_unitaria.unid_medida + "-" + Produto.geral_unidade_medida_unitaria.desc_unidade_medida) };
            if (Produto.geral_unidade_medida_embalagem != null && GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada)
            {
                itemList.Add(new ItemCaixaCombinacao(null, 
                    (short)Produto.codi_unidade_medida_embalagem, 
                    Produto.geral_unidade_medida_embalagem.unid_medida + "-" + Produto.geral_unidade_medida_embalagem.desc_unidade_medida +
                    "  Com " + Produto.qtde_unidade_embalagem));
                // The combo is editable only when there are two units to choose between.
                unidadeMedidaComboBox.IsEnabled = true;
            }
            unidadeMedidaComboBox.ItemsSource = itemList;
            unidadeMedidaComboBox.SelectedIndex = 0;

            // Defaults to the unit measure, matching SelectedIndex 0.
            ItemAtual.codi_unidade_medida_entrada = Produto.codi_unidade_medida_unitaria;

            //foco e bind quantidades
            if (ItemAtual.qtde_produto <= 0)
                ItemAtual.qtde_produto = 1;
            valorUnitarioTextBox.Focusable = true;
            // Rebuilds the quantity binding for each product. Non-fractional products use "{0:n0}"
            // and fractional ones "{0:n3}", so 1.25 shows as "1.250".
            var bindQuantidade = new System.Windows.Data.Binding("qtde_produto")
            {
                NotifyOnSourceUpdated = true,
                StringFormat = !TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel) ? "{0:n0}" : "{0:n3}"
            };
            quantidadeTextBox.SetBinding(TextBox.TextProperty, bindQuantidade);
            produtoComboBox.Text = Produto.nome_produto;
            ItemAtual.codi_produto = Produto.codi_produto;

            //AUTO PREENCHIMENTOS
            if (GridDetalheEntradaProduto.UtilizaGradeDeProdutos)
            {
                // Shows the grade panel when any of the four stat_grade flags is true. Otherwise
                // an already visible panel is collapsed.
                if (TrataBooleano.EhVerdadeiro(Produto.stat_grade_cor) || TrataBooleano.EhVerdadeiro(Produto.stat_grade_lote) ||
                    TrataBooleano.EhVerdadeiro(Produto.stat_grade_tamanho) || TrataBooleano.EhVerdadeiro(Produto.stat_grade_vencimento))
                {
                    painelCombinacaoGrade.Visibility = Visibility.Visible;
                    // Loads only combinations with a code above 0.
                    combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(c => c.codi_combinacao_grade > 0).ListaItens;
                    combinacaoGradeComboBox.Focusable = codigoBarrasBusca.ToString(CultureInfo.InvariantCulture).Length < 4 || !codigoBarrasBusca.ToString(CultureInfo.InvariantCulture).Substring(0, 3).Contains("300");//se validar item por codigo de barras não jogar o foco para a grade, validar posteriormente no botão inserir item
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible)
                {
                    ItemAtual.codi_combinacao_grade = 0;
                    painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                }
                // Takes the combination from a "300" barcode, or keeps the item's previous value.
                ItemAtual.codi_combinacao_grade = codigoComb;
            }

            // When the setting is false, the panel opens outside the tab order, filled from
            // Produto. The "previous" labels hold the prices as they were before editing. Purchase
            // and cost use four decimals, cost percentages two, markups four and sale prices two.
            if (GridDetalheEntradaProduto.AtualizaPrecoCustoEVenda == false)
            {
                precoCustoEVendaStackPanel.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Visible;

                precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", Produto.prec_compra);
                percFreteTextBox.Text = string.Format("{0:n2}", Produto.perc_frete);
                percSegurosTextBox.Text = string.Format("{0:n2}", Produto.perc_seguros);
                percOutrasTextBox.Text = string.Format("{0:n2}", Produto.perc_outras);
                percIpiTextBox.Text = string.Format("{0:n2}", Produto.perc_ipi);
                percCustoFixoTextBox.Text = string.Format("{0:n2}", Produto.perc_custo_fixo);
                percIcmsStTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_st);
                percIcmsCreditoTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_credito);
                precoCustoAtualUnitarioTextBox.Text = string.Format("{0:n4}", Produto.prec_custo_atual_unitario);

                // "{0:c4}" formats with the current culture's currency symbol.
                precoCompraAntUnLabel.Content = string.Format("{0:c4}", Produto.prec_compra);
                precoAnteriorUn1Label.Content = string.Format("{0:n2}", Produto.prec_unitario1);
                precoAnteriorEmb1Label.Content = string.Format("{0:n2}", Produto.prec_embalagem1);
                percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario1);
                percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario2);
                percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario3);

                percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem1);
                percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem2);
                percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem3);

                precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario1);
                precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario2);
                precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario3);

                precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem1);
                precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem2);
                precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem3);

                percImpostoFederalTextBox.Text = string.Format("{0:n2}", Produto.perc_imposto_federal);
                percIcmsVendaTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_venda);
                percComissaoTextBox.Text = string.Format("{0:n2}", Produto.perc_comissao_venda);
                percIssqnTextBox.Text = string.Format("{0:n2}", Produto.perc_issqn);
            }

            return true;
        }

        /// <summary>
        /// Sends focus back, so a quantity cannot be typed before a product is selected.
        /// </summary>
        private void qtdeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Opens a modal grade list popup that writes its choice into combinacaoGradeComboBox.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var listGrade = new ListaCombinacaoDeGrades { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) } };
            new Popup(listGrade, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Recomputes the total from the quantity and unit price boxes, parsed with the current
        /// culture. Text that fails to parse counts as 0, which makes the total 0 and makes confirm
        /// reject the zero quantity. For example, quantity 3 and unit price 12.50 give 37.50.
        /// </summary>
        private void calculaValorTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal quantidade;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            decimal valorUnitario;
            decimal.TryParse(valorUnitarioTextBox.Text, out valorUnitario);
            ItemAtual.valo_unitario = valorUnitario;
            ItemAtual.qtde_produto = quantidade;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
        }
        
        /// <summary>
        /// Loads the product list on first use. With no items and no product text, it loads only
        /// when produtoTextBox_PreviewKeyDown has set the "Carregando" caption; otherwise focus
        /// goes back to produtoTextBox. The default caption is restored afterwards.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                var aux = labelInserirItem.Content.ToString();
                if (aux.Contains("Carregando"))
                    produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "S").ListaItens;
                else
                {
                    produtoTextBox.Focus();
                    return;
                }
            }
            labelInserirItem.Content = "Inclusão de itens na Entrada de Produtos";
        }

        /// <summary>
        /// Recomputes the total, then compares the typed price, with any "R$" removed, against the
        /// product's purchase price. This acts only when focus moves to a TitaniumButton or to the
        /// purchase price box. An unchanged price, or AtualizaPrecoCustoEVenda true, moves focus to
        /// confirm; a different price opens price editing. For example, stored 10.00 and typed
        /// 10.50 open the panel.
        /// </summary>
        private void valorUnitarioTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            calculaValorTotal_LostFocus(null, null);
            decimal valorDigitado;
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out valorDigitado);
            if (Produto != null && (e.NewFocus is TitaniumButton || e.NewFocus == precoCompraUnitarioTextBox))
            {
                if (Produto.prec_compra == valorDigitado || GridDetalheEntradaProduto.AtualizaPrecoCustoEVenda)
                    confirmarButton.Focus();
                else
                    atualizarCustoEVendaButton_Click(null, null); 
            }
        }

        /// <summary>
        /// Reads the purchase price and the cost percentages from the panel into Produto; empty or
        /// unparseable fields keep the old value. It then recomputes the current cost and cascades
        /// through all six markup handlers. Without a product it returns at once.
        /// </summary>
        private void precoCompraUnitarioTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoCompraUnitarioTextBox.Text))
            {
                if (decimal.TryParse(precoCompraUnitarioTextBox.Text, out valorReal))
                    Produto.prec_compra = valorReal;
            }
            decimal percentualReal;
            if (!string.IsNullOrEmpty(percSegurosTextBox.Text))
            {
                if (decimal.TryParse(percSegurosTextBox.Text, out percentualReal))
                    Produto.perc_seguros = percentualReal;
            }
            if (!string.IsNullOrEmpty(percOutrasTextBox.Text))
            {
                if (decimal.TryParse(percOutrasTextBox.Text, out percentualReal))
                    Produto.perc_outras = percentualReal;
            }
            if (!string.IsNullOrEmpty(percIpiTextBox.Text))
            {
                if (decimal.TryParse(percIpiTextBox.Text, out percentualReal))
                    Produto.perc_ipi = percentualReal;
            }
            if (!string.IsNullOrEmpty(percFreteTextBox.Text))
            {
                if (decimal.TryParse(percFreteTextBox.Text, out percentualReal))
                    Produto.perc_frete = percentualReal;
            }
            if (!string.IsNullOrEmpty(percCustoFixoTextBox.Text))
            {
                if (decimal.TryParse(percCustoFixoTextBox.Text, out percentualReal))
                    Produto.perc_custo_fixo = percentualReal;
            }
            if (!string.IsNullOrEmpty(percIcmsStTextBox.Text))
            {
                if (decimal.TryParse(percIcmsStTextBox.Text, out percentualReal))
                    Produto.perc_icms_st = percentualReal;
            }
            if (!string.IsNullOrEmpty(percIcmsCreditoTextBox.Text))
            {
                if (decimal.TryParse(percIcmsCreditoTextBox.Text, out percentualReal))
                    Produto.perc_icms_credito = percentualReal;
            }

            // Cost is the product's purchase price plus percentages of the item's unit price:
            // perc_outras, perc_seguros, perc_ipi, perc_frete, perc_custo_fixo and perc_icms_st
            // are added and perc_icms_credito is subtracted. For example, prec_compra 10,
            // valo_unitario 10, IPI 10 %, frete 5 % and credit 12 % give 10 + 1 + 0.5 − 1.2 =
            // 10.30.
            valorReal = Produto.prec_compra;
            var qtdUnidEmb = Produto.qtde_unidade_embalagem;
            Produto.prec_custo_atual_unitario = valorReal 
                + ItemAtual.valo_unitario * (Produto.perc_outras / 100) 
                + ItemAtual.valo_unitario * (Produto.perc_seguros / 100) 
                + ItemAtual.valo_unitario * (Produto.perc_ipi / 100)
                + ItemAtual.valo_unitario * (Produto.perc_frete / 100) 
                + ItemAtual.valo_unitario * (Produto.perc_custo_fixo / 100) 
                + ItemAtual.valo_unitario * (Produto.perc_icms_st / 100) 
                - ItemAtual.valo_unitario * (Produto.perc_icms_credito / 100);
            // Rounds to four places and copies the result into the average cost, so both match
            // after any edit here.
            Produto.prec_custo_atual_unitario = Math.Round(Produto.prec_custo_atual_unitario, 4);
            Produto.prec_custo_medio_unitario = Produto.prec_custo_atual_unitario;
            // Rewrites the fields from Produto, which normalises their format and restores values
            // whose text failed to parse.
            precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", Produto.prec_compra);
            percFreteTextBox.Text = string.Format("{0:n2}", Produto.perc_frete);
            percSegurosTextBox.Text = string.Format("{0:n2}", Produto.perc_seguros);
            percOutrasTextBox.Text = string.Format("{0:n2}", Produto.perc_outras);
            percIpiTextBox.Text = string.Format("{0:n2}", Produto.perc_ipi);
            percCustoFixoTextBox.Text = string.Format("{0:n2}", Produto.perc_custo_fixo);
            percIcmsStTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_st);
            percIcmsCreditoTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_credito);
            precoCustoAtualUnitarioTextBox.Text = string.Format("{0:n4}", Produto.prec_custo_atual_unitario);

            precoMedioUnitarioLabel.Content = string.Format("{0:n4}", Produto.prec_custo_medio_unitario);
            // Packaging labels multiply by qtde_unidade_embalagem; for example, 12 × 10.30 gives a
            // current package cost of 123.60.
            precoCompraEmbalagemLabel.Content = string.Format("{0:n2}", qtdUnidEmb * Produto.prec_compra);
            precoCustoAtualEmbalagemLabel.Content = string.Format("{0:n2}", qtdUnidEmb * Produto.prec_custo_atual_unitario);
            precoCustoMedioEmbalagemLabel.Content = string.Format("{0:n2}", qtdUnidEmb * Produto.prec_custo_medio_unitario);
            // Calls each markup handler with a null sender, so each treats the call as a cost
            // change rather than a user edit.
            percentualPrecoUnitario1TextBox_LostFocus(null, null);
            percentualPrecoUnitario2TextBox_LostFocus(null, null);
            percentualPrecoUnitario3TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem1TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem2TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Keeps the first markup and the first unit sale price consistent with the current cost;
        /// nothing happens without a product or with a zero cost. After parsing the box into
        /// perc_preco_unitario1 it picks a branch. On a cost change (sender not this box), with the
        /// automatic update parameter not "S", the sale price stays and the markup is recomputed.
        /// Otherwise the price follows the markup. It then calls the sale price handler.
        /// </summary>
        private void percentualPrecoUnitario1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoUnitario1TextBox.Text))
            {
                if (decimal.TryParse(percentualPrecoUnitario1TextBox.Text, out valorReal))
                    Produto.perc_preco_unitario1 = valorReal;
            }
            // For example, a price of 15.00 and a cost of 10.30 give (15.00 − 10.30) / 10.30 × 100
            // ≈ 45.6311 %.
            if (sender != percentualPrecoUnitario1TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_unitario1 = ((Produto.prec_unitario1 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                // For example, a 50 % markup on a cost of 10.30 gives 10.30 × 1.5 = 15.45, rounded
                // to two places.
                var valor = (Produto.perc_preco_unitario1 / 100) + 1;
                Produto.prec_unitario1 = Produto.prec_custo_atual_unitario * valor;
                Produto.prec_unitario1 = Math.Round(Produto.prec_unitario1, 2);
            }
            percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario1);
            precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario1);
            // The null sender makes precoUnitario1TextBox_LostFocus keep the price just computed
            // instead of reading it back from the box.
            precoUnitario1TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Follows the same rule as percentualPrecoUnitario1TextBox_LostFocus, for the second unit
        /// price.
        /// </summary>
        private void percentualPrecoUnitario2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoUnitario2TextBox.Text))
            {
                if (decimal.TryParse(percentualPrecoUnitario2TextBox.Text, out valorReal))
                    Produto.perc_preco_unitario2 = valorReal;
            }
            if (sender != percentualPrecoUnitario2TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_unitario2 = ((Produto.prec_unitario2 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                var valor = (Produto.perc_preco_unitario2 / 100) + 1;
                Produto.prec_unitario2 = Produto.prec_custo_atual_unitario * valor;
                Produto.prec_unitario2 = Math.Round(Produto.prec_unitario2, 2);
            }
            percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario2);
            precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario2);
            // precoUnitario2TextBox_LostFocus reads the box, which now holds the value just
            // formatted.
            precoUnitario2TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Follows the same rule, for the third unit price.
        /// </summary>
        private void percentualPrecoUnitario3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoUnitario3TextBox.Text))
            {
                if (decimal.TryParse(percentualPrecoUnitario3TextBox.Text, out valorReal))
                    Produto.perc_preco_unitario3 = valorReal;
            }
            if (sender != percentualPrecoUnitario3TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_unitario3 = ((Produto.prec_unitario3 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                var valor = (Produto.perc_preco_unitario3 / 100) + 1;
                Produto.prec_unitario3 = Produto.prec_custo_atual_unitario * valor;
                Produto.prec_unitario3 = Math.Round(Produto.prec_unitario3, 2);
            }
            percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario3);
            precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario3);
            precoUnitario3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// On the price-follows-markup branch, applies the markup to the cost of a whole package,
        /// cost × qtde_unidade_embalagem; a zero package quantity stops the handler. The pack price
        /// handler called at the end recomputes the markup against the package cost while the pack
        /// price is nonzero.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0 || Produto.qtde_unidade_embalagem == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem1TextBox.Text))
            {
                if (decimal.TryParse(percentualPrecoEmbalagem1TextBox.Text, out valorReal))
                    Produto.perc_preco_embalagem1 = valorReal;
            }
            if (sender != percentualPrecoEmbalagem1TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_embalagem1 = ((Produto.prec_embalagem1 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                var valor = (Produto.perc_preco_embalagem1 / 100) + 1;
                // For example, a cost of 10.30 with 12 per package and a 40 % markup gives 123.60
                // × 1.4 = 173.04.
                Produto.prec_embalagem1 = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem * valor;
                Produto.prec_embalagem1 = Math.Round(Produto.prec_embalagem1, 2);
            }
            percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem1);
            precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem1);
            precoVendaEmbalagem1TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Follows the same rule as the first packaging markup handler, for the second packaging
        /// price.
        /// </summary>
        private void percentualPrecoEmbalagem2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0 || Produto.qtde_unidade_embalagem == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem2TextBox.Text))
            {
                if (decimal.TryParse(percentualPrecoEmbalagem2TextBox.Text, out valorReal))
                    Produto.perc_preco_embalagem2 = valorReal;
            }
            if (sender != percentualPrecoEmbalagem2TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_embalagem2 = ((Produto.prec_embalagem2 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                var valor = (Produto.perc_preco_embalagem2 / 100) + 1;
                Produto.prec_embalagem2 = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem * valor;
                Produto.prec_embalagem2 = Math.Round(Produto.prec_embalagem2, 2);
            }
            percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem2);
            precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem2);
            precoVendaEmbalagem2TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Follows the same rule, for the third packaging price; a null perc_preco_embalagem3
        /// counts as 0 % when the price is computed.
        /// </summary>
        private void percentualPrecoEmbalagem3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_custo_atual_unitario == 0 || Produto.qtde_unidade_embalagem == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem3TextBox.Text))
            {
                if(decimal.TryParse(percentualPrecoEmbalagem3TextBox.Text, out valorReal))
                    Produto.perc_preco_embalagem3 = valorReal;
            }
            if (sender != percentualPrecoEmbalagem3TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && Produto.prec_custo_atual_unitario > 0)
                Produto.perc_preco_embalagem3 = ((Produto.prec_embalagem3 - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
            else
            {
                var valor = (Produto.perc_preco_embalagem3 ?? 0) / 100 + 1;
                Produto.prec_embalagem3 = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem * valor;
                Produto.prec_embalagem3 = Math.Round(Produto.prec_embalagem3, 2);
            }
            percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem3);
            precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem3);
            precoVendaEmbalagem3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Only this handler reads the sales tax and commission percentages into Produto; the other
        /// price handlers use the stored values. It reads the first sale price only when the box
        /// itself raised the event, then shows the margin and recomputes the markup. Without a
        /// product it returns at once.
        /// </summary>
        private void precoUnitario1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null) return;
            decimal valorReal, percentualReal;
            if (!string.IsNullOrEmpty(percImpostoFederalTextBox.Text))
            {    if(decimal.TryParse(percImpostoFederalTextBox.Text, out percentualReal))
                    Produto.perc_imposto_federal = percentualReal;
            }
            if (!string.IsNullOrEmpty(percIcmsVendaTextBox.Text))
            {
                if (decimal.TryParse(percIcmsVendaTextBox.Text, out percentualReal))
                    Produto.perc_icms_venda = percentualReal;
            }
            if (!string.IsNullOrEmpty(percIssqnTextBox.Text))
            {
                if (decimal.TryParse(percIssqnTextBox.Text, out percentualReal))
                    Produto.perc_issqn = percentualReal;
            }
            if (!string.IsNullOrEmpty(percComissaoTextBox.Text))
            {
                if (decimal.TryParse(percComissaoTextBox.Text, out percentualReal))
                    Produto.perc_comissao_venda = percentualReal;
            }

            // A null sender means a programmatic call from the markup handler, whose computed
            // price must not be overwritten by the box text.
            if (sender != null && !string.IsNullOrEmpty(precoVendaUnitario1TextBox.Text))
            {
                if (decimal.TryParse(precoVendaUnitario1TextBox.Text, out valorReal))
                    Produto.prec_unitario1 = valorReal;
            }

            // Rewrites the boxes from Produto, which normalises their format and restores values
            // whose text failed to parse.
            precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario1);
            percImpostoFederalTextBox.Text = string.Format("{0:n2}", Produto.perc_imposto_federal);
            percIcmsVendaTextBox.Text = string.Format("{0:n2}", Produto.perc_icms_venda);
            percIssqnTextBox.Text = string.Format("{0:n2}", Produto.perc_issqn);
            percComissaoTextBox.Text = string.Format("{0:n2}", Produto.perc_comissao_venda);

            valorReal = Produto.prec_unitario1;
            var valorCustoRateado = Produto.prec_custo_atual_unitario;
            // Taxes and commission are percentages of the sale price. For example, a price of
            // 15.45, a cost of 10.30 and percentages totalling 20 % give taxes of 3.09, a sum of
            // 13.39, a margin of 2.06 and a ratio of 2.06 / 15.45 ≈ 13.33 %.
            var valorTributos = valorReal*Produto.perc_imposto_federal/100 + valorReal*Produto.perc_icms_venda/100 +
                                valorReal*Produto.perc_issqn/100 + valorReal*Produto.perc_comissao_venda/100;
            var valorMcu = valorCustoRateado + valorTributos;
            // With a zero price the margin labels keep their previous text, which avoids a
            // division by zero.
            if (valorReal > 0)
            {
                precoUnitario1MCRLabel.Content = string.Format("{0:n2}", valorReal - valorMcu);
                precoUnitario1MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu)/valorReal);
            }
			// The markup follows the price back; for example, 15.45 on a cost of 10.30 gives
			// 50.0000 %.
			if (Produto.prec_custo_atual_unitario > 0)
			{
				Produto.perc_preco_unitario1 = ((valorReal - Produto.prec_custo_atual_unitario)/Produto.prec_custo_atual_unitario)*100;
				percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario1);
			}
        }

        /// <summary>
        /// Returns while its box is collapsed. Otherwise it reads the box, shows the margin using
        /// the stored tax percentages and recomputes the second markup, as for the first price.
        /// </summary>
        private void precoUnitario2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || precoVendaUnitario2TextBox.Visibility != Visibility.Visible) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoVendaUnitario2TextBox.Text))
            {
                if (decimal.TryParse(precoVendaUnitario2TextBox.Text, out valorReal))
                    Produto.prec_unitario2 = valorReal;
            }
            // Restores the stored price when the text did not parse.
            precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario2);

            valorReal = Produto.prec_unitario2;
            var valorCustoRateado = Produto.prec_custo_atual_unitario;
            var valorTributos = valorReal * Produto.perc_imposto_federal / 100 + valorReal * Produto.perc_icms_venda / 100 +
                                valorReal * Produto.perc_issqn / 100 + valorReal * Produto.perc_comissao_venda / 100;
            var valorMcu = valorCustoRateado + valorTributos;
            if (valorReal > 0)
            {
                precoUnitario2MCRLabel.Content = string.Format("{0:n2}", valorReal - valorMcu);
                precoUnitario2MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu) / valorReal);
            }
			if (Produto.prec_custo_atual_unitario > 0)
			{
				Produto.perc_preco_unitario2 = ((valorReal - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
				percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario2);
			}
        }

        /// <summary>
        /// Handles the third unit price the same way as the second.
        /// </summary>
        private void precoUnitario3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || precoVendaUnitario3TextBox.Visibility != Visibility.Visible) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoVendaUnitario3TextBox.Text))
            {
                if (decimal.TryParse(precoVendaUnitario3TextBox.Text, out valorReal))
                    Produto.prec_unitario3 = valorReal;
            }
            precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", Produto.prec_unitario3);

            valorReal = Produto.prec_unitario3;
            var valorCustoRateado = Produto.prec_custo_atual_unitario;
            var valorTributos = valorReal * Produto.perc_imposto_federal / 100 + valorReal * Produto.perc_icms_venda / 100 +
                                valorReal * Produto.perc_issqn / 100 + valorReal * Produto.perc_comissao_venda / 100;
            var valorMcu = valorCustoRateado + valorTributos;
            if (valorReal > 0)
            {
                precoUnitario3MCRLabel.Content = string.Format("{0:n2}", valorReal - valorMcu);
                precoUnitario3MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu) / valorReal);
            }
			if (Produto.prec_custo_atual_unitario > 0)
			{
				Produto.perc_preco_unitario3 = ((valorReal - Produto.prec_custo_atual_unitario) / Produto.prec_custo_atual_unitario) * 100;
				percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_unitario3);
			}
        }

        /// <summary>
        /// When there is no first packaging price yet, seeds its markup from the first unit markup.
        /// Produto is used without a null check, so this relies on the box getting focus only while
        /// a product is loaded.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Produto.prec_embalagem1 == 0)
            {
                Produto.perc_preco_embalagem1 = Produto.perc_preco_unitario1;
                percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem1);
            }
        }

        /// <summary>
        /// Seeds the second packaging price the same way.
        /// </summary>
        private void percentualPrecoEmbalagem2TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Produto.prec_embalagem2 == 0)
            {
                Produto.perc_preco_embalagem2 = Produto.perc_preco_unitario2;
                percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem2);
            }
        }

        /// <summary>
        /// Seeds the third packaging price the same way.
        /// </summary>
        private void percentualPrecoEmbalagem3TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Produto.prec_embalagem3 == 0)
            {
                Produto.perc_preco_embalagem3 = Produto.perc_preco_unitario3;
                percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem3);
            }
        }

        /// <summary>
        /// Returns without a product or while the stored packaging price is 0, so a zero price
        /// changes only through the markup. Cost is the unit cost times the package quantity, and
        /// the margin labels use currency format. For example, 173.04 on 123.60 with 20 % taxes
        /// gives 173.04 − 158.208 ≈ 14.83.
        /// </summary>
        private void precoVendaEmbalagem1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_embalagem1 == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem1TextBox.Text))
            {
                if (decimal.TryParse(precoVendaEmbalagem1TextBox.Text, out valorReal))
                    Produto.prec_embalagem1 = valorReal;
            }
            precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem1);

            valorReal = Produto.prec_embalagem1;
            var valorCustoRateado = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem;
            var valorTributos = valorReal * Produto.perc_imposto_federal / 100 + valorReal * Produto.perc_icms_venda / 100 +
                                valorReal * Produto.perc_issqn / 100 + valorReal * Produto.perc_comissao_venda / 100;
            var valorMcu = valorCustoRateado + valorTributos;
            if (valorReal > 0)
            {
                precoEmbalagem1MCRLabel.Content = string.Format("{0:c2}", valorReal - valorMcu);
                precoEmbalagem1MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu) / valorReal);
            }
			// Recomputes the markup against the package cost; for example, 173.04 on 123.60 gives
			// 40.0000 %.
			if (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem > 0)
			{
				Produto.perc_preco_embalagem1 = ((valorReal - Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem) / (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem)) * 100;
				percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem1);
			}
        }

        /// <summary>
        /// Handles the second packaging price the same way as the first.
        /// </summary>
        private void precoVendaEmbalagem2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_embalagem2 == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem2TextBox.Text))
            {
                if (decimal.TryParse(precoVendaEmbalagem2TextBox.Text, out valorReal))
                    Produto.prec_embalagem2 = valorReal;
            }
            precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem2);

            valorReal = Produto.prec_embalagem2;
            var valorCustoRateado = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem;
            var valorTributos = valorReal * Produto.perc_imposto_federal / 100 + valorReal * Produto.perc_icms_venda / 100 +
                                valorReal * Produto.perc_issqn / 100 + valorReal * Produto.perc_comissao_venda / 100;
            var valorMcu = valorCustoRateado + valorTributos;
            if (valorReal > 0)
            {
                precoEmbalagem2MCRLabel.Content = string.Format("{0:c2}", valorReal - valorMcu);
                precoEmbalagem2MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu) / valorReal);
            }
			if (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem > 0)
			{
				Produto.perc_preco_embalagem2 = ((valorReal - Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem) / (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem)) * 100;
				percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem2);
			}
        }

        /// <summary>
        /// Handles the third packaging price the same way.
        /// </summary>
        private void precoVendaEmbalagem3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Produto == null || Produto.prec_embalagem3 == 0) return;
            decimal valorReal;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem3TextBox.Text))
            {
                if (decimal.TryParse(precoVendaEmbalagem3TextBox.Text, out valorReal))
                    Produto.prec_embalagem3 = valorReal;
            }
            precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", Produto.prec_embalagem3);

            valorReal = Produto.prec_embalagem3;
            var valorCustoRateado = Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem;
            var valorTributos = valorReal * Produto.perc_imposto_federal / 100 + valorReal * Produto.perc_icms_venda / 100 +
                                valorReal * Produto.perc_issqn / 100 + valorReal * Produto.perc_comissao_venda / 100;
            var valorMcu = valorCustoRateado + valorTributos;
            if (valorReal > 0)
            {
                precoEmbalagem3MCRLabel.Content = string.Format("{0:c2}", valorReal - valorMcu);
                precoEmbalagem3MCPLabel.Content = string.Format("{0:p}", (valorReal - valorMcu) / valorReal);
            }
			if (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem > 0)
			{
				Produto.perc_preco_embalagem3 = ((valorReal - Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem) / (Produto.prec_custo_atual_unitario * Produto.qtde_unidade_embalagem)) * 100;
				percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", Produto.perc_preco_embalagem3);
			}
        }

        /// <summary>
        /// Opens price editing for the loaded product. It shows the previous prices (ValidarProduto
        /// filled the first ones; the second and third are filled here), makes every TextBox in the
        /// window focusable, copies the item's unit price into Produto.prec_compra and moves focus
        /// to the IPI field. Produto is used without a null check, so this relies on a product
        /// being loaded.
        /// </summary>
        private void atualizarCustoEVendaButton_Click(object sender, RoutedEventArgs e)
        {
            tituloPrecoCompraLabel.Content = "NOVO PREÇO de Compra R$";
            painelPrecoAntCompra.Visibility = Visibility.Visible;
            painelPrecoAntVenda.Visibility = Visibility.Visible;
            precoAnteriorUn1Label.Visibility = Visibility.Visible;
            precoCompraAntEmbLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoAnteriorEmb1Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            // The second previous price shows when two or three prices are used; the third shows
            // only with three.
            if (GridDetalheEntradaProduto.Utiliza2Precos || GridDetalheEntradaProduto.Utiliza3Precos)
            {
                precoAnteriorUn2Label.Visibility = Visibility.Visible;
                precoAnteriorUn2Label.Content = string.Format("{0:n2}", Produto.prec_unitario2);
                precoAnteriorEmb2Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
                precoAnteriorEmb2Label.Content = string.Format("{0:n2}", Produto.prec_embalagem2);
            }
            if (GridDetalheEntradaProduto.Utiliza3Precos)
            {
                precoAnteriorUn3Label.Visibility = Visibility.Visible;
                precoAnteriorUn3Label.Content = string.Format("{0:n2}", Produto.prec_unitario3);
                precoAnteriorEmb3Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
                precoAnteriorEmb3Label.Content = string.Format("{0:n2}", Produto.prec_embalagem3);
            }

            // Covers the whole window, not only the price panel; confirmarButton_OnClick takes the
            // panel's boxes out of the tab order again.
            foreach (var textBoxFilha in TreeHelper.FindChildren<TextBox>(this))
                textBoxFilha.Focusable = true;

            // From here on the product's purchase price is the price typed on the item.
            // cancelarButton_OnClick is the way shown here to revert it.
            Produto.prec_compra = ItemAtual.valo_unitario;
            precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", Produto.prec_compra);
            
            // Both boxes receive defineEditavel(false) once editing opens.
            precoCompraUnitarioTextBox.defineEditavel(false);
            precoCustoAtualUnitarioTextBox.defineEditavel(false);

            // Hidden keeps the layout space. cancelarButton_OnClick reads this not-Visible state
            // as "editing started" and then refreshes Produto from the store.
            atualizarCustoEVendaButton.Visibility = Visibility.Hidden;
            percIpiTextBox.Focus();
        }

        /// <summary>
        /// Leaving the product combo for any control other than produtoTextBox revalidates the
        /// text. A failure returns focus to produtoTextBox, which clears the fields.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(produtoTextBox.Text) && e.NewFocus != produtoTextBox && !ValidarProduto())
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Places the window 20 from the top and centres it on the primary screen width. For
        /// example, an 800-wide window on a 1920-wide screen gets Left 560.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Top = 20;
            var desktopWorkingArea = SystemParameters.PrimaryScreenWidth;
            Left = (desktopWorkingArea / 2) - (Width / 2);
            HorizontalAlignment = HorizontalAlignment.Center;
        }
    }
}
