/*
 * Drives a WPF window where the user builds one orçamento item: finding a product, choosing the
 * unit of measure, and setting quantity, unit price, piece length and grade combination. A product
 * can be found by barcode, by manufacturer reference, from a scale label, from a "300" barcode, or
 * from a popup list. Every handler reads and writes the shared ItemAtual, which is the window's
 * DataContext, and queries the database through Contexto. The usual path is Enter in
 * produtoTextBox, then ValidarProduto, then focus routing, then confirmarButton_OnClick.
 * Confirmation runs its checks and raises SelecaoSucesso. F8 toggles a price-query mode in which
 * confirmation stops right after the product lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Login = Titanium.Login;
using TextBox = Titanium.Controles.TextBox;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using HorizontalAlignment = System.Windows.HorizontalAlignment;

namespace Ralritor.Movimento.Orcamento
{
    /// <summary>
    /// Interaction logic for SelecaoItemOrcamento
    /// </summary>
    public partial class SelecaoItemOrcamento : Window
    {
        /// <summary>
        /// Price-query mode flag, flipped by consultarPrecoButton_Click. While true,
        /// confirmarButton_OnClick returns to produtoTextBox right after the lookup, so
        /// SelecaoSucesso is not raised. It also selects the yellow-on-purple header in the focus
        /// handlers and keeps ValorUnitarioTextBox_OnSourceUpdated from moving focus to the confirm
        /// button.
        /// </summary>
        public bool ConsultandoPrecos = false;

        /// <summary>
        /// Payment form passed to every GerenciadorProdutos.PrecoOriginalDoProduto call and to the
        /// promotion rule, so prices depend on it.
        /// </summary>
        private readonly cash_forma_pagamento FormaDePagamento;

        /// <summary>
        /// Widened from the Int16 constructor argument. Only the promotion rule reads it.
        /// </summary>
        private int CodigoCliente;

        /// <summary>
        /// Reference date for the promotion rule, the balcony stock query and the stock messages in
        /// confirmarButton_OnClick.
        /// </summary>
        public DateTime DataOrcamento;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Raised with null sender and null args as the last step of confirmarButton_OnClick. It is
        /// invoked without a null check, so a subscriber must be attached before the user confirms.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        private decimal ValorOriginalProduto;
        /// <summary>
        /// Read once in the constructor from a company parameter. When false, confirmation rejects
        /// any quantity above 999.
        /// </summary>
        private bool PermiteAcimaMilUn;
        private ralritor_orcamento_item itemAtual;
        private ralritor_orcamento orcamentoAtual;

        /// <summary>
        /// The item being edited. It is also the DataContext, and LimparTela swaps in a new
        /// instance and rebinds. Code that keeps an older reference stops seeing edits after a
        /// reset.
        /// </summary>
        public ralritor_orcamento_item ItemAtual
        {
            get { return this.itemAtual; }
            set { this.itemAtual = value; }
        }

        public ralritor_orcamento OrcamentoAtual
        {
            get { return this.orcamentoAtual; }
            set { this.orcamentoAtual = value; }
        }

        /// <summary>
        /// Fields are assigned before InitializeComponent and LimparTela, so handlers that fire
        /// while the XAML loads or the first item is bound already have Contexto and the payment
        /// data.
        /// </summary>
        public SelecaoItemOrcamento(RalritorEntidades contexto, cash_forma_pagamento formaDePagamento,
            Int16 codigoCliente, DateTime dataOrcamento, ralritor_orcamento orcamentoAtual)
        {
            this.DataOrcamento = dataOrcamento;
            this.FormaDePagamento = formaDePagamento;
            this.OrcamentoAtual = orcamentoAtual;
            this.CodigoCliente = codigoCliente;
            this.Contexto = contexto;

            this.InitializeComponent();

            // Unit price starts editable only when GridDetalheOrcamento allows price changes.
            // Product handlers reopen it later when the price comes out zero.
            this.valorUnitarioTextBox.Focusable = GridDetalheOrcamento.PermiteAlterarPrecoUnitario;

            // Company parameters are "S"/"N" strings; anything other than "S" counts as not
            // allowed.
            this.PermiteAcimaMilUn = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_QUANTIDADE_ACIMA_DE_MIL_UNIDADES_NA_VENDA_SN) == "S";
            this.painelCombinacaoGrade.Visibility = GridDetalheOrcamento.UtilizaGradeDeProdutos ? Visibility.Visible : Visibility.Collapsed;
            // The length row is shown only when linear-metre sales are enabled company-wide. Each
            // product lookup then sets it again from the product's own flag.
            this.comprimentoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S" ? Visibility.Collapsed : Visibility.Visible;
            if (!GridDetalheOrcamento.UtilizaInfoAdicionaisProduto)
                this.infoAdicionaisExpander.Visibility = Visibility.Collapsed;

            // On this first call ItemAtual is still null, so LimparTela carries nothing over from
            // a previous item.
            this.LimparTela();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Centres the window horizontally on the primary screen and leaves the vertical position
        /// alone.
        /// </summary>
        private void SelecaoItemOrcamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            Double width = SystemParameters.PrimaryScreenWidth;
            // For example, on a 1920-wide screen an 800-wide window gets Left = 960 - 400 = 560.
            this.Left = width / 2 - this.Width / 2;
            this.HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Resets the form for the next item: a fresh item with quantity 1 and zeroed codes, text
        /// and discount. Unit price, total and unit of measure are copied from the item it
        /// replaces, so they stay on screen until a product sets them again.
        /// </summary>
        public void LimparTela()
        {
            ralritor_orcamento_item itemCopia = this.ItemAtual;

            this.ItemAtual = new ralritor_orcamento_item()
            {
                codi_produto = 0,
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                codi_unidade_medida = 0,
                comp_peca_metro = 0,
                codi_combinacao_grade = 0,
                info_adicionais = ""
            }; 

            // Null only on the constructor's call. consultarPrecoButton_Click assigns a blank item
            // before calling here, so in that case the blank item's values are copied.
            if (itemCopia != null)
            {
                this.ItemAtual.valo_unitario = itemCopia.valo_unitario;
                this.ItemAtual.valo_total = itemCopia.valo_total;
                this.ItemAtual.codi_unidade_medida = itemCopia.codi_unidade_medida;
            }

            // Resetting DataContext rebinds every control to the new instance. Without it the
            // controls would keep editing the discarded item.
            this.DataContext = this.ItemAtual;
            this.produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Window-level preview handler, so these keys act before the focused control sees them.
        /// Each one is marked handled.
        /// </summary>
        private void SelecaoItemOrcamento_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F8)
            {
                e.Handled = true;
                this.consultarPrecoButton_Click(null, null);
            }

            // F9 confirms when a barcode is typed and closes the window when the barcode box is
            // empty.
            if (e.Key == Key.F9)
            {
                e.Handled = true;

                if (string.IsNullOrEmpty(this.produtoTextBox.Text))
                    this.cancelarButton_OnClick(null, null);
                else
                    this.confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Opens the product list as a popup that writes its choice into produtoComboBox. That
        /// write then reaches produtoComboBox_SourceUpdated.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaProdutoGeral = new ListaProduto(this.Contexto, "");
            listaProdutoGeral.ListaBaseTela.AbertaComoPopup = true;
            listaProdutoGeral.ListaBaseTela.ComboBoxRetornoPesquisa = this.produtoComboBox;
            listaProdutoGeral.ListaBaseTela.TipoComboBoxItem = typeof(ProdutoItem);
            // The popup's view button is hidden for users without the product-registration
            // permission.
            listaProdutoGeral.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL);
            // Assigned on the ListaProduto type rather than the instance, so the value stays set
            // for later ListaProduto uses in the process.
            ListaProduto.TipoProdutoMercadoria = "*";

            (new Popup(listaProdutoGeral, Window.GetWindow(this))).ShowDialog();
        }


        /// <summary>
        /// Fires because the quantity binding is built with NotifyOnSourceUpdated. It rounds the
        /// quantity to match the binding's format, recomputes the total, forces a length default
        /// and reapplies any active promotion.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // The format string tells whether the product is fractional. These patterns match the
            // bindings built in produtoComboBox_SourceUpdated. ValidarProduto uses "{0:n0}" and
            // "{0:n3}", so after a barcode lookup neither test matches and the quantity is kept as
            // typed.
            if (
                   ((this.quantidadeTextBox.GetBindingExpression(TextBox.TextProperty)).ParentBinding.StringFormat == "{0:###,###,##0}")
                   && (this.ItemAtual.qtde_produto != decimal.Round((decimal)this.ItemAtual.qtde_produto))
               )
                    this.ItemAtual.qtde_produto = decimal.Round((decimal)this.ItemAtual.qtde_produto);


            if (
                    ((this.quantidadeTextBox.GetBindingExpression(TextBox.TextProperty)).ParentBinding.StringFormat == "{0:###,###,##0.000}")
                    && (this.ItemAtual.qtde_produto != decimal.Round((decimal)this.ItemAtual.qtde_produto, 3))
                )
                this.ItemAtual.qtde_produto = decimal.Round((decimal)this.ItemAtual.qtde_produto, 3);

            // Unrounded and without the discount, unlike the two-decimal totals elsewhere. For
            // example, 4.50 × 3 = 13.50.
            this.ItemAtual.valo_total = this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto;

            // A visible length row with an empty or zero length gets "1" as its text. The unit
            // price is not recalculated here.
            if (this.comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                Decimal comprimento = 0;
                decimal.TryParse(this.comprimentoPecaTextBox.Text, out comprimento);
                if (comprimento == 0)
                    this.comprimentoPecaTextBox.Text = "1";
            }

            var dataHoraAtual = DateTime.Now;
            // Checks whether any promotion of type "F" is active right now, on any product. Only
            // then is the promotion rule applied to this item.
            if (
                this.Contexto.ralritor_promocao_produto.Any(
                    p =>
                        p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
            {
                // With no product chosen, 0 is passed as the product code.
                GridDetalheVenda.AplicaRegraPrecoPromocao(this.Contexto,
                    this.FormaDePagamento, this.CodigoCliente, this.DataOrcamento,
                    this.ItemAtual.codi_produto ?? 0, null, this.ItemAtual, null, null);
            }
        }

        /// <summary>
        /// Runs after the product combo's binding writes to the item, typically after a popup
        /// selection. It mirrors ValidarProduto's setup: barcode text, grade panel, unit list,
        /// price, quantity format and length row.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Nothing happens until a product code is set. A cleared selection returns early here.
            if (GerenciadorObjetos.EstaNuloOuZero(this.ItemAtual.codi_produto)) return;

            var produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == this.ItemAtual.codi_produto);
            if (produto == null) return;

            // An existing name in the combo text is not overwritten.
            if (String.IsNullOrEmpty(this.produtoComboBox.Text))
                this.produtoComboBox.Text = produto.nome_produto;

            this.produtoTextBox.Text = produto.codi_barras.ToString();

            // The grade panel opens only when grades are enabled globally and the product uses at
            // least one of colour, lot, size or expiry grades.
            if (
                GridDetalheOrcamento.UtilizaGradeDeProdutos &&
                (
                    produto.stat_grade_cor.EhVerdadeiro() ||
                    produto.stat_grade_lote.EhVerdadeiro() ||
                    produto.stat_grade_tamanho.EhVerdadeiro() ||
                    produto.stat_grade_vencimento.EhVerdadeiro()
                )
            )
            {
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                    SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(this.Contexto, produto.codi_produto),
                    this.combinacaoGradeComboBox);

                this.painelCombinacaoGrade.Visibility = Visibility.Visible;

                // When the product has no listed combinations, the combo falls back to every
                // combination whose code is above 0.
                if (this.combinacaoGradeComboBox.Items.Count == 0)
                    this.combinacaoGradeComboBox.ItemsSource =
                        (new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "")).ListaItens;
                else
                {
                    var valor = this.combinacaoGradeComboBox.SelectedValue;
                    this.combinacaoGradeComboBox.SelectedValue = valor;
                }
            }
            else
            {
                // Hidden keeps the panel's layout space, unlike Collapsed. The item's combination
                // is cleared so a value from an earlier product is not kept.
                this.painelCombinacaoGrade.Visibility = Visibility.Hidden;
                this.ItemAtual.codi_combinacao_grade = 0;
            }

            // Stays disabled unless a packaging unit is added below, so products with a single
            // unit cannot change unit.
            this.unidadeMedidaComboBox.IsEnabled = false;

            var listaItemUnidadeMedida = new List<ItemCaixaCombinacao>();

            // A product without a unitary unit only gets a red alert. Price, quantity format and
            // the length row are then left as they were.
            if (GerenciadorObjetos.EstaNuloOuZero(produto.codi_unidade_medida_unitaria))
                MensagemAlerta.Exibe("Produto " + produto.codi_barras + "-" + produto.nome_produto + " sem UNIDADE DE MEDIDA", CorFundo.Vermelha);
            else
            {
                // The unitary unit always comes first, so SelectedIndex 0 below selects it.
                listaItemUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value, produto.geral_unidade_medida_unitaria.unid_medida + "-" + produto.geral_unidade_medida_unitaria.desc_unidade_medida));

                // A second entry, the packaging unit, is offered only when the product has one and
                // packaging sales are enabled. Its label shows the units per package.
                if (produto.geral_unidade_medida_embalagem != null && GridDetalheOrcamento.UtilizaVendaPorEmbalagem)
                {
                    listaItemUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value, produto.geral_unidade_medida_embalagem.unid_medida + "-" + produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + produto.qtde_unidade_embalagem));
                    this.unidadeMedidaComboBox.IsEnabled = true;
                }

                this.unidadeMedidaComboBox.ItemsSource = listaItemUnidadeMedida;
                this.unidadeMedidaComboBox.SelectedIndex = 0;
                this.ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
                this.ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;

                // Priced in the unitary unit, which matches the selected first entry.
                this.ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produto, this.ItemAtual.codi_unidade_medida, this.FormaDePagamento);

                // A null or non-positive quantity falls back to 1.
                if (this.ItemAtual.qtde_produto <= 0 || this.ItemAtual.qtde_produto == null) this.ItemAtual.qtde_produto = 1;

                // Per-metre products multiply by the piece length. For example, 10.00 × 2.5 =
                // 25.00.
                if (this.ItemAtual.comp_peca_metro > 0)
                    this.ItemAtual.valo_unitario = this.ItemAtual.valo_unitario * this.ItemAtual.comp_peca_metro;

                // A zero price always opens the unit-price box and marks the item as manually
                // priced, so the user can type a price.
                this.valorUnitarioTextBox.Focusable = this.ItemAtual.valo_unitario == 0 || GridDetalheOrcamento.PermiteAlterarPrecoUnitario;
                if (this.ItemAtual.valo_unitario == 0) this.ItemAtual.stat_preco_manual = true;

                // Rounded to two decimals with banker's rounding. For example, 1.995 × 3 = 5.985
                // becomes 5.98.
                this.ItemAtual.valo_total = Math.Round((Decimal)(this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto), 2);

                // A new binding replaces the quantity text box's previous one each time.
                // NotifyOnSourceUpdated is what makes QuantidadeTextBox_OnSourceUpdated fire.
                var quantidadeBinding = new System.Windows.Data.Binding("qtde_produto") { NotifyOnSourceUpdated = true };
                if (!produto.stat_unidade_fracionavel.EhVerdadeiro())
                    quantidadeBinding.StringFormat = "{0:###,###,##0}";
                else
                    quantidadeBinding.StringFormat = "{0:###,###,##0.000}";

                this.quantidadeTextBox.SetBinding(TextBox.TextProperty, quantidadeBinding);

                // The product's own flag overrides the company-wide visibility set in the
                // constructor.
                if (produto.stat_venda_por_metro_linear.EhVerdadeiro())
                {
                    this.comprimentoStackPanel.Visibility = Visibility.Visible;
                }
                else
                {
                    this.comprimentoStackPanel.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Reprices the item when the user switches between the unitary and packaging unit.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // produtoTextBox_GotFocus clears the selection, and this guard ignores the resulting
            // change event.
            if (this.unidadeMedidaComboBox.SelectedValue == null) return;

            var produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == this.ItemAtual.codi_produto);
            if (produto == null) return;

            this.ItemAtual.codi_unidade_medida = (this.unidadeMedidaComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

            var unidadeMedida = this.Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == this.ItemAtual.codi_unidade_medida);
            // When the chosen unit code is not found, the product's first price list is used
            // instead of the per-unit price.
            if (unidadeMedida == null)
                this.ItemAtual.valo_unitario = produto.prec_unitario1;
            else
                this.ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produto, (Int16)this.ItemAtual.codi_unidade_medida, this.FormaDePagamento);

            if (this.ItemAtual.qtde_produto <= 0 || this.ItemAtual.qtde_produto == null) this.ItemAtual.qtde_produto = 1;
            if (this.ItemAtual.comp_peca_metro > 0)
                this.ItemAtual.valo_unitario = this.ItemAtual.valo_unitario * this.ItemAtual.comp_peca_metro;

            // Unlike the other total calculations, this one subtracts the discount. For example,
            // 50.00 × 2 = 100.00, minus a discount of 5.00, gives 95.00.
            this.ItemAtual.valo_total = Math.Round((Decimal)(this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto), 2) - this.ItemAtual.valo_desconto;
        }

        /// <summary>
        /// A zero-width combo is skipped. Coming from the quantity box sends focus back to the
        /// product combo; any other source sends it forward to the quantity box.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (this.unidadeMedidaComboBox.Width == 0)
                if (e.OldFocus == this.quantidadeTextBox)
                    this.produtoComboBox.Focus();
                else
                    this.quantidadeTextBox.Focus();

            // With no product selected, focus returns to the barcode box.
            if (this.produtoComboBox.SelectedValue == null)
                this.produtoTextBox.Focus();
        }

        /// <summary>
        /// Moving focus from the unit combo straight to the price-query button is treated as a
        /// confirmation.
        /// </summary>
        private void unidadeMedidaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == this.consultarPrecoButton)
                this.confirmarButton_OnClick(null, null);
        }

        /// <summary>
        /// Runs after the unit-price binding commits. Text that does not parse, or a value of 0 or
        /// less, is replaced with ValorOriginalProduto before the total is recomputed.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valorNovaItem = 0.0M;

            if (!decimal.TryParse(this.valorUnitarioTextBox.Text, out valorNovaItem) || valorNovaItem <= 0)
                this.ItemAtual.valo_unitario = ValorOriginalProduto;

            // Unrounded and without the discount, like the quantity handler.
            this.ItemAtual.valo_total = this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto;

            // In price-query mode focus stays put, so the user cannot land on confirmation.
            if (!this.ConsultandoPrecos)
                this.confirmarButton.Focus();
        }

        /// <summary>
        /// With no product selected, the barcode text becomes the "*" marker.
        /// confirmarButton_OnClick then sends focus to quantity, and
        /// quantidadeTextBox_LostKeyboardFocus sends it back to the barcode box.
        /// </summary>
        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.produtoComboBox.SelectedValue == null)
                this.produtoTextBox.Text = "*";
        }

        /// <summary>
        /// Clearing both combos makes each new scan start with no product or unit selected. The
        /// header text and colours follow the mode.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.produtoComboBox.SelectedValue = null;
            this.unidadeMedidaComboBox.SelectedValue = null;

            if (this.ConsultandoPrecos)
            {
                this.labelInserirItem.Content = "Consultando Preços....";
                this.labelInserirItem.Foreground = Brushes.Yellow;
                this.labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                this.labelInserirItem.Content = "Inclusão de Item no Orçamento";
                this.labelInserirItem.Foreground = Brushes.Red;
                this.labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Resolves the barcode box text to a product and fills the item: code, price, unit list,
        /// quantity and format, promotion, grade and length row. Returns false when no product is
        /// found, or when it has no unitary unit. In that last case codi_produto and valo_unitario
        /// are already written to the item.
        /// </summary>
        private bool ValidarProduto()
        {
            ralritor_produto produto = null;

            var codiBarrasSemZero = 0.0;
            // Text that is not numeric leaves 0, which also sends the lookup down the reference
            // path.
            Double.TryParse(this.produtoTextBox.Text, out codiBarrasSemZero);

            // The reference path runs for an "R" prefix, when reference search is enabled, or for
            // non-numeric text.
            if (this.produtoTextBox.Text.StartsWith("R") || GridDetalheOrcamento.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                // The text after the leading "R" is the reference, so "R12A" gives "12A" and
                // "R1R2" gives "1R2".
                var refBusca = this.produtoTextBox.Text.StartsWith("R") ? this.produtoTextBox.Text.Substring(1).Trim() : this.produtoTextBox.Text.Trim();
                produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                // On a reference hit, the text and number become the product's barcode, so the
                // barcode steps below work on it.
                if (produto != null)
                {
                    this.produtoTextBox.Text = produto.codi_barras.ToString();
                    Double.TryParse(this.produtoTextBox.Text, out codiBarrasSemZero);
                }
                else
                    if (this.produtoTextBox.Text.StartsWith("R"))
                    return false;
            }

            // The raw text is kept because the scale-label quantity and value are cut from it
            // after the box text has been rewritten.
            var codigoBarraDigitadoCaixa = this.produtoTextBox.Text;
            // Round-tripping through a number drops leading zeros, so "0007891" becomes "7891",
            // and 0 becomes an empty box.
            this.produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();

            // Anything longer than 13 characters keeps only its first 13.
            if (this.produtoTextBox.Text.Length > 13) this.produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

            var codigoDeBarras = this.produtoTextBox.Text.Trim();

            var etiquetaBalanca = false;
            // A scale label is a 13-digit code that starts with "2". It is only recognised when
            // scale labels are enabled.
            if (GridDetalheOrcamento.UtilizaEtiquetaBalanca && !String.IsNullOrEmpty(this.produtoTextBox.Text))
                etiquetaBalanca = codigoDeBarras.Length == 13 && codigoDeBarras.Substring(0, 1) == "2";

            if (etiquetaBalanca) //Etiqueta da Balança
            {
                // The product code is that many digits after the leading "2". A missing or
                // non-numeric parameter falls back to 6.
                var tamanhoCdProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                var tamanhoParaApurar = 0;
                int.TryParse(tamanhoCdProduto, out tamanhoParaApurar);
                if (tamanhoParaApurar == 0) tamanhoParaApurar = 6;

                // With length 6, "2001234005008" yields "001234", which becomes 1234.
                Double.TryParse(codigoDeBarras.Substring(1, tamanhoParaApurar), out codiBarrasSemZero);
                this.produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
            }

            // Defaults to the item's current combination, unless a "300" barcode below supplies
            // one.
            var combinacaoGrade = this.ItemAtual.codi_combinacao_grade;
            var codigoBusca = codiBarrasSemZero;
            // A 13-digit code starting with "300" carries the grade in characters 3–6 and the
            // product code in characters 7–12. For "3000012000345" that gives grade 12 and product
            // 345. The product code is then matched against codi_barras.
            if (this.produtoTextBox.Text.Length == 13 && this.produtoTextBox.Text.Substring(0, 3) == "300")
            {
                var codigoProduto = int.Parse(this.produtoTextBox.Text.Substring(7, 6));
                combinacaoGrade = (short)int.Parse(this.produtoTextBox.Text.Substring(3, 4));
                this.produtoTextBox.Text = codigoDeBarras = codigoProduto.ToString();
                codigoBusca = codigoProduto;
            }
            
            // The lookup uses the numeric value parsed at the start, the code taken from a scale
            // label, or the code split out of a "300" barcode. When company
            // separation is on, only products of the logged-in company match.
            produto = this.Contexto.ralritor_produto.FirstOrDefault(
                p =>
                   p.codi_barras ==
                    codigoBusca 
                    &&
                    (
                     !Login.SeparaProdutoPorEmpresa ||
                      p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                    )
                    );

            // The caller shows the "not found" message.
            if (produto == null)
            {
                return false;
            }

            this.ItemAtual.codi_produto = produto.codi_produto;

            // Priced in the unitary unit. A missing unit code is passed as 0.
            this.ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produto, produto.codi_unidade_medida_unitaria ?? 0, this.FormaDePagamento);

            // Same per-metre adjustment as in produtoComboBox_SourceUpdated.
            if (this.ItemAtual.comp_peca_metro > 0)
                this.ItemAtual.valo_unitario = this.ItemAtual.valo_unitario * this.ItemAtual.comp_peca_metro;

            this.unidadeMedidaComboBox.IsEnabled = false;
            var listaItemUnidadeMedida = new List<ItemCaixaCombinacao>();

            // Checked after the price is set, so a failure here leaves the product code and price
            // on the item.
            if (produto.geral_unidade_medida_unitaria == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto " + produto.codi_barras + "-" + produto.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Formulario);
                return false;
            }

            listaItemUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                produto.geral_unidade_medida_unitaria.desc_unidade_medida));

            // With a zero price, the label is treated as an ordinary barcode. This avoids the
            // division by valo_unitario in the value branch.
            if (this.ItemAtual.valo_unitario == 0) etiquetaBalanca = false;

            if (etiquetaBalanca)
            {
                // Five digits from position 7 of the raw text, divided by 1000. For example,
                // "01250" gives 1.250.
                var qtdeTexto = codigoBarraDigitadoCaixa.Substring(7, 5);
                var qtde = 0.0M;
                decimal.TryParse(qtdeTexto, out qtde);
                this.ItemAtual.qtde_produto = Math.Round(qtde / 1000, 3);
                this.ItemAtual.valo_total = this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto;

                // When this parameter is "S", the same five digits are read as cents instead. For
                // example, "01250" gives 12.50, and at a unit price of 10.00 the quantity becomes
                // 1.250.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")
                {
                    var valorTexto = codigoBarraDigitadoCaixa.Substring(7, 5);
                    var valor = 0.0M;
                    decimal.TryParse(valorTexto, out valor);
                    this.ItemAtual.qtde_produto = Math.Round((decimal)(((valor / 100) / this.ItemAtual.valo_unitario)), 3);
                    this.ItemAtual.valo_total = valor / 100;
                }
            }
            else 
                if (produto.geral_unidade_medida_embalagem != null && GridDetalheOrcamento.UtilizaVendaPorEmbalagem)
            {
                // Scale labels never get the packaging entry, because this runs only in the else
                // branch.
                listaItemUnidadeMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                    produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                    produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " +
                    produto.qtde_unidade_embalagem));
                this.unidadeMedidaComboBox.IsEnabled = true;
            }

            this.unidadeMedidaComboBox.ItemsSource = listaItemUnidadeMedida;
            this.unidadeMedidaComboBox.SelectedIndex = 0;
            this.ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
            // A null or non-positive quantity falls back to 1. A scale-label quantity of 0, from
            // unreadable digits, also becomes 1 here.
            if (this.ItemAtual.qtde_produto <= 0 || this.ItemAtual.qtde_produto == null) this.ItemAtual.qtde_produto = 1;

            var dataHoraAtual = DateTime.Now;
            // Same check as elsewhere: any active type "F" promotion triggers the rule for this
            // product.
            if (
                this.Contexto.ralritor_promocao_produto.Any(
                    p =>
                        p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
            {
                GridDetalheVenda.AplicaRegraPrecoPromocao(this.Contexto,
                    this.FormaDePagamento, this.CodigoCliente, this.DataOrcamento, produto.codi_produto, null, this.ItemAtual, null, null);
            }

            // Evaluated after the promotion so a promotional price of zero also opens the price
            // box.
            this.valorUnitarioTextBox.Focusable = this.ItemAtual.valo_unitario == 0 || GridDetalheOrcamento.PermiteAlterarPrecoUnitario;
            if (this.ItemAtual.valo_unitario == 0) this.ItemAtual.stat_preco_manual = true;

            // Scale-label items always get three decimals, even for products that are not
            // fractional.
            var quantidadeBinding = new System.Windows.Data.Binding("qtde_produto") { NotifyOnSourceUpdated = true };
            if (!etiquetaBalanca && !produto.stat_unidade_fracionavel.EhVerdadeiro())
                quantidadeBinding.StringFormat = "{0:n0}";
            else
                quantidadeBinding.StringFormat = "{0:n3}";

            this.quantidadeTextBox.SetBinding(TextBox.TextProperty, quantidadeBinding);

            // Fills the combo text directly. This path does not rely on the combo's binding to set
            // the product.
            this.produtoComboBox.Text = produto.nome_produto;
            this.ItemAtual.codi_produto = produto.codi_produto;


            if (GridDetalheOrcamento.UtilizaGradeDeProdutos)
            {
                if (
                    produto.stat_grade_cor.EhVerdadeiro() ||
                    produto.stat_grade_lote.EhVerdadeiro() ||
                    produto.stat_grade_tamanho.EhVerdadeiro() ||
                    produto.stat_grade_vencimento.EhVerdadeiro()
                )
                {
                    SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                        SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(this.Contexto, produto.codi_produto),
                        this.combinacaoGradeComboBox);

                    this.painelCombinacaoGrade.Visibility = Visibility.Visible;

                    if (this.combinacaoGradeComboBox.Items.Count == 0)
                        this.combinacaoGradeComboBox.ItemsSource =
                            (new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "")).ListaItens;
                    else
                    {
                        // combinacaoGrade holds either the combination read from a "300" barcode or the
                        // item's previous combination. It is written back to the item after the
                        // grade handling, so it is kept even when the product has no grade.
                        this.combinacaoGradeComboBox.SelectedValue = combinacaoGrade;
                        // After a "300" barcode the combo is not focusable, because the grade came
                        // from the barcode. The Enter handler then skips it. The length check
                        // guards the Substring call.
                        this.combinacaoGradeComboBox.Focusable = codiBarrasSemZero.ToString().Length < 4 || !codiBarrasSemZero.ToString().Substring(0, 3).Contains("300");
                    }
                }
                else
                    if (this.painelCombinacaoGrade.Visibility == Visibility.Visible)
                {
                    this.ItemAtual.codi_combinacao_grade = 0;
                    this.painelCombinacaoGrade.Visibility = Visibility.Hidden;
                }
                this.ItemAtual.codi_combinacao_grade = combinacaoGrade;
            }

            // Per-metre products lock the unit to the unitary unit and show the length row.
            if (produto.stat_venda_por_metro_linear.EhVerdadeiro())
            {
                unidadeMedidaComboBox.IsEnabled = false;
                this.comprimentoStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.comprimentoStackPanel.Visibility = Visibility.Collapsed;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the price box's Focusable state as quantity changes. With no real product (""
        /// or the "*" marker) focus goes back to the barcode box.
        /// </summary>
        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.valorUnitarioTextBox.Focusable = this.ItemAtual.valo_unitario == 0 || GridDetalheOrcamento.PermiteAlterarPrecoUnitario;
            if (this.ItemAtual.valo_unitario == 0) this.ItemAtual.stat_preco_manual = true;

            if (String.IsNullOrEmpty(this.produtoTextBox.Text) || this.produtoTextBox.Text == "*")
                this.produtoTextBox.Focus();
            else
                if (e.NewFocus == this.confirmarButton)
                    KeyboardSimulator.KeyPress(Keys.Return);
        }

        /// <summary>
        /// The product list loads lazily. With an empty list and an empty barcode box, it loads
        /// only when the header shows the "Carregando" text set by Enter in an empty barcode box.
        /// Otherwise focus is sent back.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.produtoComboBox.Items.Count == 0 && String.IsNullOrEmpty(this.produtoTextBox.Text))
                if (this.labelInserirItem.Content.ToString().Contains("Carregando"))
                    this.produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto), "").ListaItens;
                else
                {
                    this.produtoTextBox.Focus();
                    return;
                }
            if (this.ConsultandoPrecos)
            {
                this.labelInserirItem.Content = "Consultando Preços....";
                this.labelInserirItem.Foreground = Brushes.Yellow;
                this.labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                this.labelInserirItem.Content = "Inclusão de Item no Orçamento";
                this.labelInserirItem.Foreground = Brushes.Red;
                this.labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Final checks before the item is handed to the caller through SelecaoSucesso. Each
        /// rejection shows a message, moves focus to the field to correct and returns.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(this.produtoTextBox.Text))
                this.Close();

            // The "*" marker means no product yet, so only focus moves to quantity.
            if (this.produtoTextBox.Text == "*")
            {
                this.quantidadeTextBox.Focus();
            }
            else
            {
                // Items filled through the combo already have a product, so only typed barcodes
                // are resolved here.
                if (GerenciadorObjetos.EstaNuloOuZero(this.ItemAtual.codi_produto))
                {
                    if (!this.ValidarProduto())
                    {
                        return;
                    }
                }

                // Price-query mode stops after the lookup and selects the barcode text so the next
                // scan replaces it.
                if (this.ConsultandoPrecos)
                {
                    this.produtoTextBox.SelectAll();
                    this.produtoTextBox.Focus();
                    return;
                }

                var produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == this.ItemAtual.codi_produto);
                if (produto == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto RECUSADO.");
                    this.produtoTextBox.Focus();
                    return;
                }

                // Quantity is read from the text rather than the bound value, so an edit whose
                // binding has not yet committed still counts. Text that does not parse gives 0,
                // which is rejected next.
                var qtd = 0.0M;
                decimal.TryParse(this.quantidadeTextBox.Text, out qtd);
                this.ItemAtual.qtde_produto = qtd;
                if (this.ItemAtual.qtde_produto <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.");
                    this.quantidadeTextBox.Focus();
                    return;
                }

                // 999 passes, while 999.5 and 1000 are rejected unless the parameter allows larger
                // quantities.
                if (this.ItemAtual.qtde_produto > 999 && !this.PermiteAcimaMilUn)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MENOR que 1.000.");
                    this.quantidadeTextBox.Focus();
                    return;
                }

                // A total of zero or less is clamped to 0 and needs an explicit confirmation.
                // Declining sends the user to the price if it is editable, otherwise to the
                // barcode.
                if (this.ItemAtual.valo_total <= 0)
                {
                    this.ItemAtual.valo_total = 0;
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma o Valor TOTAL do Item = 0,00 ? ") == BotaoSelecao.Nao)
                    {
                        if (this.valorUnitarioTextBox.Focusable)
                            this.valorUnitarioTextBox.Focus();
                        else
                            this.produtoTextBox.Focus();

                        return;
                    }
                }

                // Short-circuits: prices under 10000 skip the question. For example, 9999.99
                // passes silently, while 10000.00 must be confirmed.
                var exibeMensagemConfirmarPreco = this.ItemAtual.valo_unitario < 10000 ||
                                                  MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                                                          ", atenção! Você confirma o Valor Unitário de R$ " +
                                                                          string.Format("{0:n2}",
                                                                              this.ItemAtual.valo_unitario) + " ?") ==
                                                  BotaoSelecao.Sim;

                if (!exibeMensagemConfirmarPreco)
                {
                    if (this.valorUnitarioTextBox.Focusable)
                        this.valorUnitarioTextBox.Focus();
                    else
                        this.produtoTextBox.Focus();
                    return;
                }

                // Selling below current cost always shows a warning. It blocks the item unless the
                // company parameter allows it.
                if (this.ItemAtual.valo_unitario < produto.prec_custo_atual_unitario)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor Unitário está ABAIXO do Preço de Custo Atual (R$ " + string.Format("{0:n2}", produto.prec_custo_atual_unitario) + ")",
                        CorFundo.Amarela);

                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_VENDA_COM_PRECO_ABAIXO_DO_CUSTO_DA_ULTIMA_COMPRA_SN) != "S")
                    {
                        if (this.valorUnitarioTextBox.Focusable)
                            this.valorUnitarioTextBox.Focus();
                        else
                            this.produtoTextBox.Focus();
                        return;
                    }
                }

                // A visible length row requires a positive parsed length.
                if (this.comprimentoStackPanel.Visibility == Visibility.Visible)
                {
                    var comprimento = 0.0M;
                    decimal.TryParse(this.comprimentoPecaTextBox.Text, out comprimento);
                    if (comprimento <= 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Comprimento da Peça não informado corretamente.", CorFundo.Formulario);
                        this.comprimentoPecaTextBox.Focus();
                        return;
                    }
                }

                // The same product as the FirstOrDefault check above, so First finds a row here.
                var produtoEmbalagem = this.Contexto.ralritor_produto.First(p => p.codi_produto == this.ItemAtual.codi_produto);
                var codigoUnidadeMedidaSelecionada = this.ItemAtual.codi_unidade_medida;

                var unidadeMedidaSelecionada = this.Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedidaSelecionada);
                var unidadeMedida = unidadeMedidaSelecionada == null ? "" : unidadeMedidaSelecionada.unid_medida;

                var qtdeParaRetirarNoEstoque = this.ItemAtual.qtde_produto;
                // A packaging unit converts to base units for stock. For example, 3 boxes × 12
                // gives 36.
                if (codigoUnidadeMedidaSelecionada == produtoEmbalagem.codi_unidade_medida_embalagem)
                    qtdeParaRetirarNoEstoque = this.ItemAtual.qtde_produto * produtoEmbalagem.qtde_unidade_embalagem;

                // Services (type "S") skip the stock check. Both the stock-control flag and the
                // warning flag must be on.
                if (produtoEmbalagem.tipo_produto != "S" && GridDetalheOrcamento.UtilizaControleDeEstoque &&
                    GridDetalheOrcamento.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
                {
                        // Balcony stock at the orçamento date for this product and grade. A
                        // missing grade counts as 0.
                        var qtdeEstoque =
                            GerenciadorEstoqueProdutos.ObterEstoqueBalcao(this.ItemAtual.codi_produto.Value,
                                this.ItemAtual.codi_combinacao_grade.GetValueOrDefault(), this.DataOrcamento,
                                Login.EmpresaRegistrada.codi_empresa);

                        if (qtdeParaRetirarNoEstoque > qtdeEstoque)
                        {
                            var texto = "Opa ! O ESTOQUE em " + this.DataOrcamento.ToShortDateString() + "  é de " +
                                         string.Format("{0:n3}", qtdeEstoque) + " " + unidadeMedida + " \n";
                            texto += "Confirma o Orçamento do item sem ESTOQUE DISPONÍVEL ?";
                            // With the permission, the user may confirm despite low stock. Without
                            // it, the item is blocked.
                            if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                            {
                                if (MensagemAlerta.Pergunta(texto) == BotaoSelecao.Nao)
                                {
                                    this.quantidadeTextBox.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " + this.DataOrcamento.ToShortDateString() + "  é de " +
                                                      string.Format("{0:n3}", qtdeEstoque) + " " + unidadeMedida, CorFundo.Vermelha);
                                this.quantidadeTextBox.Focus();
                                return;
                            }
                        }
                    }

                // Reached only after every check passes.
                this.SelecaoSucesso(null, null);
            }
        }

        /// <summary>
        /// Handles keys in the barcode box: the numpad multiply key sets up a quantity, and Enter
        /// runs the lookup and routes focus.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Multiply)
            {
                e.Handled = true;

                // Typed digits become the quantity and the box clears for the barcode. For
                // example, "5", then *, then a barcode and Enter gives 5 units.
                if (!String.IsNullOrEmpty(this.produtoTextBox.Text))
                {
                    this.quantidadeTextBox.Text = this.produtoTextBox.Text;
                    this.produtoTextBox.Text = "";
                    return;
                }
                else
                {
                    // With nothing typed, the "*" marker is placed and focus jumps to quantity.
                    this.produtoTextBox.Text = "*";
                }

                this.quantidadeTextBox.Focus();
            }

            if (e.Key == Key.Return)
            {
                e.Handled = true;

                if (String.IsNullOrEmpty(this.produtoTextBox.Text))
                {
                    // An empty list triggers the "Carregando" header, which
                    // produtoComboBox_GotFocus uses to decide whether to load products.
                    if (this.produtoComboBox.Items.Count == 0)
                    {
                        this.labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                        this.labelInserirItem.Foreground = Brushes.Red;
                        this.labelInserirItem.Background = Brushes.Yellow;
                    }
                    this.produtoComboBox.Focus();
                }
                else
                {
                    // A failed lookup shows the message and clears the box for the next scan.
                    if (!ValidarProduto())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.", CorFundo.Vermelha);
                        this.produtoTextBox.Text = "";
                        return;
                    }

                    // Focus goes to the first field still needing input: the grade combo, quantity
                    // for per-metre items, the unit combo when there are two units, quantity if a
                    // pause is configured, or the price if editable. When none apply, the item is
                    // confirmed at once.
                    if (this.painelCombinacaoGrade.Visibility == Visibility.Visible && this.combinacaoGradeComboBox.Focusable)
                        this.combinacaoGradeComboBox.Focus();

                    else if (this.comprimentoStackPanel.Visibility == Visibility.Visible && this.comprimentoPecaTextBox.Focusable)
                        this.quantidadeTextBox.Focus();

                    else
                    {
                        if (this.unidadeMedidaComboBox.Items.Count > 1) this.unidadeMedidaComboBox.Focus();
                        else
                            if (GridDetalheOrcamento.UtilizaPausaParaDigitarQuantidade)
                            this.quantidadeTextBox.Focus();
                        else
                            if (this.valorUnitarioTextBox.Focusable)
                                this.valorUnitarioTextBox.Focus();
                        else
                            this.confirmarButton_OnClick(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// A button that receives focus passes it straight to the quantity box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            this.quantidadeTextBox.Focus();
        }

        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up goes back to the barcode box.
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                this.produtoTextBox.Focus();
            }

            // Enter or Down goes straight to the confirm button when price, unit and length are
            // all locked or hidden. Otherwise a simulated Tab moves to the next control.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                e.Handled = true;
                if (!this.valorUnitarioTextBox.Focusable && !this.unidadeMedidaComboBox.IsEnabled && this.comprimentoStackPanel.Visibility == Visibility.Collapsed)
                    this.confirmarButton.Focus();
                else
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.ConsultandoPrecos)
            {
                this.labelInserirItem.Content = "Consultando Preços....";
                this.labelInserirItem.Foreground = Brushes.Yellow;
                this.labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                this.labelInserirItem.Content = "Inclusão de Item no Orçamento";
                this.labelInserirItem.Foreground = Brushes.Red;
                this.labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Recomputes the unit price from the piece length on every exit. A length of 0, or text
        /// that does not parse, gives a unit price of 0.
        /// </summary>
        private void comprimentoPecaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Does nothing until a product is chosen. The
            // price is rebuilt from the base unitary price on every exit, so repeated edits do not
            // multiply it again.
            var produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == this.ItemAtual.codi_produto);
            if (produto == null) return;

            var comprimento = 0.0M;
            decimal.TryParse(this.comprimentoPecaTextBox.Text, out comprimento);
            // Always based on the unitary unit, even when the packaging unit is selected.
            this.ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(produto, produto.codi_unidade_medida_unitaria ?? 0, this.FormaDePagamento);
            this.ItemAtual.valo_unitario = this.ItemAtual.valo_unitario * comprimento;
            // For example, 8.00 × 2.5 = 20.00 per piece, and 3 pieces give 60.00.
            this.ItemAtual.valo_total = Math.Round((Decimal)(this.ItemAtual.valo_unitario * this.ItemAtual.qtde_produto), 2);
        }

        /// <summary>
        /// Opens the combination list as a popup that writes into combinacaoGradeComboBox. Without
        /// a product the list gets no context; with one, the context and product are passed in.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var produto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == this.ItemAtual.codi_produto);

            ListaCombinacaoDeGrades listaCombinacaoDeGrades;
            if (produto == null)
            {
                listaCombinacaoDeGrades = new ListaCombinacaoDeGrades();
                listaCombinacaoDeGrades.ListaBaseTela.AbertaComoPopup = true;
                listaCombinacaoDeGrades.ListaBaseTela.ComboBoxRetornoPesquisa = this.combinacaoGradeComboBox;
                listaCombinacaoDeGrades.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);
                new Popup(listaCombinacaoDeGrades, Window.GetWindow(this)).ShowDialog();
            }
            else
            {
                listaCombinacaoDeGrades = new ListaCombinacaoDeGrades(this.Contexto, produto);
                listaCombinacaoDeGrades.ListaBaseTela.AbertaComoPopup = true;
                listaCombinacaoDeGrades.ListaBaseTela.ComboBoxRetornoPesquisa = this.combinacaoGradeComboBox;
                listaCombinacaoDeGrades.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);
                new Popup(listaCombinacaoDeGrades, Window.GetWindow(this)).ShowDialog();
            }
        }

        /// <summary>
        /// Toggles price-query mode, resets the form and updates the header and the button title to
        /// match.
        /// </summary>
        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {
            this.ConsultandoPrecos = !this.ConsultandoPrecos;

            // A blank item replaces the current one before LimparTela, so LimparTela copies the
            // blank item's price, total and unit, not the last product's.
            this.ItemAtual = new ralritor_orcamento_item();

            this.LimparTela();

            if (this.ConsultandoPrecos)
            {
                this.labelInserirItem.Content = "Consultando Preços....";
                this.labelInserirItem.Foreground = Brushes.Yellow;
                this.labelInserirItem.Background = Brushes.Purple;
                this.consultarPrecoButton.Titulo = "Desliga Ver Preço";
            }
            else
            {
                this.labelInserirItem.Content = "Inclusão de Item na Orçamento";
                this.labelInserirItem.Foreground = Brushes.Red;
                this.labelInserirItem.Background = Brushes.Transparent;
                this.consultarPrecoButton.Titulo = "Ver Preço";
            }

            this.produtoTextBox.Focus();
        }

        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the price box only moves focus to the confirm button; it does not confirm.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                this.confirmarButton.Focus();
            }
        }

        /// <summary>
        /// Leaving the product combo reapplies any active type "F" promotion. A code of 0 is passed
        /// when no product is chosen.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var dataHoraAtual = DateTime.Now;
            if (
                this.Contexto.ralritor_promocao_produto.Any(
                    p =>
                        p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
            {
                GridDetalheVenda.AplicaRegraPrecoPromocao(this.Contexto,
                    this.FormaDePagamento, this.CodigoCliente, this.DataOrcamento, this.ItemAtual.codi_produto ?? 0, null, this.ItemAtual, null, null);
            }
        }

        /// <summary>
        /// Keeps the total label live while typing: the unit price times the parsed quantity,
        /// unrounded. For example, 4.50 × 3 = 13.50. Text that does not parse gives a total of 0.
        /// </summary>
        private void QuantidadeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var quantidade = 0.0M;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.valo_total = ItemAtual.valo_unitario * quantidade;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }
    }
}
