/*
 * A window for entering each item a customer takes away in an exchange during a sales return, and
 * for looking up prices. The user types a barcode, a manufacturer reference or a scale-label code
 * into the product box, or picks a product from the combo. ValidarProduto or
 * produtoComboBox_SourceUpdated then loads that product into ItemAtual, the window's DataContext:
 * it picks the price from the price table, fills the unit, grade and length controls and rebinds
 * the quantity format. Edit handlers recompute the total as fields change. Confirming runs the
 * quantity, value and stock checks, raises SelecaoSucesso and resets the screen for the next item.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Brushes = System.Windows.Media.Brushes;
using MessageBox = System.Windows.Forms.MessageBox;
using Keys = System.Windows.Forms.Keys;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

#endregion

namespace Ralritor.Movimento.DevolucaoVenda
{
    public partial class SelecaoDevolucaoTrocaItem : Window
    {
        /// <summary>
        /// Chooses the price column: 1 uses prec_unitario1, and any other value uses prec_unitario2
        /// unless that price is zero.
        /// </summary>
        private readonly short NumeroPrecoBase;
        /// <summary>
        /// When true, confirming only looks the product up and shows its price, and no item is
        /// handed to SelecaoSucesso subscribers.
        /// </summary>
        public bool ConsultandoPrecos = false;
        private ralritor_devolucao_troca_item _ItemAtual;
        /// <summary>
        /// The return this exchange belongs to; its linked sale supplies the payment form used when
        /// pricing by unit of measure.
        /// </summary>
        private ralritor_devolucao_venda _devolucao;

        /// <summary>
        /// Backing delegate for SelecaoSucesso, combined and removed by hand in the event accessors
        /// and invoked at the end of a successful confirm.
        /// </summary>
        private EventHandler _SelecaoSucesso;

        /// <summary>
        /// Date passed to the counter stock lookup and shown in stock messages; the constructor
        /// sets it from the return date, not from the sale.
        /// </summary>
        public DateTime DataVenda;
        /// <summary>
        /// Entity context shared with the caller; every product, unit and grade query in this
        /// window runs against it.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Price taken from the price table when a product loads; the unit price box falls back to
        /// it when the typed value is invalid or not positive.
        /// </summary>
        private decimal ValorOriginalProduto;
        /// <summary>
        /// Read once in the constructor; when false, confirming refuses quantities above 999.
        /// </summary>
        private bool PermiteAcimaMilUn;

        public ralritor_devolucao_troca_item ItemAtual
        {
            get => _ItemAtual;
            set
            {
                _ItemAtual = value;
            }
        }


        public ralritor_devolucao_venda Devolucao
        {
            get => _devolucao;
            set
            {
                _devolucao = value;
            }
        }

        /// <summary>
        /// Subscribers are invoked with a null sender and null arguments. They must read ItemAtual
        /// during the call, because LimparTela replaces it right after.
        /// </summary>
        public event EventHandler SelecaoSucesso
        {
            add { _SelecaoSucesso = (EventHandler) Delegate.Combine(_SelecaoSucesso, value); }
            remove { _SelecaoSucesso = (EventHandler) Delegate.Remove(_SelecaoSucesso, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        

        /// <summary>
        /// The return must have a data_devolucao value, since .Value on an empty nullable throws.
        /// InitializeComponent has to run before any control is touched, and LimparTela comes last
        /// so the screen starts with a fresh item bound.
        /// </summary>
        public SelecaoDevolucaoTrocaItem(short numeroPrecoBase, ralritor_devolucao_venda devolucao, RalritorEntidades contexto)
        {
            DataVenda = devolucao.data_devolucao.Value;
            NumeroPrecoBase = numeroPrecoBase;
            Devolucao = devolucao;
            Contexto = contexto;
            InitializeComponent();
            // Locks the unit price box to keyboard focus unless price editing is allowed; later
            // paths also unlock it when the loaded price is zero.
            valorUnitarioTextBox.Focusable = GridDetalheDevolucaoVenda.PermiteAlterarPrecoUnitario;
            PermiteAcimaMilUn = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_PERMITE_QUANTIDADE_ACIMA_DE_MIL_UNIDADES_NA_VENDA_SN)
                == "S";

            // The grade panel is shown only when product grades are in use; loading a product may
            // hide it again.
            painelCombinacaoGrade.Visibility = GridDetalheDevolucaoVenda.UtilizaGradeDeProdutos ? 
                Visibility.Visible: Visibility.Collapsed;

            // With the electronic drawer setting off, the button is hidden but keeps its layout
            // space.
            if (  GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) != "S")
                gavetaButton.Visibility = Visibility.Hidden;

            // The length panel starts visible only when sales by linear metre are enabled; each
            // product load then sets it from the product's own flag.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S")
                    comprimentoStackPanel.Visibility = Visibility.Collapsed;
            else
                comprimentoStackPanel.Visibility = Visibility.Visible;



            LimparTela();
        }

        /// <summary>
        /// Centres the window horizontally on the primary screen, using the window's Width, once it
        /// has loaded.
        /// </summary>
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            var screenWidth = SystemParameters.PrimaryScreenWidth;
            Left = (screenWidth / 2) - (Width / 2);
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Starts a new item with quantity 1 and every other value zero, and rebinds the
        /// DataContext so all bound fields point at the new instance. The unit list is emptied and
        /// focus returns to the product box.
        /// </summary>
        public void LimparTela()
        {
            unidadeMedidaComboBox.ItemsSource = null;
            ItemAtual = new ralritor_devolucao_troca_item
            {
                codi_produto = 0,
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_trocada_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario = 0,
                codi_unidade_medida = 0,
                comp_peca_metro = 0,
                codi_combinacao_grade = 0
            };
            DataContext = ItemAtual;
            produtoTextBox.Text = "";
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keyboard shortcuts for the whole window: Esc closes, F8 toggles price lookup, F4 opens
        /// the drawer, and F9 confirms, or closes when the product box is empty.
        /// </summary>
        private void SelecaoVendaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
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
                    cancelarButton_OnClick(null, null);
                else
                    confirmarButton_OnClick(null, null);
            }

            if (e.Key == Key.F4)
            {
                e.Handled = true;
                gavetaButton_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the product list as a modal popup; the chosen product is written back into
        /// produtoComboBox, which leads on to produtoComboBox_SourceUpdated. The view button in the
        /// popup is hidden for users without product-registration permission.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var produtoListaBase = new ListaProduto(Contexto, "");
            produtoListaBase.ListaBaseTela.AbertaComoPopup = true;
            produtoListaBase.ListaBaseTela.ComboBoxRetornoPesquisa = produtoComboBox;
            produtoListaBase.ListaBaseTela.TipoComboBoxItem = typeof(ProdutoItem);
            produtoListaBase.ListaBaseTela.OcultaBotaoVisualizarNaPopUp =
                !GerenciadorPermissoes.UsuarioAtualPossui(
                    Permissoes
                        .Ralritor_Cadastro_ProdutoTL); //O Usuario nao tem como visualizar cadastro. Oculta o visualizar da tela de lista na popup.
            // Set on the ListaProduto type itself, not on this instance, so the value stays set
            // for later uses of the list.
            ListaProduto.TipoProdutoMercadoria = "*";
            new Popup(produtoListaBase, Window.GetWindow(this)).ShowDialog();

        }


        /// <summary>
        /// Runs when the bound quantity is written back, and rounds it to match the format bound
        /// for the current product. The whole-unit format rounds to an integer with decimal.Round's
        /// default to-even rule, so 2.5 becomes 2 and 3.5 becomes 4. The three-decimal format
        /// rounds to three places, so 1.23456 becomes 1.235.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ///Verifica se o usuario deixou de format/arredondar de 3 casas decimais para 0
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat ==
                "{0:###,###,##0}")
                if (ItemAtual.qtde_trocada_produto != decimal.Round(ItemAtual.qtde_trocada_produto))
                    ItemAtual.qtde_trocada_produto = decimal.Round(ItemAtual.qtde_trocada_produto);

            ///Verifica se o usuario deixou de format/arredondar de 0 casas decimais para 3
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat ==
                "{0:###,###,##0.000}")
                if (ItemAtual.qtde_trocada_produto != decimal.Round(ItemAtual.qtde_trocada_produto, 3))
                    ItemAtual.qtde_trocada_produto = decimal.Round(ItemAtual.qtde_trocada_produto, 3);

            // The total here is a plain price times quantity, with no two-place rounding and no
            // discount, unlike the unit-change handler.
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;

            // When the length panel is shown, an empty, unparseable or zero length is reset to 1.
            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                decimal valorTextBox = 0;
                decimal.TryParse(comprimentoPecaTextBox.Text, out valorTextBox);
                if (valorTextBox == 0) comprimentoPecaTextBox.Text = "1";
            }
                
        }

        /// <summary>
        /// Loads a product picked from the combo or the product popup into ItemAtual. It does the
        /// same loading work as ValidarProduto for typed codes, but without scale labels or grade
        /// codes.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
                return;

            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null) return;

            // Keeps any name already typed in the combo, and writes the barcode into the product
            // box so the typed-code paths see a value.
            if (string.IsNullOrEmpty(produtoComboBox.Text))
                produtoComboBox.Text = produtoAtual.nome_produto;
            produtoTextBox.Text = produtoAtual.codi_barras.ToString();

            // The grade selector appears only when grades are in use and the product has a colour,
            // lot, size or expiry grade. With no loaded combinations, the combo falls back to the
            // full list of combinations with a positive code.
            if (GridDetalheDevolucaoVenda.UtilizaGradeDeProdutos &&
                (TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_cor) ||
                 TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_lote) ||
                 TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_tamanho) ||
                 TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_vencimento)))
            {
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                    SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produtoAtual.codi_produto),
                    combinacaoGradeComboBox);
                painelCombinacaoGrade.Visibility = Visibility.Visible;

                if (combinacaoGradeComboBox.Items.Count == 0)
                    combinacaoGradeComboBox.ItemsSource =
                        new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                else
                {
                    var valorSelecionado = combinacaoGradeComboBox.SelectedValue;
                    combinacaoGradeComboBox.SelectedValue = valorSelecionado;
                }
            }
            else
            {
                // Products without grades clear any combination left over from a previous product.
                painelCombinacaoGrade.Visibility = Visibility.Hidden;
                ItemAtual.codi_combinacao_grade = 0;
            }

            // The unit combo stays disabled unless a packaging unit is added below. A product with
            // no base unit stops here after the alert, leaving the unit list and price from
            // before.
            unidadeMedidaComboBox.IsEnabled = false;
            var itens = new List<ItemCaixaCombinacao>();
            if (GerenciadorObjetos.EstaNuloOuZero(produtoAtual.codi_unidade_medida_unitaria))
            {
                MensagemAlerta.Exibe(
                    "Produto " + produtoAtual.codi_barras + "-" + produtoAtual.nome_produto +
                    " sem UNIDADE DE MEDIDA", CorFundo.Laranja);
                return;
            }

            // The base unit is always the first entry. The packaging unit, labelled with how many
            // units it holds, is added only when the product has one and packaging sales are
            // enabled.
            itens.Add(new ItemCaixaCombinacao(null, produtoAtual.codi_unidade_medida_unitaria.Value,
                produtoAtual.geral_unidade_medida_unitaria.unid_medida + "-" +
                produtoAtual.geral_unidade_medida_unitaria.desc_unidade_medida));
            if (produtoAtual.geral_unidade_medida_embalagem != null && GridDetalheDevolucaoVenda.UtilizaVendaPorEmbalagem)
            {
                itens.Add(new ItemCaixaCombinacao(null, produtoAtual.codi_unidade_medida_embalagem.Value,
                    produtoAtual.geral_unidade_medida_embalagem.unid_medida + "-" +
                    produtoAtual.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " +
                    produtoAtual.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }


            // Whatever a selection-changed handler writes to the price while index 0 is chosen is
            // overwritten by the price-table value set next.
            unidadeMedidaComboBox.ItemsSource = itens;
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = produtoAtual.codi_unidade_medida_unitaria;
            // Example: with NumeroPrecoBase 2, prec_unitario1 10.00 and prec_unitario2 9.00 the
            // price is 9.00. If prec_unitario2 is 0 it falls back to 10.00. The same value is kept
            // in ValorOriginalProduto for later fallback.
            ItemAtual.valo_unitario = ValorOriginalProduto = NumeroPrecoBase == 1 || produtoAtual.prec_unitario2 == 0
                ? produtoAtual.prec_unitario1
                : produtoAtual.prec_unitario2;
            if (ItemAtual.qtde_trocada_produto <= 0)
                ItemAtual.qtde_trocada_produto = 1;
            // A product with a zero price always lets the user type a price, so the total can
            // become positive before confirming.
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 ||
                                             GridDetalheDevolucaoVenda.PermiteAlterarPrecoUnitario;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;

            // The quantity binding is rebuilt for each product so its format follows the
            // fractional-unit flag. NotifyOnSourceUpdated must be true for WPF to raise the
            // SourceUpdated event that QuantidadeTextBox_OnSourceUpdated handles.
            var ligacao = new Binding("qtde_trocada_produto");
            ligacao.NotifyOnSourceUpdated = true;
            if (!TrataBooleano.EhVerdadeiro(produtoAtual.stat_unidade_fracionavel))
                ligacao.StringFormat = "{0:###,###,##0}";
            else
                ligacao.StringFormat = "{0:###,###,##0.000}";
            quantidadeTextBox.SetBinding(TextBox.TextProperty, ligacao);
            if (TrataBooleano.EhVerdadeiro(produtoAtual.stat_venda_por_metro_linear))
                comprimentoStackPanel.Visibility = Visibility.Visible;
            else
                comprimentoStackPanel.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Reprices the item when a unit is chosen. GerenciadorProdutos.PrecoOriginalDoProduto
        /// receives the unit and the payment form of the return's linked sale, which is null when
        /// no sale is linked. If the unit code is not found, prec_unitario1 is used.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.SelectedValue == null) return;

            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null) return;

            var formaPagamento = Devolucao.ralritor_venda == null ? null : Devolucao.ralritor_venda.cash_forma_pagamento;
            
            // SelectedItem is cast to ItemCaixaCombinacao, so the combo must only ever hold those
            // items.
            ItemAtual.codi_unidade_medida = ((ItemCaixaCombinacao) unidadeMedidaComboBox.SelectedItem).chaveNumerica;


            var unidadeMedida =
                Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida);
            if (unidadeMedida == null) ItemAtual.valo_unitario = produtoAtual.prec_unitario1;
            else
                ItemAtual.valo_unitario =
                    GerenciadorProdutos.PrecoOriginalDoProduto(produtoAtual,
                        ItemAtual.codi_unidade_medida, formaPagamento);

            if (ItemAtual.qtde_trocada_produto <= 0)
                ItemAtual.qtde_trocada_produto = 1;
            
            // Only this path rounds the product to two places and subtracts valo_desconto.
            // Example: 3 × 3.333 = 9.999, rounded to 10.00, minus a 1.00 discount gives 9.00.
            ItemAtual.valo_total = Math.Round(ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto, 2) - ItemAtual.valo_desconto;
                }

        /// <summary>
        /// Skips a collapsed unit combo, of zero width, in the direction the user was moving:
        /// coming from quantity it goes to the product combo, otherwise to quantity. If no product
        /// is selected, focus goes back to the product box instead.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.Width == 0) //combo desabilitado
                if (ReferenceEquals(e.OldFocus, quantidadeTextBox))
                    produtoComboBox.Focus();
                else
                    quantidadeTextBox.Focus();

            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// The typed price is parsed from the box text. An unparseable, zero or negative value
        /// restores the price-table value kept in ValorOriginalProduto before the total is
        /// recomputed.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var precoUnitarioDigitado = 0M;
            if (!decimal.TryParse(valorUnitarioTextBox.Text, out precoUnitarioDigitado) ||
                precoUnitarioDigitado <= 0)
                ItemAtual.valo_unitario = ValorOriginalProduto;

            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;

            // In price lookup mode focus stays put, so moving on to confirm is not offered.
            if(!ConsultandoPrecos)
                confirmarButton.Focus();
        }

        /// <summary>
        /// Reaching the price box with no product selected puts "*" in the product box. Confirm and
        /// the quantity box's focus-loss handler treat that marker specially.
        /// </summary>
        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Text = "*";
        }

        /// <summary>
        /// Entering the product box clears both combo selections so the next lookup starts clean,
        /// and shows the banner for the current mode.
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
                labelInserirItem.Content = "Lançamento de item levado na TROCA...";
                labelInserirItem.Foreground = Brushes.DarkRed;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }
        

        /// <summary>
        /// Resolves the product box text into a product and loads it into ItemAtual; it returns
        /// false when nothing usable is found. The text may be a manufacturer reference, optionally
        /// prefixed "R"; a plain barcode, cut to 13 digits; a 13-digit scale label starting with
        /// "2"; or a 13-digit code starting with "300" that carries a grade combination.
        /// </summary>
        private bool ValidarProduto()
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            ralritor_produto produtoAtual = null;
            var codigoTextoDigitado = produtoTextBox.Text;
            double codigo;
            // A text that does not parse leaves codigo at 0. Parsing through double also drops
            // leading zeros when the number is written back.
            double.TryParse(produtoTextBox.Text, out codigo);
            if (!string.IsNullOrEmpty(produtoTextBox.Text) &&
                (GridDetalheDevolucaoVenda.UtilizaBuscaPorReferencia || codigo == 0))
            {
                // Reference lookup runs when reference search is enabled or the text is not
                // numeric. A found reference is replaced by that product's barcode. An "R" text
                // with no match fails at once; other misses continue with the numeric code, which
                // for non-numeric text is 0 and then fails the long parse below.
                var refBusca = produtoTextBox.Text.StartsWith("R")
                    ? produtoTextBox.Text.Substring(1).Trim()
                    : produtoTextBox.Text.Trim();
                produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca);
                if (produtoAtual != null)
                    codigo = produtoAtual.codi_barras;
                else if (produtoTextBox.Text.StartsWith("R")) return false;
            }

            // The code is written back from the number, so "000123" becomes "123", and anything
            // over 13 characters is cut to its first 13.
            produtoTextBox.Text = codigo == 0 ? "" : codigo.ToString();
            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codigo.ToString().Substring(0, 13);
            var codigoDigitado = produtoTextBox.Text.Trim();

            var utilizaEtiquetaDeBalanca = false;
            // A scale label needs the label setting, a 13-digit code starting with "2", and an
            // original typed text of at least 12 characters.
            if(GridDetalheDevolucaoVenda.UtilizaEtiquetaBalanca && !string.IsNullOrEmpty(produtoTextBox.Text))
                utilizaEtiquetaDeBalanca = codigoDigitado.Length == 13 && codigoDigitado.Substring(0, 1) == "2" &&
                                           codigoTextoDigitado.Length >= 12;
            if (utilizaEtiquetaDeBalanca)
            {
                // The product code inside the label starts after the first digit and is as long as
                // the configured size, or 6 when the setting is missing or not a number. Example:
                // "2001234015005" with size 6 reads "001234", giving barcode 1234.
                var parameetro = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                var tamanho = 0;
                int.TryParse(parameetro, out tamanho);
                if (tamanho == 0) tamanho = 6;
                double.TryParse(codigoDigitado.Substring(1, tamanho), out codigo);
                produtoTextBox.Text = codigo == 0 ? "" : codigo.ToString();
                codigoDigitado = produtoTextBox.Text.Trim();
            }

            var combinacao = ItemAtual.codi_combinacao_grade;
            // A 13-digit code starting with "300" is split: digits 3 to 6 become the grade
            // combination, and digits 7 to 12 become the number looked up as the barcode. Example:
            // "3000012000345" gives combination 12 and barcode 345.
            if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300")
            {
                var numeroSerie = int.Parse(produtoTextBox.Text.Substring(7, 6));
                combinacao = (short) int.Parse(produtoTextBox.Text.Substring(3, 4));
                produtoTextBox.Text = codigoDigitado = numeroSerie.ToString();
            }

            long codigoBarras;
            // Only a text that parses as a long reaches the barcode lookup, so an empty text
            // returns false here.
            if (!long.TryParse(codigoDigitado, out codigoBarras))
                return false;
            produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);
            if (produtoAtual == null)
            {

                return false;
            }

            {
                ItemAtual.codi_produto = produtoAtual.codi_produto;
                // Same price choice as in the combo path; ValorOriginalProduto is refreshed for
                // the price box fallback.
                ItemAtual.valo_unitario = ValorOriginalProduto =  NumeroPrecoBase == 1 || produtoAtual.prec_unitario2 == 0
                    ? produtoAtual.prec_unitario1
                    : produtoAtual.prec_unitario2;

                ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;

                unidadeMedidaComboBox.IsEnabled = false;
                var itens = new List<ItemCaixaCombinacao>();
                // A product with no base unit is refused with an alert. The product code has
                // already been written to ItemAtual at this point.
                if (produtoAtual.geral_unidade_medida_unitaria == null)
                {
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", O Produto " + produtoAtual.codi_barras + "-" +
                        produtoAtual.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Vermelha);
                    return false;
                }

                itens.Add(new ItemCaixaCombinacao(null, produtoAtual.codi_unidade_medida_unitaria.Value,
                    produtoAtual.geral_unidade_medida_unitaria.unid_medida + "-" +
                    produtoAtual.geral_unidade_medida_unitaria.desc_unidade_medida));

                // A zero price turns off scale handling, which also keeps the value-label division
                // below from dividing by zero.
                if (ItemAtual.valo_unitario == 0) utilizaEtiquetaDeBalanca = false;
                if (utilizaEtiquetaDeBalanca)
                {
                    // Characters 7 to 11 of the typed text hold the weight in thousandths.
                    // Example: "2001234015005" reads "01500", giving a quantity of 1.500 and a
                    // total of 1.500 × price.
                    decimal quantidade = 0;
                    var quantDigitado = codigoTextoDigitado.Substring(7, 5);
                    decimal.TryParse(quantDigitado, out quantidade);
                    ItemAtual.qtde_trocada_produto = Math.Round(quantidade / 1000, 3);
                    ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;

                    // With value labels enabled, the same five characters are a total in cents,
                    // and the quantity is derived from it. Example: "01500" is 15.00; at 10.00 per
                    // unit the quantity is 1.500 and the total stays exactly 15.00.
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")
                    {
                        var valoDigitado = codigoTextoDigitado.Substring(7, 5);
                        decimal valorTotal = 0;
                        decimal.TryParse(valoDigitado, out valorTotal);
                        ItemAtual.qtde_trocada_produto = Math.Round((valorTotal / 100)/ItemAtual.valo_unitario,3);
                        ItemAtual.valo_total = (valorTotal/100);
                    }
                }
                else if (produtoAtual.geral_unidade_medida_embalagem != null && GridDetalheDevolucaoVenda.UtilizaVendaPorEmbalagem)
                {
                    itens.Add(new ItemCaixaCombinacao(null, produtoAtual.codi_unidade_medida_embalagem.Value,
                        produtoAtual.geral_unidade_medida_embalagem.unid_medida + "-" +
                        produtoAtual.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " +
                        produtoAtual.qtde_unidade_embalagem));
                    unidadeMedidaComboBox.IsEnabled = true;
                }


                unidadeMedidaComboBox.ItemsSource = itens;
                unidadeMedidaComboBox.SelectedIndex = 0;
                // The unit is reset to the base unit even when a packaging entry was added,
                // matching the first combo entry.
                ItemAtual.codi_unidade_medida = produtoAtual.codi_unidade_medida_unitaria;
                if (ItemAtual.qtde_trocada_produto <= 0)
                    ItemAtual.qtde_trocada_produto = 1;

                valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 ||
                                                 GridDetalheDevolucaoVenda.PermiteAlterarPrecoUnitario;

                var ligacao = new Binding("qtde_trocada_produto");
                ligacao.NotifyOnSourceUpdated = true;
                // This path binds the same formats tested in
                // QuantidadeTextBox_OnSourceUpdated. A scale label always gets 3 decimals, even
                // for a whole-unit product.
                if (!utilizaEtiquetaDeBalanca && !TrataBooleano.EhVerdadeiro(produtoAtual.stat_unidade_fracionavel))
                    ligacao.StringFormat = "{0:###,###,##0}";
                else
                    ligacao.StringFormat = "{0:###,###,##0.000}";
                quantidadeTextBox.SetBinding(TextBox.TextProperty, ligacao);

                produtoComboBox.Text = produtoAtual.nome_produto;
                ItemAtual.codi_produto = produtoAtual.codi_produto;

                // With grades in use, a "300" code selects its own combination and makes the grade
                // combo non-focusable, so Enter skips it; a plain code keeps the combination
                // already on the item. Products without grades get combination 0 and a hidden
                // panel.
                if (GridDetalheDevolucaoVenda.UtilizaGradeDeProdutos)
                {
                    if (TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_cor) ||
                        TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_lote) ||
                        TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_tamanho) ||
                        TrataBooleano.EhVerdadeiro(produtoAtual.stat_grade_vencimento))
                    {
                        SelecaoItemVendaPdv.CarregarGradesCombinacoes(
                            SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produtoAtual.codi_produto),
                            combinacaoGradeComboBox);
                        painelCombinacaoGrade.Visibility = Visibility.Visible;

                        if (combinacaoGradeComboBox.Items.Count == 0)
                            combinacaoGradeComboBox.ItemsSource =
                                new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                        else
                        {
                            combinacaoGradeComboBox.SelectedValue = combinacao;
                            combinacaoGradeComboBox.Focusable =
                                codigo.ToString().Length < 4 || (!codigo.ToString().Substring(0, 3).Contains("300"));
                        }
                        ItemAtual.codi_combinacao_grade = combinacao;
                    }
                    else
                    {
                        ItemAtual.codi_combinacao_grade = 0;
                        painelCombinacaoGrade.Visibility = Visibility.Hidden;
                    }
                }
                 
                // Products sold by linear metre lock the unit combo and show the length box, whose
                // focus-loss handler multiplies the price by the length.
                if (TrataBooleano.EhVerdadeiro(produtoAtual.stat_venda_por_metro_linear))
                {
                    unidadeMedidaComboBox.IsEnabled = false;
                    comprimentoStackPanel.Visibility = Visibility.Visible;
                }
                else
                    comprimentoStackPanel.Visibility = Visibility.Collapsed;

                return true;
            }
        }
      

        /// <summary>
        /// Unlocks the price box when the price is zero. With no product, or the "*" marker, it
        /// sends focus back to the product box. When moving to the confirm button it simulates a
        /// Return key press.
        /// </summary>
        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 || GridDetalheDevolucaoVenda.PermiteAlterarPrecoUnitario;

            if (string.IsNullOrEmpty(produtoTextBox.Text) || produtoTextBox.Text == "*") produtoTextBox.Focus();
            else if (ReferenceEquals(e.NewFocus, confirmarButton)) KeyboardSimulator.KeyPress(Keys.Return);
        }

        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
                if (labelInserirItem.Content.ToString().Contains("Carregando"))
                    produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto), "").ListaItens;
                else
                {
                    produtoTextBox.Focus();
                    return;
                }
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Lançamento de item levado na TROCA...";
                labelInserirItem.Foreground = Brushes.DarkRed;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Confirms the current item; each check focuses the field to fix and stops at the first
        /// failure. The "*" marker just moves to quantity. If no product is loaded yet, it is
        /// resolved from the product box first. In price lookup mode it stops there, leaving the
        /// price on screen and the code selected for the next lookup.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (produtoTextBox.Text == "*")
            {
                quantidadeTextBox.Focus();
                return;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto) && !ValidarProduto()) return;
            if (ConsultandoPrecos)
            {
                produtoTextBox.SelectAll();
                produtoTextBox.Focus();
                return;
            }

            if (!Contexto.ralritor_produto.Any(p => p.codi_produto == ItemAtual.codi_produto))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto RECUSADO.", CorFundo.Vermelha);
                produtoTextBox.Focus();
                return;
            }

            if (ItemAtual.qtde_trocada_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.",
                    CorFundo.Vermelha);
                quantidadeTextBox.Focus();
                return;
            }

            // The limit applies to the entered quantity, so 999.5 is refused when larger
            // quantities are not allowed.
            if(ItemAtual.qtde_trocada_produto > 999 && !PermiteAcimaMilUn)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MENOR que 1.000.",
                    CorFundo.Vermelha);
                quantidadeTextBox.Focus();
                return;
            }

            if (ItemAtual.valo_total <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Valor TOTAL deve ser MAIOR que ZERO.",
                    CorFundo.Vermelha);
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();

                return;
            }

            // A unit price above 10000 is refused; 10000.00 itself passes.
            if (ItemAtual.valo_unitario > 10000)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Valor UNITÁRIO LIMITADO a R$ 10.000,00.",
                    CorFundo.Vermelha);
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();

                return;
            }

            if (comprimentoStackPanel.Visibility == Visibility.Visible)
            {
                var valorTextBox = 0M;
                decimal.TryParse(comprimentoPecaTextBox.Text, out valorTextBox);
                if (valorTextBox <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Comprimento da Peça não informado corretamente.",
                        CorFundo.Vermelha);
                    comprimentoPecaTextBox.Focus();
                    return;
                }
            }

            
            // Stock is compared in base units. Choosing the packaging unit multiplies the quantity
            // by the units per package, so 3 packages of 12 count as 36.
            var produtoAtual = Contexto.ralritor_produto.First(p => p.codi_produto == ItemAtual.codi_produto);
            var codigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            var unidadeMedida =
                Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedida);
            var unidadeMedidaDigitada = unidadeMedida == null ? "" : unidadeMedida.unid_medida;
            var quantidadeNaUnidadeDeMedidaBase = ItemAtual.qtde_trocada_produto;

            if (codigoUnidadeMedida == produtoAtual.codi_unidade_medida_embalagem)
                quantidadeNaUnidadeDeMedidaBase =
                    ItemAtual.qtde_trocada_produto * produtoAtual.qtde_unidade_embalagem;


            //Caso pergunte permissao para vender sem estoque pode-se caso tambem seja lancado a Devolucao abaixo do estoque
            if (produtoAtual.tipo_produto != "S" && GridDetalheDevolucaoVenda.UtilizaControleDeEstoque &&
                GridDetalheDevolucaoVenda.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                var estoqueVirtual =
                    GerenciadorEstoqueProdutos.ObterEstoqueBalcao(ItemAtual.codi_produto.Value,
                        ItemAtual.codi_combinacao_grade.GetValueOrDefault(), DataVenda,
                        Login.EmpresaRegistrada.codi_empresa);
                if (quantidadeNaUnidadeDeMedidaBase > estoqueVirtual)
                {
                    var msg = "Opa ! O ESTOQUE em " + DataVenda.ToShortDateString() + "  é de " +
                              $"{estoqueVirtual:n3}" +
                              " " + unidadeMedidaDigitada + " \n";
                    msg += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                    // Users with the no-stock permission may go on by answering yes; the second
                    // button cancels back to quantity. Users without it get an alert and cannot
                    // add the item.
                    if (GerenciadorPermissoes.UsuarioAtualPossui(
                        Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                    {
                        if (MensagemAlerta.Pergunta(msg, CorFundo.Amarela, BotoesVisiveis.SimENao) ==
                            BotaoSelecao.Botao2)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " +
                            DataVenda.ToShortDateString() +
                            "  é de " + $"{estoqueVirtual:n3}" + " " + unidadeMedidaDigitada, CorFundo.Laranja);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }

            // Cost and the sum of ICMS, federal tax, ISSQN and commission percentages are copied
            // from the product just before subscribers are notified. LimparTela then starts a new
            // item, so the confirmed instance is only reachable by subscribers during the call.
            ItemAtual.cust_unitario = produtoAtual.prec_custo_atual_unitario;
            ItemAtual.perc_encargos_sobre_venda = produtoAtual.perc_icms_venda + produtoAtual.perc_imposto_federal +
                                                  produtoAtual.perc_issqn + produtoAtual.perc_comissao_venda;
            _SelecaoSucesso?.Invoke(null, null);
            LimparTela();
        }

        /// <summary>
        /// The numpad "*" key puts the marker in the product box and jumps to quantity. Enter with
        /// an empty box moves to the product combo, setting the loading banner when the combo has
        /// no items. Enter with text validates it, clears the box on failure, and on success moves
        /// to the grade combo when it is shown and focusable, otherwise to quantity.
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
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.",
                        CorFundo.Laranja);
                    produtoTextBox.Text = "";
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible &&
                         combinacaoGradeComboBox.Focusable)
                    combinacaoGradeComboBox.Focus();
                else
                    quantidadeTextBox.Focus();
            }
        }

        /// <summary>
        /// Any focus landing on the quantity button is passed straight to the quantity text box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        /// <summary>
        /// Up goes back to the product box. Return or Down goes straight to confirm when there is
        /// no price, unit or length field left to fill; otherwise it simulates Tab to move to the
        /// next control.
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
                if (!valorUnitarioTextBox.Focusable && !unidadeMedidaComboBox.IsEnabled &&
                    comprimentoStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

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
                labelInserirItem.Content = "Lançamento de item levado na TROCA...";
                labelInserirItem.Foreground = Brushes.DarkRed;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Asks the printer manager to open the cash drawer; it is reached from the button or from
        /// F4.
        /// </summary>
        private void gavetaButton_Click(object sender, RoutedEventArgs e)
        {
            GerenciadorImpressoras.AcionaGaveta();
        }

        private void comprimentoPecaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Does nothing when no product is loaded. An unparseable length counts as 0, which
            // makes the unit price and total zero until a valid length is entered.
            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null) return;
            var comprimento = 0M;
            decimal.TryParse(comprimentoPecaTextBox.Text, out comprimento);
            // The per-metre price is worked out again from the price table each time the length
            // box loses focus, so editing the length does not stack. Example: 4.00 per metre × 2.5
            // m gives 10.00 per piece. As in the other paths, a zero second price is swapped
            // for the first.
            ItemAtual.valo_unitario = NumeroPrecoBase == 1 || produtoAtual.prec_unitario2 == 0
                ? produtoAtual.prec_unitario1
                : produtoAtual.prec_unitario2;
            ItemAtual.valo_unitario *= comprimento;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_trocada_produto;
        }

        /// <summary>
        /// Opens the grade-combination list as a popup that writes its choice into the grade combo.
        /// With a product loaded, the list is built from that product; otherwise the general list
        /// is opened.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoAtual == null)
            {
                var listaBase = new Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades();
                listaBase.ListaBaseTela.AbertaComoPopup = true;
                listaBase.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoGradeComboBox;
                listaBase.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);
                new Popup(listaBase, Window.GetWindow(this)).ShowDialog();
            }
            else
            {
                var listaBase =
                    new Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades(Contexto, produtoAtual);
                listaBase.ListaBaseTela.AbertaComoPopup = true;
                listaBase.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoGradeComboBox;
                listaBase.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);
                new Popup(listaBase, Window.GetWindow(this)).ShowDialog();
            }
        }

        /// <summary>
        /// Toggles price lookup mode and resets the item. The banner and the button caption show
        /// which mode is active, and focus returns to the product box.
        /// </summary>
        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {
            ConsultandoPrecos = !ConsultandoPrecos;
            ItemAtual = new ralritor_devolucao_troca_item();
            LimparTela();
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
                consultarPrecoButton.Titulo = "Desligar Consulta de Preços";
            }
            else
            {
                labelInserirItem.Content = "Lançamento de item levado na TROCA...";
                labelInserirItem.Foreground = Brushes.DarkRed;
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Consultar Preços";
            }

            produtoTextBox.Focus();
        }

        /// <summary>
        /// Enter in the price box only moves focus to the confirm button; confirming still needs a
        /// further action on that button.
        /// </summary>
        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                    confirmarButton.Focus();
            }
        }
    }
}
