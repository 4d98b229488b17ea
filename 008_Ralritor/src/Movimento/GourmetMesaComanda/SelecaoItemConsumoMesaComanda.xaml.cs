/*
 * A WPF dialog for adding items to a table or tab, one at a time. A barcode typed in
 * produtoTextBox and confirmed by Return goes through ValidarProduto. That method looks up the
 * product, fills the unit choices, picks the price and rebinds the quantity format. The key and
 * focus handlers guide the cursor from product to quantity, price and confirm.
 * confirmarButton_OnClick checks the quantity, the total and the stock, fills in time and cost,
 * raises SelecaoSucesso and then starts a fresh item. The caller reads FecharConta after the
 * window closes to know whether F7 or the close-account button ended it.
 */
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Gourmet;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using TextBox = System.Windows.Controls.TextBox;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class SelecaoItemConsumoMesaComanda : Window
    {
        /// <summary>
        /// Price table selector: 1 takes the products' table-1 prices; any other value takes table
        /// 2 when that price is positive, else table 1.
        /// </summary>
        private short NumeroPrecoBase;
        /// <summary>
        /// Set to the moment of confirmation and reused for the stock query, the cost query and the
        /// item's stored date and time.
        /// </summary>
        public DateTime DataVenda;
        public GourmetEntidades Contexto;
        /// <summary>
        /// Set only by F7 or fechaContaButton just before Close, so the opener can tell "close the
        /// account" apart from a plain exit.
        /// </summary>
        public Boolean FecharConta = false;
        /// <summary>
        /// Raised with null sender and args once per accepted item. Handlers must read ItemAtual
        /// during the call, because LimparTela replaces it right after.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Last price taken from the product tables; ValorUnitarioTextBox_OnSourceUpdated falls
        /// back to it when the typed price is invalid.
        /// </summary>
        private decimal ValorOriginalProduto;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The item being built; it is also the DataContext, so bindings write into it until
        /// LimparTela swaps in a new instance.
        /// </summary>
        public gourmet_mesa_controle_item ItemAtual { get; set; }

        public SelecaoItemConsumoMesaComanda(short numeroPrecoBase, String idenMesaComanda, GourmetEntidades contexto)
        {
            Contexto = contexto;
            NumeroPrecoBase = numeroPrecoBase;
            InitializeComponent();
            //Colocado aqui porque na construção do form ela ainda não existe
            labelInserirItem.Content = $@"{labelInserirItem.Content} {idenMesaComanda}";
            // Fills the name search combo with products whose code is positive; the last argument
            // passes the stock-display setting through.
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_produto > 0, "", false, GridDetalheConsumoMesaComanda.MostraEstoqueDeItemAoIncluir).ListaItens;
            if (!MapaDeMesas.UtilizaInfoAdicionais)
                informacoesAdicionaisStackPanel.Visibility = Visibility.Collapsed;
            // Creates the first blank item and binds it before the window is shown.
            LimparTela();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Verificações de Finalização e Fechar Conta
            if (String.IsNullOrEmpty(produtoTextBox.Text))
            {
                // Confirming with no product typed ends the entry session instead of failing,
                // which is how F9 on an empty line closes the dialog.
                Close();
                return;
            }
            if (produtoTextBox.Text == "0")
            {
                produtoTextBox.Focus();
                return;
            }
            // The lookup goes by ItemAtual.codi_produto, set by ValidarProduto or the search
            // popup, not by the typed barcode.
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null)
            {
                MensagemAlerta.Exibe("Opa ! Produto RECUSADO.");
                produtoTextBox.Focus();
                return;
            }
            decimal quantidadeVendida = 0;
            // Unparsable text leaves 0, which the next check rejects; accepted quantities run from
            // just above zero up to 999 inclusive.
            decimal.TryParse(quantidadeTextBox.Text, out quantidadeVendida);
            ItemAtual.qtde_produto = quantidadeVendida;
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe("Opa ! Quantidade deve ser MAIOR QUE ZERO.");
                quantidadeTextBox.Focus();
                return;
            }
            if (ItemAtual.qtde_produto > 999)
            {
                MensagemAlerta.Exibe("Opa ! Quantidade deve ser MENOR que 1.000.");
                quantidadeTextBox.Focus();
                return;
            }
            if (ItemAtual.valo_total <= 0)
            {
                MensagemAlerta.Exibe("Opa ! Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.");
                valorUnitarioTextBox.Focus();
                return;
            }
            ItemAtual.info_adicionais = informacoesAdicionaisTextBox.Text;


            // Fills in the product's unitary unit when no unit was chosen, so the unit name lookup
            // below has a key; First throws if that unit row is missing.
            if (ItemAtual.codi_unidade_medida.EstaNuloOuZero())
                ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
            var unidadeMedida = ItemAtual.codi_unidade_medida;
            var quantidadeVendidaBaixaEstoque = ItemAtual.qtde_produto;
            var nomeUnidade = Contexto.geral_unidade_medida.First(p => p.codi_unidade_medida == unidadeMedida).unid_medida;
            // Fallback price when none is set, using the same table rule as NumeroPrecoBase. For
            // example, with base 2, prec_unitario2 = 0 and prec_unitario1 = 10, the price is 10
            // and the total is 10 × quantity.
            if (ItemAtual.prec_unitario.EstaNuloOuZero())
            {
                decimal valor = NumeroPrecoBase == 1 ? produto.prec_unitario1 : produto.prec_unitario2 > 0 ? produto.prec_unitario2 : produto.prec_unitario1;
                ValorOriginalProduto = valor;
                ItemAtual.prec_unitario = valor;
                ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            }
            DataVenda = DateTime.Now;
            // Time and date are stored separately. Sub-second ticks are dropped from the time, and
            // going through the short-date string drops the time of day from the date; that parse
            // depends on the current culture reading back what it formatted.
            ItemAtual.hora_item = TimeSpan.FromSeconds(Math.Floor(DataVenda.TimeOfDay.TotalSeconds));           
            ItemAtual.data_item = DateTime.Parse(DataVenda.ToShortDateString());

            //Se a quantidade é baseada em Embalagem, converte para Unitária
            if (unidadeMedida == produto.codi_unidade_medida_embalagem)
                quantidadeVendidaBaixaEstoque = ItemAtual.qtde_produto * produto.qtde_unidade_embalagem;
            // The stock check runs only when both stock control and the shortage warning are on.
            // On a shortfall, users with the sell-without-stock permission may confirm; others are
            // stopped and sent back to the quantity.
            if (MapaDeMesas.UtilizaControleDeEstoque)
                if (MapaDeMesas.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
                {
                    var estoqueLOCAL = GerenciadorEstoqueProdutos.ObterEstoqueBalcao(ItemAtual.codi_produto.Value, 0, DataVenda, EmpresaRegistrada.codi_empresa);
                    if (quantidadeVendidaBaixaEstoque > estoqueLOCAL)
                    {
                        var stringConfirma = $"Opa ! O ESTOQUE em {DataVenda.ToShortDateString()}  é de {estoqueLOCAL:n3} {nomeUnidade} {"\n"}";
                        stringConfirma += $"Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                        if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                        {
                            if (MensagemAlerta.Pergunta(stringConfirma) == BotaoSelecao.Nao)
                            {
                                this.quantidadeTextBox.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MensagemAlerta.Exibe($"Opa ! O ESTOQUE em {DataVenda.ToShortDateString()}  é de {estoqueLOCAL:n3} {nomeUnidade}");
                            this.quantidadeTextBox.Focus();
                            return;
                        }
                    }
                }
            // Unit cost is the average cost at the sale moment. Total cost uses the unitary
            // quantity and is rounded to 2 places, so 24 × 1.2345 = 29.628 gives 29.63.
            var custoMedioRNF = GerenciadorEstoqueProdutos.ObterCustoMedio(null, ItemAtual.codi_produto.Value, 0 , DataVenda, EmpresaRegistrada.codi_empresa);
            ItemAtual.cust_unitario = custoMedioRNF;
            ItemAtual.cust_total = Math.Round((decimal)(quantidadeVendidaBaixaEstoque * custoMedioRNF), 2);
            SelecaoSucesso?.Invoke(null, null);
            // Resets for the next item, so several items can be entered without reopening the
            // window.
            LimparTela();
        }
        public void LimparTela()
        {
            // Unbinding the unit list first keeps the previous product's units from lingering into
            // the new item.
            unidadeMedidaComboBox.ItemsSource = null;
            // Quantity starts at 1 so a bare barcode plus Return sells one unit; the zero product
            // and unit codes mean "not chosen yet".
            ItemAtual = new gourmet_mesa_controle_item
            {
                codi_produto = 0,
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                prec_unitario = 0,
                valo_total = 0,
                cust_total = 0,
                cust_unitario = 0,
                codi_unidade_medida = 0,
                info_adicionais = ""
            };
            DataContext = ItemAtual;
            // Focusing the product box also fires produtoTextBox_GotFocus, which clears the
            // visible price, total and selections.
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Window-wide shortcuts, caught at preview so child controls don't see them: Esc closes,
        /// F9 confirms as if clicked, F7 closes with FecharConta set.
        /// </summary>
        private void SelecaoItemConsumoMesaComanda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
            if (e.Key == Key.F7)
            {
                e.Handled = true;
                FecharConta = true;
                Close();
            }
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // Static list setting, assigned before the list is built.
            ListaProduto.TipoProdutoMercadoria = "*";
            var visualizarProduto = new ListaProduto(null, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL)
                }
            };
            // The popup writes its choice back through produtoComboBox. Afterwards, if ItemAtual
            // still has no product, the user cancelled and focus returns to the barcode box.
            new Popup(visualizarProduto, Window.GetWindow(this)).ShowDialog();
            if (ItemAtual.codi_produto.EstaNuloOuZero())
            { produtoTextBox.Focus(); return; }
            var ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (ralritor_produto != null)
            {
                produtoComboBox.Text = ralritor_produto.nome_produto;
                ItemAtual.codi_produto = ralritor_produto.codi_produto;
                ItemAtual.codi_unidade_medida = ralritor_produto.codi_unidade_medida_unitaria;
                // This path takes prec_unitario1 whatever NumeroPrecoBase is, and rounds the total
                // to 2 places.
                ItemAtual.prec_unitario = ralritor_produto.prec_unitario1;
                ItemAtual.valo_total = Math.Round((decimal)(ItemAtual.prec_unitario * ItemAtual.qtde_produto), 2);
            }
        }

        /// <summary>
        /// Rounds the bound quantity to the precision of the format chosen in ValidarProduto, so
        /// these strings must match the ones set there. Decimal.Round rounds halves to even, so 2.5
        /// becomes 2 and 3.5 becomes 4 on a whole-unit product.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}")
                if (ItemAtual.qtde_produto != Decimal.Round((decimal)ItemAtual.qtde_produto))
                    ItemAtual.qtde_produto = Decimal.Round((decimal)ItemAtual.qtde_produto);
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}")
                if (ItemAtual.qtde_produto != Decimal.Round((decimal)ItemAtual.qtde_produto, 3))
                    ItemAtual.qtde_produto = Decimal.Round((decimal)ItemAtual.qtde_produto, 3);

            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            this.valorTotalLabel.Content = ItemAtual.valo_total;

        }
        /// <summary>
        /// Index 0 is the unitary unit and index 1 the package, matching the order ValidarProduto
        /// adds them. Both also reset ValorOriginalProduto, and an index of -1 after the list is
        /// cleared leaves the price untouched.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null) return;
            switch (unidadeMedidaComboBox.SelectedIndex)
            {
                case 0:
                    ItemAtual.prec_unitario = ValorOriginalProduto = NumeroPrecoBase == 1 ? produto.prec_unitario1 : produto.prec_unitario2 > 0 ? produto.prec_unitario2 : produto.prec_unitario1;
                    break;
                case 1:
                    ItemAtual.prec_unitario = ValorOriginalProduto = NumeroPrecoBase == 1 ? produto.prec_embalagem1 : produto.prec_embalagem2 > 0 ? produto.prec_embalagem2 : produto.prec_embalagem1;
                    break;
            }
            // Guards the total against a missing or zero quantity after a unit switch.
            if (!ItemAtual.qtde_produto.HasValue || ItemAtual.qtde_produto <= 0)
                ItemAtual.qtde_produto = 1;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            this.valorTotalLabel.Content = ItemAtual.valo_total;

        }

        /// <summary>
        /// Centres the window horizontally on the primary screen and pins it near the top.
        /// </summary>
        private void SelecaoItemConsumoMesaComanda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var width = SystemParameters.PrimaryScreenWidth;
            var height = SystemParameters.PrimaryScreenHeight;
            Left = (width / 2) - (this.Width / 2);
            Top = 10;
        }

        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A zero-width unit combo is treated as hidden and skipped. Arriving from quantity
            // goes on to produtoComboBox, and any other source goes to quantity.
            if (unidadeMedidaComboBox.Width == 0)
                if (e.OldFocus == quantidadeTextBox)
                    produtoComboBox.Focus();
                else quantidadeTextBox.Focus();
            // Without a selected product, focus is sent back to the barcode box even after the
            // skip above.
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valorUnitario = 0;
            // An empty, non-numeric or non-positive price reverts to ValorOriginalProduto. Typing
            // "abc" or "0" restores the table price before the total is recomputed.
            if (!decimal.TryParse(this.valorUnitarioTextBox.Text, out valorUnitario) || valorUnitario <= 0)
                ItemAtual.prec_unitario = ValorOriginalProduto;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            this.valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        /// <summary>
        /// Any return to the product box starts the line over. Quantity is left alone so a value
        /// set with the * shortcut survives.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            valorTotalLabel.Content = "";
            unidadeMedidaComboBox.SelectedValue = null;
        }

        private bool ValidarProduto()
        {
            // Disabled up front so a failed lookup leaves no unit choice active; it is enabled
            // again only when a package unit is offered.
            unidadeMedidaComboBox.IsEnabled = false;
            if (String.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            var codigoBarras = 0L;
            // Non-numeric input becomes 0 and empties the box; leading zeros are normalised, so
            // "00789" is shown and looked up as 789.
            long.TryParse(produtoTextBox.Text, out codigoBarras);
            produtoTextBox.Text = codigoBarras == 0 ? "" : codigoBarras.ToString();
            var ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);
            if (ralritor_produto == null)
            {
                MensagemAlerta.Exibe("Opa! Código não localizado.");
                produtoTextBox.Focus();
                return false;
            }
            ItemAtual.codi_produto = ralritor_produto.codi_produto;
            unidadeMedidaComboBox.IsEnabled = false;
            var itensCaixa = new List<ItemCaixaCombinacao>();
            itensCaixa.Add(new ItemCaixaCombinacao(null, ralritor_produto.codi_unidade_medida_unitaria.Value,
                $@"{ralritor_produto.geral_unidade_medida_unitaria.unid_medida}-{ralritor_produto.geral_unidade_medida_unitaria.desc_unidade_medida}"));
            // The package unit is offered only when the product has one and price editing is
            // allowed; otherwise the item is sold by unit only.
            if (ralritor_produto.geral_unidade_medida_embalagem != null&&MapaDeMesas.PermiteAlterarPrecoUnitario)
            {
                
                itensCaixa.Add(new ItemCaixaCombinacao(null, ralritor_produto.codi_unidade_medida_embalagem.Value,
                    $@"{ralritor_produto.geral_unidade_medida_embalagem.unid_medida}-{ralritor_produto.geral_unidade_medida_embalagem.desc_unidade_medida}  Com {ralritor_produto.qtde_unidade_embalagem}"));
                unidadeMedidaComboBox.IsEnabled = true;
            }
            unidadeMedidaComboBox.ItemsSource = itensCaixa;
            // Selecting index 0 fires UnidadeMedidaComboBox_OnSelectionChanged, which sets a price
            // that the line below sets again from the same table rule.
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = ralritor_produto.codi_unidade_medida_unitaria;
            ItemAtual.prec_unitario = ValorOriginalProduto = NumeroPrecoBase == 1 ? ralritor_produto.prec_unitario1 : ralritor_produto.prec_unitario2 > 0 ? ralritor_produto.prec_unitario2 : ralritor_produto.prec_unitario1;
            // The price box can be tabbed into when editing is allowed, or when the product has no
            // price so one must be typed.
            valorUnitarioTextBox.Focusable = MapaDeMesas.PermiteAlterarPrecoUnitario || ItemAtual.prec_unitario == 0;
            if (!ItemAtual.qtde_produto.HasValue || ItemAtual.qtde_produto <= 0)
                ItemAtual.qtde_produto = 1;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            valorTotalLabel.Content = ItemAtual.valo_total;

            // A new binding per product, resolved against the DataContext (ItemAtual).
            // NotifyOnSourceUpdated is what makes QuantidadeTextBox_OnSourceUpdated run.
            var qtdeBind = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };




            // Non-fractional or unflagged products show whole quantities; fractional ones show
            // three decimals.
            if (!ralritor_produto.stat_unidade_fracionavel.HasValue || !ralritor_produto.stat_unidade_fracionavel.Value)
                qtdeBind.StringFormat = "{0:###,###,##0}";
            else qtdeBind.StringFormat = "{0:###,###,##0.000}";

            quantidadeTextBox.SetBinding(TextBox.TextProperty, qtdeBind);
            return true;
        }

        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Validates a typed barcode when focus leaves the combo for anything but the barcode
            // box itself, and returns there on failure.
            if (!String.IsNullOrEmpty(produtoTextBox.Text) && e.NewFocus != produtoTextBox)
                if (!ValidarProduto())
                    produtoTextBox.Focus();
            return;
        }

        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoTextBox.Focus();
                return;
            }
            // When focus lands on confirmarButton, a real Return keystroke is injected through the
            // OS input simulator at that button.
            if (e.NewFocus == confirmarButton)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }
            else if (e.Key == Key.Return ||
                e.Key == Key.Down ||
                e.Key == Key.Tab)
            {
                e.Handled = true;
                // When neither price nor unit can be edited, Return, Down or Tab jump straight to
                // confirm. That focus change fires quantidadeTextBox_LostKeyboardFocus and its
                // simulated Return; otherwise focus follows tab order.
                if (!valorUnitarioTextBox.Focusable && !unidadeMedidaComboBox.IsEnabled)
                    confirmarButton.Focus();
                else
                {
                    var elementoFocoOrigem = e.OriginalSource as UIElement;
                    elementoFocoOrigem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        private void fechaContaButton_OnClick(object sender, RoutedEventArgs e)
        {
            FecharConta = true;
            Close();
        }

        /// <summary>
        /// Live total preview from the raw text, without touching qtde_produto. With a price of
        /// 4.50, typing "3" shows 13.50, and unparsable text shows 0.
        /// </summary>
        private void QuantidadeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            decimal qtde = 0;
            decimal.TryParse(quantidadeTextBox.Text, out qtde);
            ItemAtual.valo_total = ItemAtual.prec_unitario * qtde;
            this.valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void ProdutoTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The asterisk key, on the keypad or as Shift+8, turns digits already typed into the
            // quantity. Typing 3, then *, then a barcode sells 3 of it; with the box empty it just
            // moves to the quantity.
            if (e.Key == Key.Multiply ||
                (e.Key == Key.D8 && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
            {
                e.Handled = true;
                if (!String.IsNullOrEmpty(produtoTextBox.Text))
                {
                    quantidadeTextBox.Text = produtoTextBox.Text;
                    produtoTextBox.Text = "";
                    return;
                }
                quantidadeTextBox.Focus();
                return;
            }
            // Return on an empty box opens the name search combo. A valid barcode moves on to the
            // additional information box, while a failed one is cleared with an alert naming the
            // logged-in user.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (String.IsNullOrEmpty(produtoTextBox.Text))
                { produtoComboBox.Focus(); return; }
                if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Produto não foi localizado.", CorFundo.Vermelho);
                    produtoTextBox.Text = "";
                    return;
                }
                informacoesAdicionaisTextBox.Focus();
            }
        }

        /// <summary>
        /// Keeps focus off the multiply button by handing it straight to the quantity box.
        /// </summary>
        private void MultiplicaButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }
    }
}
