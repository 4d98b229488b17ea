/*
 * Shows a modal window where the operator picks one product for a sale line, sets its quantity,
 * unit, grade combination, piece length and price, and hands the filled ralritor_venda_item back
 * to the caller through the SelecaoSucesso event. ValidarProduto resolves typed or scanned text in
 * this order: manufacturer reference, then plain barcode (including scale and grade labels), then
 * an inactive product that it reactivates. It then loads the unit list, price, quantity format and
 * grade choices. ItemAtual is the window's DataContext and is shared by every handler. Several
 * change and focus handlers recompute its total as the rounded unit price times quantity, minus
 * discount, and PrecoUnitarioSistema records the system price so manual edits can be flagged.
 * Keyboard handlers move focus from product to quantity, unit, price and confirm.
 * confirmarButton_OnClick runs the quantity, price, cost, length and stock checks before raising
 * the event, and a price-lookup mode blocks it entirely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq.Expressions;

using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Ralritor.Cadastro.Imovel;
using MouseKeyboardLibrary;
using Titanium.Utilitarios;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.Grades;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoItemVenda
    {
        #region Membros

        /// <summary>
        /// The line being edited and the window's DataContext; LimparTela replaces it with a fresh
        /// item after each reset, so callers should read it inside the SelecaoSucesso handler.
        /// </summary>
        public ralritor_venda_item ItemAtual { get; set; }
        /// <summary>
        /// Stored from the constructor; no method shown here reads it.
        /// </summary>
        public ralritor_venda VendaAtual { get; set; }
        /// <summary>
        /// The product resolved for the current line, or null when none is loaded; most repricing
        /// handlers return early or revalidate while it is null.
        /// </summary>
        public ralritor_produto Produto { get; set; }
        /// <summary>
        /// Passed to the price lookup and the promotion rule, so the same product can price
        /// differently per payment form.
        /// </summary>
        private cash_forma_pagamento FormaDePagamento;
        private readonly int CodigoCliente;
        /// <summary>
        /// Date used for the stock balance lookup and passed to the promotion rule; the promotion
        /// existence check itself uses the current clock instead.
        /// </summary>
        public DateTime DataVenda;
        /// <summary>
        /// Entity context shared with the caller; product lookups, reactivation of inactive
        /// products and promotion queries all go through it.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Raised once per confirmed item with null sender and arguments; the handler must be
        /// attached before the first confirm, because it is invoked without a null test.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Read once at construction from the company parameter; when false, confirm rejects
        /// quantities above 999.
        /// </summary>
        private bool PermiteAcimaMilUn;
        /// <summary>
        /// Barcode text of a preferred product read from a company parameter; when not empty,
        /// focusing the product list preselects that product.
        /// </summary>
        private string ProdutoPreferencial;

        #endregion

        #region Construtor

        /// <summary>
        /// Stores the sale context before InitializeComponent, then reads company parameters to
        /// show or hide the grade, customer order, cash drawer and per-metre length panels. It ends
        /// with LimparTela, which needs the controls to exist.
        /// </summary>
        public SelecaoItemVenda(RalritorEntidades contexto, cash_forma_pagamento formaDePagamento, short codigoCliente, DateTime dataVenda, ralritor_venda vendaAtual)
        {
            DataVenda = dataVenda;
            FormaDePagamento = formaDePagamento;
            VendaAtual = vendaAtual;
            CodigoCliente = codigoCliente;
            Contexto = contexto;

            InitializeComponent();

            // Reading this parameter here means the preferred product is fixed for the lifetime of
            // the window; only the separator label changes when it is set.
            ProdutoPreferencial = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CODIGO_DE_BARRAS_PRODUTO_PREFERENCIAL_NA_VENDA);
            if (!string.IsNullOrEmpty(ProdutoPreferencial))
                hifenLabel.Content = ".";

            // Initial editability of the price box; ValidarProduto and the quantity focus handler
            // later also allow editing whenever the price is zero.
            valorUnitarioTextBox.Focusable = GridDetalheVenda.PermiteAlterarPrecoUnitario;
            PermiteAcimaMilUn = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_QUANTIDADE_ACIMA_DE_MIL_UNIDADES_NA_VENDA_SN) == "S";
            painelCombinacaoGrade.Visibility = (GridDetalheVenda.UtilizaGradeDeProdutos) ? Visibility.Visible : Visibility.Collapsed;
            numeroPedidoCompraClienteStackPanel.Visibility = GridDetalheVenda.UtilizaNumeroDePedidoCompraCliente ? Visibility.Visible : Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) != "S")
                gavetaButton.Visibility = Visibility.Collapsed;

            // The length panel starts visible only when the company sells by linear metre;
            // ValidarProduto later shows or hides it per product.
            comprimentoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S" ? Visibility.Collapsed : Visibility.Visible;

            LimparTela();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Centres the window horizontally on the primary screen from its own width, and renames
        /// the product label when the company deals in real estate.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var ScreenWidth = SystemParameters.PrimaryScreenWidth;
            Left = ScreenWidth/ 2 - Width/ 2;
            HorizontalAlignment = HorizontalAlignment.Center; 
            if(Login.AtividadeImobiliariaCompraVenda)
                produtoServicoImovelLabel.Content = "Imóvel";
        }

        public bool ConsultandoPrecos = false;
        /// <summary>
        /// Resets the form for the next line: a new ItemAtual with quantity 1, zero values and
        /// manual origin "M" becomes the DataContext, Produto is cleared and focus returns to the
        /// product code box.
        /// </summary>
        public void LimparTela()
        {

            var itemAnterior = ItemAtual;
            // -1 marks that no system price is loaded yet; confirm uses this to decide whether
            // revalidation should reprice, and the price box handler skips the manual flag while
            // it holds.
            PrecoUnitarioSistema = -1;
            ItemAtual = new ralritor_venda_item
            {
                codi_produto = 0,
                info_adicionais = "",
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario = 0,
                codi_unidade_medida = 0,
                comp_peca_metro = 0,
                codi_combinacao_grade = 0,
                perc_encargos_sobre_venda = 0,
                orig_lancamento = "M",
            };
            // Unit price, total and unit of the previous line carry into the blank item, so they
            // stay visible until the next product is validated and overwrites them.
            if (itemAnterior != null)
            {
                ItemAtual.valo_unitario = itemAnterior.valo_unitario;
                ItemAtual.valo_total = itemAnterior.valo_total;
                ItemAtual.codi_unidade_medida = itemAnterior.codi_unidade_medida;
            }

            Produto = null;
            DataContext = ItemAtual;

            // A product list holding a single entry is dropped so produtoComboBox_GotFocus reloads
            // the full list next time; it only reloads when the list is empty.
            if (produtoComboBox.Items.Count == 1) produtoComboBox.ItemsSource = null;
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoVendaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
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
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    cancelarButton_OnClick(null, null);
                else
                    confirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F4)
            {
                e.Handled = true;
                gavetaButton_Click(null, null);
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
                    infoAdicionaisTextBox.Focusable = true;
                    infoAdicionaisTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the product list, or the property list for real-estate companies, as a modal popup
        /// bound to produtoComboBox. Afterwards the product id on ItemAtual decides whether to
        /// refocus the code box or load the chosen product.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            if (Login.AtividadeImobiliariaCompraVenda)
            {
                var listaProduto = new ListaImovel(Contexto)
                { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !(GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Alteracao, null, false, false)) } };

                // Static setting on ListaProduto, so it also affects any other product list opened
                // later in the application.
                Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";   //Todos os Itens

                new Popup(listaProduto, Window.GetWindow(this)).ShowDialog();
            }
            else
            { 
                var listaProduto = new ListaProduto(Contexto,"")
                { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !(GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Alteracao, null, false, false)) } };

                Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";   //Todos os Itens

                new Popup(listaProduto, Window.GetWindow(this)).ShowDialog();
            }

            // No product was chosen in the popup, so focus simply returns to the code box.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
                produtoTextBox.Focus();
            else
            {
                // Reloads the chosen product and takes its base unit and first price; the total
                // here is rounded to cents but, unlike other recalculations, does not subtract the
                // discount.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);

                if (Produto != null)
                {
                    produtoComboBox.Text = Produto.nome_produto;
                    ItemAtual.codi_produto = Produto.codi_produto;
                    ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;
                    ItemAtual.valo_unitario = Produto.prec_unitario1;
                    ItemAtual.valo_total = Math.Round((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto), 2);
                }
            }
        }

        /// <summary>
        /// Runs when the bound quantity is written back to ItemAtual, which requires
        /// NotifyOnSourceUpdated on the binding built in ValidarProduto. It snaps the quantity to
        /// the precision the current format allows, then recomputes the total.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // With the whole-number format "{0:n0}", a fractional quantity is cut down, for
            // example 2.7 becomes 2.
            if (quantidadeTextBox!= null && quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:n0}" && ItemAtual.qtde_produto != Math.Truncate(ItemAtual.qtde_produto ?? 0)) 
                ItemAtual.qtde_produto = Math.Truncate(ItemAtual.qtde_produto ?? 0);

            // With the three-decimal format "{0:n3}", the quantity is rounded to three places, for
            // example 1.23456 becomes 1.235.
            if (quantidadeTextBox != null && quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:n3}" && ItemAtual.qtde_produto != Math.Round((decimal)ItemAtual.qtde_produto, 3))
                ItemAtual.qtde_produto = Math.Round((decimal)ItemAtual.qtde_produto, 3);


            // Total is unit price times quantity rounded to cents, minus discount; for example
            // 3.333 × 3 = 9.999, which becomes 10.00 before the discount is taken off.
            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto) ?? 0, 2) - ItemAtual.valo_desconto;

            // When the length panel is shown, an empty or zero length is replaced by 1 so the
            // metre-based price is not multiplied by zero.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimentoPeca;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
                if (comprimentoPeca == 0)
                {
                    comprimentoPecaTextBox.Text = "1";
                }
            }

            var dataHoraAtual = DateTime.Now;
            // The promotion rule is applied only if some promotion of type "F" is active at the
            // current clock time; the same check is repeated in ValidarProduto and in the unit and
            // product list focus-loss handlers.
            if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataVenda, ItemAtual.codi_produto ?? 0, ItemAtual);

        }

        /// <summary>
        /// Reprices the line for the newly selected unit: if the unit exists in the table, the
        /// price comes from PrecoOriginalDoProduto for that unit and becomes the new system price;
        /// otherwise it falls back to the product's first price.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.SelectedItem == null
                || unidadeMedidaComboBox.SelectedValue == null) return;
            // The unit list is filled only by ValidarProduto, so without a product there is
            // nothing to price.
            if (Produto == null) return;

            ItemAtual.codi_unidade_medida = (unidadeMedidaComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;
            var und = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida);
            if (und == null)
                ItemAtual.valo_unitario = Produto.prec_unitario1;
            else
            {
                ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, ItemAtual.codi_unidade_medida, FormaDePagamento);
                PrecoUnitarioSistema = ItemAtual.valo_unitario ?? 0;
            }

            // A missing or non-positive quantity is reset to 1 so the total below is never zero
            // because of an empty quantity.
            if (ItemAtual.qtde_produto <= 0 || ItemAtual.qtde_produto == null)
                ItemAtual.qtde_produto = 1;

            // For linear-metre sales the unit price is per metre; for example 12.00 with a piece
            // length of 2.5 gives 30.00 per piece.
            if (ItemAtual.comp_peca_metro > 0 && ItemAtual.comp_peca_metro != null)
                ItemAtual.valo_unitario *= ItemAtual.comp_peca_metro;

            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto) ?? 0, 2) - ItemAtual.valo_desconto;
        }

        /// <summary>
        /// A zero-width unit list is skipped: focus goes on to the product list when coming from
        /// quantity, otherwise back to quantity. Without a selected product, focus goes back to the
        /// code box.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.Width == 0)
                if (e.OldFocus == quantidadeTextBox) produtoComboBox.Focus();
                else quantidadeTextBox.Focus();

            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Entering the code box clears the product and unit selections and sets the heading text
        /// and colour according to the price-lookup mode.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoComboBox.SelectedValue = null;
            unidadeMedidaComboBox.SelectedValue = null;

            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Lançamento de Itens na Venda";
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Resolves the text in produtoTextBox into Produto and loads the item from it. It returns
        /// false when the text is empty, no active or inactive product matches, several inactive
        /// products share the reference, or the product has no base unit. When
        /// atualizarPrecoUnitario is false, the current unit price is kept.
        /// </summary>
        private bool ValidarProduto(bool atualizarPrecoUnitario)
        {
            // Starts from no product and a locked unit list; the list is re-enabled only when a
            // packaging unit is added below.
            Produto = null;
            unidadeMedidaComboBox.IsEnabled = false;

            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            var codigoProdutoDigitado = produtoTextBox.Text;

            long codigoBarrasBusca;
            long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
            var referenciaBuscar = "";

            // Reference lookup runs for an "R" prefix, when the company searches by reference, or
            // when the text is not a nonzero number, for example "ABC-1" (parses to 0).
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheVenda.UtilizaBuscaPorReferencia || codigoBarrasBusca == 0)
            {
                // With the "R" prefix, only the part after that first "R" is used.
                referenciaBuscar = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                Produto = Contexto.ralritor_produto.FirstOrDefault((p) =>
                                                          p.nume_referencia_fabricante == referenciaBuscar
                                                          && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                if (Produto != null)
                {
                    // On a reference hit the code box is rewritten to the product's barcode; when
                    // several products share the reference, the first one found is kept and the
                    // operator is told so.
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    var produtosComMesmaReferencia = Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (produtosComMesmaReferencia > 1)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + produtosComMesmaReferencia + " produtos com a Referência " + referenciaBuscar + ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).",
                            CorFundo.Vermelho_Padrao);
                }
                else if (produtoTextBox.Text.StartsWith("R")) return false;
            }

            var pesagemBalanca = false;
            var codigoCombinacaoGrade = (int)(ItemAtual.codi_combinacao_grade ?? 0);
            
            // Barcode path: the code box is rewritten to the parsed number (or emptied when
            // parsing gave 0) and cut to 13 digits before scale and grade labels are recognised.
            if (Produto == null)
            {
                produtoTextBox.Text = (codigoBarrasBusca == 0) ? "" : codigoBarrasBusca.ToString();
                if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codigoBarrasBusca.ToString().Substring(0, 13);//62131800118137
                long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);

                // Scale labels are 13 digits starting with "2". The product code is read from
                // position 1 with the length from the company parameter (6 if unset or invalid);
                // for "2000123005004" that is "000123", so the search uses 123.
                if (GridDetalheVenda.UtilizaEtiquetaBalanca && !string.IsNullOrEmpty(produtoTextBox.Text))
                    pesagemBalanca = produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 1) == "2"; //Ex: 2131718393693

                int tamanhoCodigoInterno;
                if (pesagemBalanca)
                {
                    var TamanhoCodigoProdutoEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                    int.TryParse(TamanhoCodigoProdutoEtiquetaBalanca, out tamanhoCodigoInterno);
                    if(tamanhoCodigoInterno == 0) tamanhoCodigoInterno = 6;
                    long.TryParse(produtoTextBox.Text.Substring(1, tamanhoCodigoInterno), out codigoBarrasBusca);
                    produtoTextBox.Text = (codigoBarrasBusca == 0) ? "" : codigoBarrasBusca.ToString();
                }

                codigoCombinacaoGrade = ItemAtual.codi_combinacao_grade ?? 0;
                // Grade labels are 13 digits starting with "300": four digits give the grade
                // combination and the last six the product code. For "3000042001234" the
                // combination is 42 and the barcode searched is 1234.
                if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300") //Etiqueta de Grade
                {
                    codigoCombinacaoGrade = short.Parse(produtoTextBox.Text.Substring(3, 4));
                    produtoTextBox.Text = produtoTextBox.Text.Substring(7, 6);
                    long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
                }

                // Real-estate companies exclude properties whose status is "V"; other companies
                // filter by company only when products are kept per company.
                if (Login.AtividadeImobiliariaCompraVenda)
                    Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && p.stat_atual_imovel != "V");
                else
                    Produto = Contexto.ralritor_produto.FirstOrDefault(p =>
                                                                  p.codi_barras == codigoBarrasBusca
                                                                  && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            }

            // With no active match, an inactive product is looked up by the same reference or
            // barcode; if one is found, it is reactivated and reloaded, so validating a code can
            // change the catalogue.
            if (Produto == null)  //Busca um produto inativo
            {
                ralritor_produto_inativo produtoInativoExistente;

                if (!string.IsNullOrEmpty(referenciaBuscar))
                {
                    produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault((p) => p.nume_referencia_fabricante == referenciaBuscar
                                                                                                && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                    if (produtoInativoExistente != null)
                    {
                        var produtosComMesmaReferencia = Contexto.ralritor_produto_inativo.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                        if (produtosComMesmaReferencia > 1)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + produtosComMesmaReferencia + " produtos INATIVOS com a Referência " + referenciaBuscar + "\nReative o poduto correto no Cadastro de Produtos Inativos.",
                                CorFundo.Vermelho_Padrao);
                            return false;
                        }
                    }
                }
                else
                    produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca
                                                                                              && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                if (produtoInativoExistente == null) return false;

                GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
            }

            // From here Produto is not null; the item takes its id and base unit, and the typed
            // quantity (dots stripped before parsing) replaces the current one when it parses.
            ItemAtual.codi_produto = Produto.codi_produto;
            ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;

            decimal qtde = 0;
            if (decimal.TryParse(quantidadeTextBox.Text.Replace(".", ""), out qtde)) ItemAtual.qtde_produto = qtde;

            // System price for the base unit and payment form; it becomes PrecoUnitarioSistema
            // before any per-metre multiplication, so later comparisons use the per-unit price.
            if (atualizarPrecoUnitario)
            {
                ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, ItemAtual.codi_unidade_medida ?? 0, FormaDePagamento);
                PrecoUnitarioSistema = ItemAtual.valo_unitario ?? 0;
                if (ItemAtual.comp_peca_metro > 0 && ItemAtual.comp_peca_metro != null)
                {
                    ItemAtual.valo_unitario *= ItemAtual.comp_peca_metro;
                }
            }

            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto) ?? 0, 2);

            var msc = new List<ItemCaixaCombinacao>();

            // A product without a base unit cannot be sold, because the unit list needs at least
            // that entry.
            if (Produto.geral_unidade_medida_unitaria == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto " + Produto.codi_barras + "-" + Produto.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Vermelho_Erro);
                return false;
            }

            msc.Add(new ItemCaixaCombinacao(null, Produto.codi_unidade_medida_unitaria.Value, Produto.geral_unidade_medida_unitaria.unid_medida + "-" + Produto.geral_unidade_medida_unitaria.desc_unidade_medida));

            // A zero price turns off scale handling, which also keeps the fixed-price branch below
            // from dividing by zero.
            if (ItemAtual.valo_unitario == 0) pesagemBalanca = false;

            // Both scale modes read five digits at position 7 of the text as typed. For
            // "2000123005004" that is "00500": with fixed-price labels it is a value of 5.00, and
            // at 12.50 per unit the quantity becomes 0.4. Otherwise it is a weight of 0.5.
            if (pesagemBalanca)
            {
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")     //Balança com preço fixo
                {
                    var valorProduto = codigoProdutoDigitado.Substring(7, 5);
                    decimal valor;
                    decimal.TryParse(valorProduto, out valor);
                    ItemAtual.qtde_produto = Math.Round((valor / 100) / ItemAtual.valo_unitario ?? 1, 3);
                    ItemAtual.valo_total = Math.Round(valor / 100, 2);
                }
                else
                {
                    var qtdeProduto = codigoProdutoDigitado.Substring(7, 5);
                    decimal qtde1;
                    decimal.TryParse(qtdeProduto, out qtde1);
                    ItemAtual.qtde_produto = Math.Round(qtde1 / 1000, 3);
                    ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto) ?? 0, 2);
                }
            }
            else if (GridDetalheVenda.UtilizaVendaPorEmbalagem && Produto.geral_unidade_medida_embalagem != null)
            {
                msc.Add(new ItemCaixaCombinacao(null, Produto.codi_unidade_medida_embalagem.Value, Produto.geral_unidade_medida_embalagem.unid_medida + "-" + Produto.geral_unidade_medida_embalagem.desc_unidade_medida  + "  Com " + Produto.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }

            // Replacing the items and selecting index 0 may raise
            // UnidadeMedidaComboBox_OnSelectionChanged, which reprices for the base unit. The base
            // unit and a quantity of at least 1 are set again afterwards.
            unidadeMedidaComboBox.ItemsSource = msc;
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;
            if (ItemAtual.qtde_produto <= 0 || ItemAtual.qtde_produto == null)
                ItemAtual.qtde_produto = 1;

            var dataHoraAtual = DateTime.Now;
            if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataVenda, Produto.codi_produto, ItemAtual);

            // A product without a price must be priced by hand, so the price box becomes editable
            // and the line is flagged as manually priced.
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 || GridDetalheVenda.PermiteAlterarPrecoUnitario;
            if (ItemAtual.valo_unitario == 0) ItemAtual.stat_preco_manual = true;

            // The quantity binding is rebuilt for each product: scale items and fractional units
            // get three decimals, others whole numbers, and QuantidadeTextBox_OnSourceUpdated uses
            // this format to snap entered values.
            var quantidade = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
            if (pesagemBalanca || TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel))
                quantidade.StringFormat = "{0:n3}";
            else
                quantidade.StringFormat = "{0:n0}";

            quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, quantidade);
            produtoComboBox.Text = Produto.nome_produto;
            ItemAtual.codi_produto = Produto.codi_produto;

            // Only products with a colour, lot, size or expiry grade show the combination panel.
            // Others get combination 0 and the panel collapses.
            if (GridDetalheVenda.UtilizaGradeDeProdutos)
            {
                if (TrataBooleano.EhVerdadeiro(Produto.stat_grade_cor)
                    || TrataBooleano.EhVerdadeiro(Produto.stat_grade_lote)
                    || TrataBooleano.EhVerdadeiro(Produto.stat_grade_tamanho)
                    || TrataBooleano.EhVerdadeiro(Produto.stat_grade_vencimento))
                {
                    SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                        SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, Produto.codi_produto)
                        , combinacaoGradeComboBox);
                    painelCombinacaoGrade.Visibility = Visibility.Visible;
                    if (combinacaoGradeComboBox.Items.Count == 0)
                    {
                        // With no combinations listed for the product, the list falls back to
                        // every combination above zero.
                        combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                    }
                    else
                    {
                        combinacaoGradeComboBox.SelectedValue = codigoCombinacaoGrade;
                        // When the combination came from a "300" grade label, the list is taken
                        // out of the tab order so focus skips it; short barcodes keep it
                        // focusable.
                        combinacaoGradeComboBox.Focusable = codigoBarrasBusca.ToString().Length < 4 || !codigoProdutoDigitado.Substring(0, 3).Contains("300");
                    }
                    ItemAtual.codi_combinacao_grade = (short)codigoCombinacaoGrade;
                }
                else
                {
                    ItemAtual.codi_combinacao_grade = 0;
                    painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                }
            }

            // Linear-metre products lock the unit list and show the length panel; for other
            // products the panel is Hidden rather than Collapsed, which the quantity key handler
            // treats as not collapsed.
            if (TrataBooleano.EhVerdadeiro(Produto.stat_venda_por_metro_linear))
            {
                unidadeMedidaComboBox.IsEnabled = false;
                comprimentoStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                comprimentoStackPanel.Visibility = Visibility.Hidden;
            }

            return true;
        }

        /// <summary>
        /// Leaving the quantity box refreshes price editability and the manual flag for zero
        /// prices. If focus lands on the confirm button, a Return keypress is simulated so that
        /// button receives Enter at once.
        /// </summary>
        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 || GridDetalheVenda.PermiteAlterarPrecoUnitario;
            if (ItemAtual.valo_unitario == 0) ItemAtual.stat_preco_manual = true;

            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoTextBox.Focus();
                return;
            }

            if (e.NewFocus == confirmarButton) 
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// The product list loads on first focus: for real estate, type "P" properties not in
        /// status "V"; otherwise products whose type is contained in "PSI".
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0)
            {
                if (Titanium.Login.AtividadeImobiliariaCompraVenda)
                    produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto == "P" && p.stat_atual_imovel !="V", "", true).ListaItens;
                else
                    produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto)).ListaItens;
            }

            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Lançamento de Itens na Venda";
                labelInserirItem.Background = Brushes.Transparent;

                // In normal mode, focusing the list sets the preferred product on the item when
                // its barcode parses and matches a product; an unmatched code leaves the item
                // unchanged.
                if (!string.IsNullOrEmpty(ProdutoPreferencial))
                {
                    long codigoProdutoPreferencial = 0;
                    long.TryParse(ProdutoPreferencial, out codigoProdutoPreferencial);

                    var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoProdutoPreferencial
                        && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                    if (produto != null)
                    {
                        ItemAtual.codi_produto = produto.codi_produto;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the line: empty code closes the window; price-lookup mode or a code of "0" only
        /// reselects the code. Otherwise the product is rechecked and quantity, price, length and
        /// stock are validated in turn, each failure focusing the field to fix.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                Close();
                return;
            }

            if (ConsultandoPrecos || produtoTextBox.Text == "0")
            {
                produtoTextBox.SelectAll();
                produtoTextBox.Focus();
                return;
            }

            // The product is validated again only when none is loaded. It is repriced only when no
            // system price was loaded yet, so a price the operator typed is kept. The final check
            // makes sure the chosen product id still exists.
            if (Produto == null && !ValidarProduto(PrecoUnitarioSistema == -1) || !Contexto.ralritor_produto.Any(p => p.codi_produto == ItemAtual.codi_produto))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Produto corretamente.", CorFundo.Vermelho_Erro);
                produtoTextBox.Focus();
                return;
            }

            // Quantity is reparsed from the text box rather than trusting the bound value, and an
            // unparsable text becomes 0, which the next check rejects.
            decimal qtde = 0;
            decimal.TryParse(quantidadeTextBox.Text, out qtde);
            ItemAtual.qtde_produto = qtde;

            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho_Erro);
                quantidadeTextBox.Focus();
                return;
            }

            // Without the parameter, any quantity above 999 is refused, including fractional
            // values such as 999.5.
            if (ItemAtual.qtde_produto > 999 && !PermiteAcimaMilUn)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade deve ser MENOR que 1.000.", CorFundo.Vermelho_Erro);
                quantidadeTextBox.Focus();
                return;
            }

            // Non-fractional products reject any decimal part; for example 2.5 leaves 0.5 after
            // truncation and is refused.
            if (!TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel) && (ItemAtual.qtde_produto - Math.Truncate(ItemAtual.qtde_produto ?? 0)) > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + Produto.nome_produto + " não pode ser vendido FRACIONADO.", CorFundo.Vermelho_Erro);
                quantidadeTextBox.Focus();
                return;
            }

            // The price shown in the box becomes the item's unit price; a value that does not
            // parse becomes 0.
            decimal valorUnitario = 0;
            decimal.TryParse(valorUnitarioTextBox.Text, out valorUnitario);
            ItemAtual.valo_unitario = valorUnitario;

            // A zero or negative total is forced to 0 and needs a yes from the operator; a no
            // returns focus to the price box if editable, or to the code box otherwise.
            if (ItemAtual.valo_total <= 0)
            {
                ItemAtual.valo_total = 0;
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma o Valor TOTAL do Item = 0,00 ? ", CorFundo.Vermelho_Padrao, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                {
                    if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                    else produtoTextBox.Focus();
                    return;
                }
            }
            // Unit prices of 10000 or more need explicit confirmation; declining sends focus back
            // the same way as the zero-total case.
            var prossegue = ItemAtual.valo_unitario < 10000 || MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", atenção! Você confirma o Valor Unitário de R$ " + string.Format("{0:n2}", ItemAtual.valo_unitario) + " ?", CorFundo.Vermelho_Padrao, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim;
            if (!prossegue)
            {
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
                return;
            }

            // A price below current cost always warns, and blocks the sale unless the company
            // allows selling below the last purchase cost.
            if (ItemAtual.valo_unitario < Produto.prec_custo_atual_unitario)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", O Valor Unitário está ABAIXO do Preço de Custo Atual (R$ ", string.Format("{0:n2}", Produto.prec_custo_atual_unitario), ")"), CorFundo.Amarelo_Alerta);

                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_VENDA_COM_PRECO_ABAIXO_DO_CUSTO_DA_ULTIMA_COMPRA_SN) != "S")
                {
                    if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                    else produtoTextBox.Focus();
                    return;
                }
            }

            // For linear-metre products a piece length of zero or less, or one that does not
            // parse, is refused.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal comprimentoPeca;
                decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
                if (comprimentoPeca <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Comprimento da Peça não informado corretamente.", CorFundo.Vermelho_Erro);
                    comprimentoPecaTextBox.Focus();
                    return;
                }
            }

            var codigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedida);
            var somenteUnidadeMedida = unidadeMedida == null ? "" : unidadeMedida.unid_medida;

            // Stock is compared in base units: selling by packaging multiplies by the units per
            // package, for example 3 boxes of 12 are checked as 36.
            var qtdeDigitada = ItemAtual.qtde_produto;
            if (codigoUnidadeMedida == Produto.codi_unidade_medida_embalagem) qtdeDigitada = ItemAtual.qtde_produto * Produto.qtde_unidade_embalagem;  //Vendendo por Cx

            // Services (type "S") skip the stock check, and it runs only when both stock control
            // and the no-stock warning are enabled.
            if (Produto.tipo_produto != "S" && GridDetalheVenda.UtilizaControleDeEstoque && GridDetalheVenda.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                var estoqueBalcao = GerenciadorEstoqueProdutos.ObterEstoqueBalcao(ItemAtual.codi_produto.Value, ItemAtual.codi_combinacao_grade ?? 0, DataVenda, Login.EmpresaRegistrada.codi_empresa);
                if (qtdeDigitada > estoqueBalcao)
                {
                    var mensagem = "Opa ! O ESTOQUE em " +
                                               DataVenda.ToShortDateString() + "  é de " +
                                               string.Format("{0:n3}", estoqueBalcao) + " " +
                                               somenteUnidadeMedida + " \n";

                    mensagem += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";

                    // Users with the no-stock sale permission may confirm anyway; others only see
                    // the balance and go back to quantity.
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                    {
                        if (MensagemAlerta.Pergunta(mensagem, CorFundo.Vermelho_Padrao, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em "
                                                                       + DataVenda.ToShortDateString() + "  é de "
                                                                       + string.Format("{0:n3}", estoqueBalcao) + " "
                                                                       + somenteUnidadeMedida, CorFundo.Amarelo_Alerta);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }

            // Cost and total charges (ICMS, federal tax, ISSQN and commission percentages summed)
            // are copied to the item just before handing it over.
            ItemAtual.cust_unitario = Produto.prec_custo_atual_unitario;
            ItemAtual.perc_encargos_sobre_venda = Produto.perc_icms_venda + Produto.perc_imposto_federal + Produto.perc_issqn + Produto.perc_comissao_venda;

            SelecaoSucesso(null, null);

            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// Typing "*" after a number turns that number into the quantity and clears the code box
        /// for the product code; for example 5, then *, then 63894 sells five units. Pressing "*"
        /// on an empty box jumps to quantity.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply || (e.Key == Key.D8 && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
            {
                e.Handled = true;
                if (!string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    quantidadeTextBox.Text = produtoTextBox.Text;
                    produtoTextBox.Text = ""; //Essa quantidade + Shift* Quer dizer que a quantidade vem antes do codigo do produto Ex 5 SHIFT* 63894 , ou seja 5 vorezes 
                }
                else
                    quantidadeTextBox.Focus();
                return;
            }

            // Return on an empty box opens the product list, showing a loading notice when it is
            // not loaded yet; otherwise the code is validated with repricing.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                    {
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                        labelInserirItem.Background = Brushes.Yellow;
                    }
                    produtoComboBox.Focus();
                }
                else if (!ValidarProduto(true))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Produto não foi localizado.", CorFundo.Amarelo_Alerta);
                    produtoTextBox.Text = "";
                }
                else
                {
                    if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable) combinacaoGradeComboBox.Focus();
                    else if (comprimentoStackPanel.Visibility == Visibility.Visible && comprimentoPecaTextBox.Focusable) quantidadeTextBox.Focus();
                    else
                    {
                        // Focus priority after a valid product: quantity when the pause setting is
                        // on, then a unit list with more than one entry, then an editable price.
                        // When none apply, the item is confirmed at once.
                        if (GridDetalheVenda.UtilizaPausaParaDigitarQuantidade)
                            quantidadeTextBox.Focus();
                        else if (unidadeMedidaComboBox.Items.Count > 1)
                            unidadeMedidaComboBox.Focus();
                        else if (valorUnitarioTextBox.Focusable)
                            valorUnitarioTextBox.Focus();
                        else
                            confirmarButton_OnClick(null, null);
                    }
                }
            }
        }

        private void MultiplicaButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up arrow returns to the product code.
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }

            if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Tab) //Tab para o leitor de código de barras nao pular 2 campos
            {
                e.Handled = true;
                // When price, unit and length are all unavailable, focus jumps straight to
                // confirm; otherwise it moves to the next control in tab order.
                if (!valorUnitarioTextBox.Focusable && !unidadeMedidaComboBox.IsEnabled && comprimentoStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                {
                    UIElement keyboardFocus = e.OriginalSource as UIElement;
                    keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Refreshes the heading text and colour for the current mode.
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Lançamento de itens na Venda";
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        private void gavetaButton_Click(object sender, RoutedEventArgs e)
        {
            GerenciadorImpressoras.AcionaGaveta();
        }

        /// <summary>
        /// Reprices from the system price of the current unit times the piece length entered; for
        /// example 12.00 per metre with 2.5 gives 30.00, and a length that does not parse gives 0.
        /// </summary>
        private void comprimentoPecaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Produto == null) return;
            decimal comprimentoPeca;
            decimal.TryParse(comprimentoPecaTextBox.Text, out comprimentoPeca);
            ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, ItemAtual.codi_unidade_medida ?? 0, FormaDePagamento);
            PrecoUnitarioSistema = ItemAtual.valo_unitario ?? 0;
            ItemAtual.valo_unitario *= comprimentoPeca;
            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto) ?? 0, 2);
        }

        /// <summary>
        /// Opens the grade combination list filtered by the current product, or unfiltered when
        /// none is loaded, returning the choice into combinacaoGradeComboBox.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            if (Produto == null)
            {
                var listaCombinacaoGrade = new ListaCombinacaoDeGrades() 
                { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) } };
                new Popup(listaCombinacaoGrade, Window.GetWindow(this)).ShowDialog();
            }
            else
            {
                var listaCombinacaoGrade = new ListaCombinacaoDeGrades(Contexto, Produto)
                { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) } };
                new Popup(listaCombinacaoGrade, Window.GetWindow(this)).ShowDialog();
            }
        }

        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles price-lookup mode. Assigning a blank item first means LimparTela carries the
            // blank item's values instead of the last product's price. The heading and button
            // caption are then switched to match.
            ConsultandoPrecos = !ConsultandoPrecos;
            ItemAtual = new ralritor_venda_item();

            LimparTela();

            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Background = Brushes.Purple;
                consultarPrecoButton.Titulo = "Desliga Ver Preço";
            }
            else
            {
                labelInserirItem.Content = "Lançamento de itens na Venda";
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Ver Preço";
            }

            produtoTextBox.Focus();
        }

        /// <summary>
        /// Return moves to the confirm button; Up goes back to the product code.
        /// </summary>
        private void teclasUpOuEnter_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                confirmarButton.Focus();
            }
            else if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
                return;
            }
        }

        private void unidadeMedidaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Reapplies any active promotion after a unit change; moving focus from the unit list
            // to the price-lookup button confirms the item.
            var dataHoraAtual = DateTime.Now;
            if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataVenda, ItemAtual.codi_produto ?? 0, ItemAtual);

            if (e.NewFocus == consultarPrecoButton)
                confirmarButton_OnClick(null, null);
        }

        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the product list with a code typed, to anywhere but the code box, validates
            // with repricing, and failure returns focus to the code box.
            if (!string.IsNullOrEmpty(produtoTextBox.Text))
                if (e.NewFocus != produtoTextBox)
                    if (!ValidarProduto(true))
                    {
                        produtoTextBox.Focus();
                        return;
                    }

            var dataHoraAtual = DateTime.Now;
            if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
                GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, FormaDePagamento, CodigoCliente, DataVenda, ItemAtual.codi_produto ?? 0, ItemAtual);

            if (e.NewFocus is System.Windows.Controls.Primitives.ToggleButton)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab); //Se escolher pela lista va para o campo de Quantidade e nao repita o cursor pro produtoCampo
        }

        /// <summary>
        /// Live total while typing quantity: unit price times parsed quantity, without rounding or
        /// discount; an unparsable text gives a total of 0.
        /// </summary>
        private void QuantidadeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal quantidade = 0;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.valo_total = ItemAtual.valo_unitario * quantidade;
        }

        /// <summary>
        /// System price sentinel: -1 means none loaded. It is set whenever the product's price is
        /// looked up for a unit, and is compared with typed prices to flag manual edits.
        /// </summary>
        private decimal PrecoUnitarioSistema = (-1);
        private void ValorUnitarioTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal valorUnitario;
            // Dots are stripped before parsing, and text that still fails to parse leaves the
            // total unchanged.
            if (!decimal.TryParse(valorUnitarioTextBox.Text.Replace(".", ""), out valorUnitario)) return;
            ItemAtual.valo_total = Math.Round((valorUnitario * ItemAtual.qtde_produto) ?? 0, 2) - ItemAtual.valo_desconto;
            // A price typed in an editable box that differs from the loaded system price marks the
            // line as manually priced; the flag is never cleared here once set.
            if (valorUnitarioTextBox.IsEnabled && !valorUnitarioTextBox.IsReadOnly
                && PrecoUnitarioSistema != -1 && PrecoUnitarioSistema != valorUnitario)
                ItemAtual.stat_preco_manual = true;
        }
        #endregion
    }
}
