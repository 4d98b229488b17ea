/*
 * Runs a full-screen point-of-sale entry window in which one sale item at a time is identified by
 * code, given a quantity and unit price, checked and handed back to the caller. The typed code is
 * resolved by ValidarProduto into Produto and ItemAtual. ValidarProduto decodes grade-coded and
 * scale-label barcodes, reactivates inactive products, loads price and units, and can read a
 * weight from a checkout scale. ItemAtual is the window's DataContext, so the bound fields show
 * its values. Key handlers move focus from product to grade, quantity, unit and price, and often
 * simulate key presses to trigger other handlers. confirmarButton_OnClick checks quantity, price,
 * total and stock before raising SelecaoSucesso, and Produto stays set until LimparTela clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Diagnostics;
using System.IO;
using System.Windows.Media;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// Interaction logic for SelecaoItemVendaPdv.xaml
    /// </summary>
    public partial class SelecaoItemVendaPdv
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this window. When false, typing in
        /// the product box starts the blocking timer in produtoTextBox_TextChanged. LimparTela and
        /// produtoTextBox_LostFocus reset it from the BloquearDigitacaoCodigoBarras setting, and a
        /// granted special authorization sets it to true.
        /// </summary>
        public static bool PodeDigitarCodigoBarras = true;
        /// <summary>
        /// The item being built, and the DataContext of the window. The caller reads it after
        /// SelecaoSucesso fires. LimparTela replaces it with a new instance.
        /// </summary>
        public ralritor_venda_base_item ItemAtual { get; set; }
        /// <summary>
        /// Null until ValidarProduto finds a product. confirmarButton_OnClick runs the lookup again
        /// only while it is null.
        /// </summary>
        public ralritor_produto Produto { get; set; }
        public DateTime DataVenda;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Raised with null sender and args once the current item passes every check in
        /// confirmarButton_OnClick.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Price-check mode, switched by consultarPrecoButton_Click. While true, confirmation is
        /// refused and the Enter handlers send focus back to the product box.
        /// </summary>
        public bool ConsultandoPrecos = false;
        /// <summary>
        /// True only after the checkout scale port opened and returned a positive weight. Cancel
        /// and confirm close the port when it is set, and a zero weight clears it.
        /// </summary>
        public bool BalancaCheckoutOk = false;
        /// <summary>
        /// Created in the Loaded handler only when barcode typing is blocked, and replaced with a
        /// fresh timer whenever the product box loses focus.
        /// </summary>
        public System.Timers.Timer Temporizador;

        /// <summary>
        /// Sets up the window from GridDetalheVendaPdv settings: it hides buttons for features that
        /// are turned off and preloads the product list only when the product table is small. It
        /// finishes with LimparTela, so ItemAtual exists before any handler runs.
        /// </summary>
        public SelecaoItemVendaPdv(DateTime dataVenda, RalritorEntidades contexto)
        {
            ConsultandoPrecos = false;
            DataVenda = dataVenda;
            this.Contexto = contexto;
            
            InitializeComponent();

            // The unit price box can be focused only when price changes are allowed.
            // ValidarProduto recomputes this for each product, and makes it focusable whenever the
            // price is zero.
            valorUnitarioTextBox.Focusable = GridDetalheVendaPdv.PermiteAlterarPrecoUnitario;

            if (!GridDetalheVendaPdv.UtilizaGavetaEletronica)
                gavetaButton.Visibility = Visibility.Collapsed;

            if (!GridDetalheVendaPdv.PermiteCarregarProdutosF7)
                carregarProdutosButton.Visibility = Visibility.Hidden;

            if (!GridDetalheVendaPdv.UtilizaGradeEmProdutos)
                painelCombinacaoGrade.Visibility = Visibility.Collapsed;

            if (!GridDetalheVendaPdv.UtilizaMapaDeMesa)
                mapaDeMesaButton.Visibility = Visibility.Hidden;

            //tenho que carregar estes itens, caso o produto nao esteja bitolado no PontoVenda.
            if (Contexto.ralritor_produto.Count() < 3000)
                produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto), "", false, false).ListaItens;

            // Must run after InitializeComponent because it writes to the named controls.
            LimparTela();
        }

        /// <summary>
        /// Stretches the panel to the primary screen width and pins the window to the top-left
        /// corner.
        /// </summary>
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            stackPanelSelecaoItem.Width = SystemParameters.PrimaryScreenWidth;
            Left = 0;
            Top = 0;

            // The product combo takes the screen width minus a fixed 444 units left for the other
            // controls.
            produtoComboBox.MinWidth = stackPanelSelecaoItem.Width - 444;

            // produtoTextBox_TextChanged uses the timer only when typing is blocked, and that is
            // the same setting that creates it here.
            if (GridDetalheVendaPdv.BloquearDigitacaoCodigoBarras) 
                Temporizador = new System.Timers.Timer();
        }

        /// <summary>
        /// Starts a new item. Product, code and discounts go back to zero and quantity to 1. Unit
        /// price, total and unit of measure are copied from the previous ItemAtual, so those fields
        /// keep showing the last values until a new product is read.
        /// </summary>
        public void LimparTela()
        {
            // This also ends any typing authorization granted for the previous item.
            PodeDigitarCodigoBarras = !GridDetalheVendaPdv.BloquearDigitacaoCodigoBarras;
            var itemAnterior = ItemAtual;
            ItemAtual = new ralritor_venda_base_item
            {
                codi_produto = 0,
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario = 0,
                codi_unidade_medida = 0,
                codi_combinacao_grade = 0,
                comp_peca_metro = 0
            };

            // On the first call ItemAtual is still null, so nothing is copied.
            if (itemAnterior != null)
            {
                ItemAtual.valo_unitario = itemAnterior.valo_unitario;
                ItemAtual.valo_total = itemAnterior.valo_total;
                ItemAtual.codi_unidade_medida = itemAnterior.codi_unidade_medida;
            }

            Produto = null;
            DataContext = ItemAtual;
            produtoTextBox.Text = "";
            // A combo holding only the single product returned by a search is emptied so that its
            // stale entry is not reused.
            if (produtoComboBox.Items.Count == 1)
                produtoComboBox.ItemsSource = null;
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Closes the checkout scale port if it was opened, closes the window, and then sends a
        /// simulated F8 key press.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (BalancaCheckoutOk)
            {
                var portaBalancaChe = Login.PontoDeAcesso.port_balanca_checkout.Trim();
                // The port number is the last character of the configured port name, for example
                // "COM3" gives 3. A non-digit makes TryParse leave 0.
                portaBalancaChe = portaBalancaChe.Substring(portaBalancaChe.Length - 1, 1);
                var portaBalancaCheckout = 0;
                int.TryParse(portaBalancaChe, out portaBalancaCheckout);

                // Errors while closing the port are ignored so that the window still closes.
                try{Balancas.Toledo8217.FechaPorta(portaBalancaCheckout);}
                catch (Exception){}
            }

            Close();

            // The F8 press is sent after Close, so it goes to whichever window has focus next.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F8);
        }

        /// <summary>
        /// Maps function keys to the buttons: Esc cancels, F4 opens the drawer, F6 opens the table
        /// map, F7 loads products, F8 switches price check and F9 finishes. F6 and F7 act only
        /// while their buttons are visible.
        /// </summary>
        private void SelecaoVendaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
                //Gaveta
            else if (e.Key == Key.F4)
            {
                e.Handled = true;
                gavetaButton_Click(null, null);
            }
                //Mapa de Mesa
            else if (e.Key == Key.F6 && mapaDeMesaButton.Visibility == Visibility.Visible)
            {
                mapaDeMesaButton_OnClick(null, null);
            }
                //Produto F7
            else if (e.Key == Key.F7 && carregarProdutosButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                carregarProdutosButton_OnClick(null, null);
            }
                //Verificar Preco
            else if (e.Key == Key.F8)
            {
                e.Handled = true;
                consultarPrecoButton_Click(null, null);
            }
                //Confirmar
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes its choice into produtoComboBox.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            Ralritor.Cadastro.Produto.ListaProduto telaProduto = new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "") {ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN, TipoPermissao.Sim, null, false, false)
                }
            };
            // A static filter on ListaProduto, set just before the popup opens so that the list
            // uses it.
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
            new Popup(telaProduto, Window.GetWindow(this)).ShowDialog();
            // Without a chosen product the cursor goes back to the code box. Otherwise a simulated
            // Enter continues the normal entry flow.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
                produtoTextBox.Focus();
            else
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Runs after the quantity binding writes to ItemAtual. The StringFormat checked here is
        /// the one set by ValidarProduto for the current product.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Whole-number format rounds the quantity with decimal Math.Round's default to-even
            // rule, so 2.6 becomes 3 and 2.5 becomes 2.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:n0}")
                if (ItemAtual.qtde_produto != Math.Round(ItemAtual.qtde_produto.Value))
                    ItemAtual.qtde_produto = Math.Round(ItemAtual.qtde_produto.Value);

            // Three-decimal format keeps at most three places, so 1.2346 becomes 1.235.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:n3}")
                if (ItemAtual.qtde_produto != Math.Round(ItemAtual.qtde_produto.Value, 3))
                    ItemAtual.qtde_produto = Math.Round(ItemAtual.qtde_produto.Value, 3);

            // A missing unit price counts as 0. Example: 3.99 × 1.255 = 5.00745, stored as 5.01.
            ItemAtual.valo_total = Math.Round(((ItemAtual.valo_unitario ?? 0) * ItemAtual.qtde_produto).Value, 2);
        }

        /// <summary>
        /// Reprices the item when another unit, such as the packaging unit, is chosen. It does
        /// nothing before a product has been read.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Produto == null) return;
            if (unidadeMedidaComboBox.SelectedItem != null)
                ItemAtual.codi_unidade_medida = (unidadeMedidaComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida);
            // If the unit is not in geral_unidade_medida, it falls back to prec_unitario1.
            // Otherwise it takes the price GerenciadorProdutos gives for that unit.
            if (unidadeMedida == null)
                ItemAtual.valo_unitario = Produto.prec_unitario1;
            else
                ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, ItemAtual.codi_unidade_medida ?? 0);

            // The quantity goes back to 1 when it is not positive, or when the product is neither
            // fractional nor sold by scale, so only those products keep decimal quantities.
            if (ItemAtual.qtde_produto <= 0 || !TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel) && !TrataBooleano.EhVerdadeiro(Produto.stat_produto_balanca))
                ItemAtual.qtde_produto = 1;

            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto).Value, 2);
        }

        /// <summary>
        /// Skips over a unit combo whose width is 0. Coming from quantity, focus moves back to the
        /// product combo, and from anywhere else it moves forward to quantity.
        /// </summary>
        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unidadeMedidaComboBox.Width == 0)
                if (e.OldFocus == quantidadeTextBox)
                    produtoComboBox.Focus();
                else
                    quantidadeTextBox.Focus();

            // With no product selected, focus returns to the code box whatever the first step
            // chose.
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Keeps the total in step when the unit price is edited. The total is rounded to 2 places,
        /// as in the quantity handler.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto).Value, 2);
        }

        /// <summary>
        /// Reaching the price box with no product writes "*" into the code box.
        /// confirmarButton_OnClick and the quantity Enter handler treat "*" as "no product yet".
        /// </summary>
        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Text = "*";
        }

        /// <summary>
        /// Refreshes the mode banner whenever the code box gets focus.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
                consultarPrecoButton.Titulo = "Desligar Ver Preço";
            }
            else
            {
                labelInserirItem.Content = "Lançamento de itens na Venda...";
                labelInserirItem.Foreground = Brushes.Olive;
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Ver Preço";
                // Outside price-check mode, returning to the code box discards the typed code and
                // the combo selections, so any item in progress must be entered again.
                produtoTextBox.Text = "";
                produtoComboBox.SelectedValue = null;
                unidadeMedidaComboBox.SelectedValue = null;
            }
        }

        /// <summary>
        /// Runs only while barcode typing is blocked. Each change restarts the timer, and its first
        /// tick, 200 ms later, checks whether text is still in the box.
        /// </summary>
        public void produtoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (PodeDigitarCodigoBarras)
                return;

            // The interval acts as a one-shot marker: the first tick sees 200 and sets it to 10,
            // so later ticks skip the check.
            Temporizador.Interval = 200;
            Temporizador.Elapsed += (o, args) =>
                        {
                            Action mudarLabel2 = null;
                            if (Temporizador.Interval == 200)
                                this.Dispatcher.Invoke(DispatcherPriority.Normal, mudarLabel2 = () =>
                                {
                                    Temporizador.Interval = 10;
                                    if (!string.IsNullOrEmpty(produtoTextBox.Text))
                                    {
                                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Digitação NÃO PERMITIDA.", CorFundo.Amarela);
                                        // Asks for a special authorization to type the code by
                                        // hand. Only its SelecaoSucesso event lifts the block.
                                        AutorizacaoEspecial autorizaCancelamento = new AutorizacaoEspecial("Digitar o Código do Produto", Titanium.Permissoes.Gourmet_Movimento_DigitarCodigodoProdutoSN);
                                        autorizaCancelamento.SelecaoSucesso += (i, f) =>
                                        {
                                            PodeDigitarCodigoBarras = true;
                                        };
                                        autorizaCancelamento.ShowDialog();
                                        // The typed text is cleared whether or not authorization
                                        // was given. After approval the code can be typed again
                                        // without the check.
                                        produtoTextBox.Text = "";
                                        produtoTextBox.Focus();
                                    }
                                });
                        };
            Temporizador.Start();            
        }

        /// <summary>
        /// Leaving the code box stops and closes the timer and swaps in a new one. The new timer
        /// has no Elapsed handlers.
        /// </summary>
        private void produtoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!PodeDigitarCodigoBarras && Temporizador != null)
            {
                Temporizador.Enabled = false;
                Temporizador.Close();
                Temporizador = new System.Timers.Timer();
            }
            // Any authorization granted for typing is dropped here, because the flag goes back to
            // the configured default.
            PodeDigitarCodigoBarras = !GridDetalheVendaPdv.BloquearDigitacaoCodigoBarras;
        }

        /// <summary>
        /// Turns the text in the code box into a product and fills ItemAtual. It returns false on
        /// empty, zero or unknown input, and true once price, quantity, units and grade are set. It
        /// rewrites produtoTextBox.Text along the way, so later handlers see the normalized code.
        /// </summary>
        private bool ValidarProduto()
        {
            Produto = null;
            unidadeMedidaComboBox.ItemsSource = null;
            var txt = produtoTextBox.Text.Trim();

            var codigoBarrasPesquisa = 0.0;
            // Parsing as a number drops leading zeros and anything that is not numeric, so
            // "000123" becomes "123" and "abc" becomes empty.
            double.TryParse(produtoTextBox.Text, out codigoBarrasPesquisa);

            produtoTextBox.Text = codigoBarrasPesquisa == 0 ? "" : codigoBarrasPesquisa.ToString();

            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;
            // Codes longer than 13 digits are cut to their first 13.
            if (produtoTextBox.Text.Length >= 13)
                produtoTextBox.Text = (codigoBarrasPesquisa.ToString()).Substring(0, 13);

            var auxPesquisa = produtoTextBox.Text.Trim();

            var eEtiquetaBalanca = false;
            // A 13-digit code starting with "2" is treated as a scale label holding a product code
            // and a weight or value.
            if (!string.IsNullOrEmpty(produtoTextBox.Text))
                eEtiquetaBalanca = (auxPesquisa.Substring(0, 1) == "2" && auxPesquisa.Length == 13);

            var codigoGrade = ItemAtual.codi_combinacao_grade;
            //***pega codigo produto &codigo grade p consultar
            if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300")
            {
                // For example, "3000012000123" gives grade 12 from digits 4–7 and product 123 from
                // digits 8–13. Only the product part is looked up.
                var codigoProdutoGrade = Int32.Parse(produtoTextBox.Text.Substring(7, 6));
                codigoGrade = (short)Int32.Parse(produtoTextBox.Text.Substring(3, 4));
                //pega so o codigo do produto
                produtoTextBox.Text = auxPesquisa = codigoProdutoGrade.ToString();

            }

            if (eEtiquetaBalanca)
            {
                var tamCodBarr = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                int tamCodigoBarras = 0;
                int.TryParse(tamCodBarr, out tamCodigoBarras);
                // The length of the product code inside a scale label comes from a company
                // parameter, with 6 as the default when the parameter is missing or invalid.
                if (tamCodigoBarras == 0)
                    tamCodigoBarras = 6;

             
                // With the default length, "2000123012503" gives product code "000123", which
                // becomes 123.
                double.TryParse(auxPesquisa.Substring(1, tamCodigoBarras), out codigoBarrasPesquisa);
                produtoTextBox.Text = codigoBarrasPesquisa == 0 ? "" : codigoBarrasPesquisa.ToString();
                auxPesquisa = produtoTextBox.Text.Trim();
            }

            long codigoBarrasLido = 0;
            long.TryParse(auxPesquisa, out codigoBarrasLido);
            // The match is on codi_barras, limited to the logged-in company when products are
            // separated by company.
            Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasLido && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

            if (Produto == null)
            {
                var produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault
                (
                    p => p.codi_barras == codigoBarrasLido && (!Titanium.Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                );


                if (produtoInativoExistente == null)
                    return false;

                // An inactive product with this code is reactivated, then loaded again from the
                // active table by its product code.
                Ralritor.Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
            }

            // Grade handling applies only when the grade panel is enabled and the product uses a
            // color, lot, size or expiry grade.
            if (painelCombinacaoGrade.Visibility != Visibility.Collapsed && (TrataBooleano.EhVerdadeiro(Produto.stat_grade_cor) ||
                                                                   TrataBooleano.EhVerdadeiro(Produto.stat_grade_lote) ||
                                                                   TrataBooleano.EhVerdadeiro(Produto.stat_grade_tamanho) ||
                                                                   TrataBooleano.EhVerdadeiro(Produto.stat_grade_vencimento)))
            {
                var combinacoesGrades = ListarGradesCombinacoesProduto(Contexto, Produto.codi_produto);
                CarregarGradesCombinacoes(combinacoesGrades, combinacaoGradeComboBox);
                painelCombinacaoGrade.Visibility = Visibility.Visible;

                // If the product has no grade combinations of its own, the combo lists every
                // combination with a code above zero.
                if (combinacaoGradeComboBox.Items.Count == 0)
                {
                    combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                }
                else
                {
                    combinacaoGradeComboBox.SelectedValue = codigoGrade;

                    // A grade taken from a "300" barcode makes the combo unfocusable, so pressing
                    // Enter skips it. Other codes leave the combo focusable.
                    combinacaoGradeComboBox.Focusable = codigoBarrasPesquisa.ToString().Length < 4 || !codigoBarrasPesquisa.ToString().Substring(0, 3).Contains("300");
                }
                ItemAtual.codi_combinacao_grade = codigoGrade;
            }
            else
            {
                // A product without grades clears any grade left over from the previous product.
                if (painelCombinacaoGrade.Visibility == Visibility.Visible)
                {
                    ItemAtual.codi_combinacao_grade = 0;
                    painelCombinacaoGrade.Visibility = Visibility.Hidden;
                }
            }
            //Fim da Grade_______++++********


            ItemAtual.codi_produto = Produto.codi_produto;
            ItemAtual.ralritor_produto = Produto;
            var quant = 0M;
            // Dots are removed before parsing, so "1.000" is read as 1000.
            if (decimal.TryParse(quantidadeTextBox.Text.Replace(".", ""), out quant))
                ItemAtual.qtde_produto = quant;


            // The starting price is the product's price for its unit of measure.
            ItemAtual.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(Produto, Produto.codi_unidade_medida_unitaria ?? 0);

            // A zero-priced product is not read as a scale label. It keeps the quantity typed by
            // hand, and its price is set manually further down.
            if (ItemAtual.valo_unitario == 0)
                eEtiquetaBalanca = false;

            bool lidoBalanca = false;
            // A product that is fractional and sold by scale, and not identified by a label, gets
            // its quantity from the checkout scale when a scale model is configured.
            if (!eEtiquetaBalanca && TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel) && TrataBooleano.EhVerdadeiro(Produto.stat_produto_balanca))
            {
                lidoBalanca = true;
                if (!string.IsNullOrEmpty(Titanium.Login.PontoDeAcesso.mode_balanca_checkout) && Titanium.Login.PontoDeAcesso.mode_balanca_checkout != "NENHUMA")
                {
                    var portaBalancaChe = Titanium.Login.PontoDeAcesso.port_balanca_checkout.Trim();
                    portaBalancaChe = portaBalancaChe.Substring(portaBalancaChe.Length - 1, 1);
                    var portaBalancaCheckout = 0;
                    int.TryParse(portaBalancaChe, out portaBalancaCheckout);

                    var falhaConexao = "Opa ! Falha na conexão com a Balança " + Login.PontoDeAcesso.mode_balanca_checkout + " na porta " + Titanium.Login.PontoDeAcesso.port_balanca_checkout;

                    decimal pesoLido = 0;
                    try
                    {
                        // On 64-bit builds the weight comes from a helper executable run beside
                        // the application. Its result is read from PESO.TXT in the current
                        // directory after the process exits.
                        if (Login.Versao64Bits)
                        {
                            string caminho = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "LeitorBalancaX86.exe");
                            ProcessStartInfo processStartInfo = new ProcessStartInfo(caminho);
                            Process process = new System.Diagnostics.Process();
                            process.StartInfo = processStartInfo;                            
                            processStartInfo.RedirectStandardOutput = true;
                            processStartInfo.CreateNoWindow = true;
                            processStartInfo.UseShellExecute = false;
                            process.Start();

                            process.WaitForExit();

                            var conteudoArquivo = "";
                            var caminhoArquivo = Path.Combine(Directory.GetCurrentDirectory(), "PESO.TXT");
                            if (File.Exists(caminhoArquivo))
                                conteudoArquivo = File.ReadAllText(caminhoArquivo);
                            else
                                MensagemAlerta.Exibe("Falha na conexão com a Balança " + Titanium.Login.PontoDeAcesso.mode_balanca_checkout + " na porta COM1", CorFundo.Vermelho);

                            
                            decimal.TryParse(conteudoArquivo, out pesoLido);
                            // The number read is divided by 1000, so 1250 becomes a quantity of
                            // 1.25. A missing or unreadable file gives 0.
                            ItemAtual.qtde_produto = pesoLido / 1000;
                        }
                        else
                        {
                            // On other builds the scale port is opened directly. A return value of
                            // 1 counts as success and enables the polling below.
                            BalancaCheckoutOk = Balancas.Toledo8217.AbrePorta(portaBalancaCheckout, 0, 0, 2) == 1;
                            if (!BalancaCheckoutOk)
                                MensagemAlerta.Exibe(falhaConexao, CorFundo.Vermelho);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExcecaoValrazo.mostrarMensagem(falhaConexao, null, ex);
                    }
                }
                if (BalancaCheckoutOk && !Login.Versao64Bits)
                {
                    // Old OK.TXT and PESO.TXT files are deleted first, so that a stale weight is
                    // not read.
                    var caminhoArquivo = Path.Combine(Directory.GetCurrentDirectory(), "OK.TXT");
                    GerenciadorArquivos.DeletarArquivo(caminhoArquivo);
                    caminhoArquivo = Path.Combine(Directory.GetCurrentDirectory(), "PESO.TXT");
                    GerenciadorArquivos.DeletarArquivo(caminhoArquivo);

                    var conteudoArquivo = "";
                    decimal pesoLido = 0;
                    var InicioDoProcesso = DateTime.Now;

                    // Polls the scale until it gives a weight above zero or about 5 seconds have
                    // passed. i holds the elapsed seconds, not a count of tries. A weight of zero
                    // closes the port and leaves it marked as not OK.
                    for (var i = 0; i < 5; )
                    {
                        Balancas.Toledo8217.PegaPeso(0, "pesoLido", Directory.GetCurrentDirectory());
                        if (File.Exists(caminhoArquivo))
                            conteudoArquivo = File.ReadAllText(caminhoArquivo);

                        decimal.TryParse(conteudoArquivo, out pesoLido);
                        if (pesoLido > 0)
                        {
                            pesoLido = pesoLido / 1000;
                            break;
                        }

                        i = (DateTime.Now - InicioDoProcesso).Seconds;
                    }
                    // A weight still at zero after polling is kept as quantity 0. The later
                    // default of 1 does not apply to scale reads.
                    ItemAtual.qtde_produto = pesoLido;
                    if (pesoLido == 0)
                    {
                        var portaBalancaChe = Login.PontoDeAcesso.port_balanca_checkout.Trim();
                        portaBalancaChe = portaBalancaChe.Substring(portaBalancaChe.Length - 1, 1);
                        var portaBalancaCheckout = 0;
                        int.TryParse(portaBalancaChe, out portaBalancaCheckout);

                        try{Balancas.Toledo8217.FechaPorta(portaBalancaCheckout);}
                        catch (Exception){}
                        BalancaCheckoutOk = false;
                    }
                }
            
            }


            // The total is rounded to 2 places. It is recomputed below when a scale label supplies
            // the quantity.
            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto).Value, 2);
            // The unit combo stays locked unless a packaging unit is added.
            unidadeMedidaComboBox.IsEnabled = false;

            var items = new List<ItemCaixaCombinacao>();
            items.Add(
                    new ItemCaixaCombinacao(null,
                                            Produto.codi_unidade_medida_unitaria.Value,
                                            Produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                                            Produto.geral_unidade_medida_unitaria.desc_unidade_medida)
                );

            // For a scale label, digits 8–12 of the original text are read as a weight in
            // thousandths. Example: "2000123012503" gives 01250, so the quantity is 1.250.
            if (eEtiquetaBalanca)
            {
                decimal parteInteira = 0;
                string parteDecimalString = txt.Substring(7, 5);
                decimal.TryParse(parteDecimalString, out parteInteira);
             
                ItemAtual.qtde_produto = Math.Round(((parteInteira / 1000)), 3);
                ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto).Value, 2);

                // When the company parameter says the label carries a value, the same digits are a
                // price in hundredths. 01250 means 12.50, so at 10.00 each the quantity becomes
                // 1.250 and the total 12.50.
                if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VALOR_CODIGO_BARRAS_BALANCA_SN) == "S")
                {
                    string parteInteiraString = txt.Substring(7, 5);
                    decimal valor = 0;
                    decimal.TryParse(parteInteiraString, out valor);
                    ItemAtual.qtde_produto = Math.Round(((valor / 100) / ItemAtual.valo_unitario).Value, 3);
                    ItemAtual.valo_total = Math.Round(valor / 100, 2);
                }
            }
            else if (Produto.geral_unidade_medida_embalagem != null && GridDetalheVendaPdv.UtilizaVendaPorEmbalagem)
            {
                // A second, packaging entry is offered only when the product has a packaging unit
                // and selling by package is turned on.
                items.Add(
                        new ItemCaixaCombinacao(null,
                                                Produto.codi_unidade_medida_embalagem.Value,
                                                Produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                                                Produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + Produto.qtde_unidade_embalagem));

                unidadeMedidaComboBox.IsEnabled = true;
            }

            // The unit list is replaced and its first entry, the product's own unit, is selected.
            unidadeMedidaComboBox.ItemsSource = items;
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;

            // Products typed or scanned by code default to quantity 1 when no positive quantity
            // was found.
            if (!lidoBalanca && (ItemAtual.qtde_produto ?? 0) <= 0)
                ItemAtual.qtde_produto = 1;

            // A zero price always leaves the price box focusable and marks the price as manual, so
            // the cashier can enter one.
            valorUnitarioTextBox.Focusable = ItemAtual.valo_unitario == 0 || GridDetalheVendaPdv.PermiteAlterarPrecoUnitario;

            if (ItemAtual.valo_unitario == 0)
                ItemAtual.stat_preco_manual = true;

            // Rebinding the quantity picks its display format and switches on SourceUpdated, which
            // QuantidadeTextBox_OnSourceUpdated uses to round. Whole numbers are used for
            // non-fractional products, and three decimals for fractional ones and labels.
            var bind = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
            if (!eEtiquetaBalanca && !TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel))
                bind.StringFormat = "{0:n0}";
            else
                bind.StringFormat = "{0:n3}";
            quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, bind);

            produtoComboBox.Text = Produto.nome_produto;

            ItemAtual.codi_produto = Produto.codi_produto;
            return true;
        }

        /// <summary>
        /// Loads the full product list only after carregarProdutosButton_OnClick has put its
        /// "Carregando" message in the banner and the code box is empty. Each focus here resets the
        /// quantity to 1.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text) && labelInserirItem.Content.ToString().Contains("Carregando"))
                produtoComboBox.ItemsSource = new ProdutoItem(p => "PSI".Contains(p.tipo_produto), "", false, false).ListaItens;

            ItemAtual.qtde_produto = 1;
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
            }
            else
            {
                labelInserirItem.Content = "Lançamento de Itens na Venda...";
                labelInserirItem.Foreground = Brushes.Olive;
                labelInserirItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Checks the current item and, if it passes, raises SelecaoSucesso. Each failing check
        /// shows a message, moves focus to the field to fix, and returns without raising the event.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // "*" means the price box was reached without a product, so the cashier is sent to
            // quantity instead.
            if (produtoTextBox.Text == "*")
            {
                quantidadeTextBox.Focus();
                return;
            }

            // Price-check mode never confirms. A product that has not been read yet is looked up
            // now, and an unknown code sends focus back to the code box.
            if (ConsultandoPrecos || (Produto == null && !ValidarProduto()))
            {
                produtoTextBox.SelectAll();
                produtoTextBox.Focus();
                return;
            }

            var quant = 0M;
            // The quantity is read again from the box text, so a value typed but not yet pushed
            // through the binding is used.
            decimal.TryParse(quantidadeTextBox.Text, out quant);
            ItemAtual.qtde_produto = quant;

            // Quantities must be above 0 and no more than 999. Any value outside that range is
            // reset to 0.
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho);
                ItemAtual.qtde_produto = 0;
                quantidadeTextBox.Focus();
                return;
            }

            if (ItemAtual.qtde_produto > 999)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Quantidade deve ser MENOR que 1.000.", CorFundo.Vermelho);
                ItemAtual.qtde_produto = 0;
                quantidadeTextBox.Focus();
                return;
            }

            ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_produto).Value, 2);

            // A unit price of 1000 or more needs the cashier to answer yes. Any other answer
            // returns focus to the price box, or to the code box when the price box cannot be
            // focused.
            if (ItemAtual.valo_unitario >= 1000 && MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", atenção! Você confirma o Valor Unitário de R$ " + string.Format("{0:n2}", ItemAtual.valo_unitario) + " ?") != BotaoSelecao.Sim)
            {
                //Posiciona o cursor no campo correspondente
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();

                return;
            }


            // A zero or negative total stops here, for example a zero price that was never filled
            // in.
            if (ItemAtual.valo_total <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Valor TOTAL deve ser MAIOR que ZERO.", CorFundo.Vermelho);
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();
                return;
            }

            var codigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            // Stock is compared in base units. Two packages of 12 count as 24 against the counter
            // stock.
            var qtdeRealConsiderarProdutoEmbalagem = ItemAtual.qtde_produto;

            // ReSharper disable once PossibleNullReferenceException
            if (codigoUnidadeMedida == Produto.codi_unidade_medida_embalagem)
                qtdeRealConsiderarProdutoEmbalagem = ItemAtual.qtde_produto * Produto.qtde_unidade_embalagem;

            //  -------------Verificar e exibir ESTOQUE--------------- inicio
            if (Produto.tipo_produto != "S" && GridDetalheVendaPdv.UtilizaControleDeEstoque && GridDetalheVendaPdv.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                // Products whose tipo_produto is "S" are not checked for stock. The stock check
                // also needs stock control and the shortage warning to be turned on.
                var codigoProduto = ItemAtual.codi_produto.Value;
                var codigoGrade = ItemAtual.codi_combinacao_grade ?? 0;
                var estoqueBalcao = Movimento.Estoque.GerenciadorEstoqueProdutos.ObterEstoqueBalcao(codigoProduto, codigoGrade, DataVenda, Login.EmpresaRegistrada.codi_empresa);

                if (qtdeRealConsiderarProdutoEmbalagem > estoqueBalcao)
                {
                    var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedida);
                    var siglaUnidadeMedida = unidadeMedida == null ? "" : unidadeMedida.unid_medida;
                    var msgAviso = "Opa ! O ESTOQUE em " + DataVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueBalcao) + " " + siglaUnidadeMedida + " \n";
                    msgAviso += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";

                    // Users with the sell-without-stock permission can go ahead after confirming.
                    // Everyone else is stopped with a warning.
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN, TipoPermissao.Sim, null, false, false))
                    {
                        if (MensagemAlerta.Pergunta(msgAviso) == BotaoSelecao.Nao)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " + DataVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueBalcao) + " " + siglaUnidadeMedida, CorFundo.Amarela);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }
            //  -------------Verificar e exibir ESTOQUE--------------- final

            ItemAtual.cust_unitario = Produto.prec_custo_atual_unitario;
            // The selling charges are the sum of the product's ICMS, federal tax, ISSQN and
            // commission percentages.
            ItemAtual.perc_encargos_sobre_venda = Produto.perc_icms_venda + Produto.perc_imposto_federal + Produto.perc_issqn + Produto.perc_comissao_venda;

            // The scale port is released before the item is handed over, so the next weighed
            // product opens it again.
            if(BalancaCheckoutOk)
            {
                var portaBalancaChe = Login.PontoDeAcesso.port_balanca_checkout.Trim();
                portaBalancaChe = portaBalancaChe.Substring(portaBalancaChe.Length - 1, 1);
                var portaBalancaCheckout = 0;
                int.TryParse(portaBalancaChe, out portaBalancaCheckout);

                try{Balancas.Toledo8217.FechaPorta(portaBalancaCheckout);}
                catch (Exception){}
            }

            if (this.SelecaoSucesso != null)
                this.SelecaoSucesso(null, null);
        }

        /// <summary>
        /// Enter in the code box reads the product and moves focus along the entry fields. On the
        /// numeric keypad, "*" jumps straight to quantity and takes the product combo out of tab
        /// order.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                produtoComboBox.Focusable = false;
                quantidadeTextBox.Focus();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // An empty code opens the product combo only when it has entries to pick from.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count > 0)
                        produtoComboBox.Focus();
                }
                else if (!ValidarProduto())
                {
                    // A failed lookup clears the code, and focus stays in the box.
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Produto não localizado.", CorFundo.Amarela);
                    produtoTextBox.Text = "";
                }
                else
                    if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable)
                        combinacaoGradeComboBox.Focus();
                    else if (GridDetalheVendaPdv.UtilizaPausaParaDigitarQuantidade)
                        quantidadeTextBox.Focus();
                    else if (unidadeMedidaComboBox.IsEnabled)
                        unidadeMedidaComboBox.Focus();
                    else if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                    {
                        //Confirma item aguardando outro. (sem precisar apertar F9)
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                    }
            }
        }

        /// <summary>
        /// Focus cannot reach quantity while a focusable grade combo has no selection.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            if (combinacaoGradeComboBox.Focusable && combinacaoGradeComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione a grade corretamente.", CorFundo.Vermelho);
                combinacaoGradeComboBox.Focus();
            }
            else
                quantidadeTextBox.Focus();
        }

        /// <summary>
        /// Up returns to the code box. Enter accepts a positive quantity, and "*" is swallowed so
        /// it never reaches the box.
        /// </summary>
        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }

            if (e.Key == Key.Return)
            {
                e.Handled = true;
                var quant = 0M;
                // Dots become commas before parsing, so under a culture with a comma decimal
                // separator "1.5" is read as 1.5.
                var qtdeDigitada = quantidadeTextBox.Text.Replace(".", ",");
                decimal.TryParse(qtdeDigitada, out quant);
                // After a positive quantity, focus goes back to the code box when no product is
                // chosen yet or in price-check mode. Otherwise it goes to the price box, or the
                // item is confirmed straight away when price cannot be edited.
                if (quant > 0)
                {
                    ItemAtual.qtde_produto = quant;
                    if (string.IsNullOrEmpty(produtoTextBox.Text) || produtoTextBox.Text == "*" || ConsultandoPrecos)
                        produtoTextBox.Focus();
                    else
                        if (valorUnitarioTextBox.Focusable)
                        valorUnitarioTextBox.Focus();
                    else
                        confirmarButton_OnClick(null, null);
                }
            }
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter with a positive price stores it and confirms the item, or returns to the code box
        /// in price-check mode. A zero, negative or unreadable price keeps the cursor in the box.
        /// </summary>
        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var val = 0M;
            var valorUnitDigitado = valorUnitarioTextBox.Text.Replace(".", ",");
            decimal.TryParse(valorUnitDigitado, out val);
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (val > 0)
                {
                    ItemAtual.valo_unitario = val;
                    if (ConsultandoPrecos)
                        produtoTextBox.Focus();
                    else
                        confirmarButton_OnClick(null, null);
                }
                else
                    valorUnitarioTextBox.Focus();
            }
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }
        }

        /// <summary>
        /// When the combo is empty, the banner shows "Carregando", and that makes
        /// produtoComboBox_GotFocus load the list when the combo takes focus.
        /// </summary>
        private void carregarProdutosButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0)
            {
                labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Red;
            }

            produtoComboBox.Focusable = true;
            produtoComboBox.Focus();
            // The simulated Down arrow acts on the focused combo once it is loaded.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
        }

        /// <summary>
        /// F9 with an empty code box ends item entry: it runs the cancel path, which closes the
        /// window and sends F8, then sends F9. With a code present it confirms the item.
        /// </summary>
        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                cancelarButton_OnClick(null, null);
                //termina as vendas automaticamente 
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                return;
            }

            confirmarButton_OnClick(null, null);
        }

        /// <summary>
        /// Switches price-check mode on or off.
        /// </summary>
        private void consultarPrecoButton_Click(object sender, RoutedEventArgs e)
        {
            ConsultandoPrecos = !ConsultandoPrecos;
            // ItemAtual is replaced before LimparTela so that no price or unit is carried over
            // from the last item.
            ItemAtual = new ralritor_venda_base_item();
            LimparTela();
            if (ConsultandoPrecos)
            {
                labelInserirItem.Content = "Consultando Preços....";
                labelInserirItem.Foreground = Brushes.Yellow;
                labelInserirItem.Background = Brushes.Purple;
                consultarPrecoButton.Titulo = "Desligar Ver Preço";
            }
            else
            {
                labelInserirItem.Content = "Lançamento de itens na Venda...";
                labelInserirItem.Foreground = Brushes.Olive;
                labelInserirItem.Background = Brushes.Transparent;
                consultarPrecoButton.Titulo = "Ver Preço";
            }
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Opens the cash drawer through the printer manager.
        /// </summary>
        private void gavetaButton_Click(object sender, RoutedEventArgs e)
        {
            GerenciadorImpressoras.AcionaGaveta();
        }

        /// <summary>
        /// Opens the grade combination list as a popup that writes its choice into
        /// combinacaoGradeComboBox. When a product has been read, the list is opened for that
        /// product.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades telaCombinacaoGrade;
            if (Produto == null)
            {
                //Atribuo a lista retorno da tela de combinação, com as strings das combinaçoes na ComboBox combinacaoGradeComboBox
                telaCombinacaoGrade = new Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = combinacaoGradeComboBox,
                        TipoComboBoxItem = typeof(CombinacaoGradeItem)
                    }
                };

                new Popup(telaCombinacaoGrade, Window.GetWindow(this)).ShowDialog();
            }
            else
            {
                //Se o combo jah estiver preenchido com lsita retorno anterior, vou carregando as ja selecionadas
                telaCombinacaoGrade = new Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades(Contexto, Produto)
                {
                    ListaBaseTela =
                 {
                     AbertaComoPopup = true,
                     ComboBoxRetornoPesquisa = combinacaoGradeComboBox,
                     TipoComboBoxItem = typeof(CombinacaoGradeItem)
                 }
                };

                new Popup(telaCombinacaoGrade, Window.GetWindow(this)).ShowDialog();
            }
        }

        /// <summary>
        /// Closing the product list moves focus to the grade combo when it offers more than one
        /// combination.
        /// </summary>
        private void ProdutoComboBox_OnDropDownClosed(object sender, EventArgs e)
        {
            if (combinacaoGradeComboBox.Items != null && combinacaoGradeComboBox.Items.Count > 1)
                combinacaoGradeComboBox.Focus();
        }

        /// <summary>
        /// The grade combo cannot hold focus while no code has been entered.
        /// </summary>
        private void combinacaoGradeComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoTextBox != null && string.IsNullOrEmpty(produtoTextBox.Text))
                produtoTextBox.Focus();
        }

        /// <summary>
        /// F6 or the button: if a table map window is already open, this sends Esc, Tab and Tab and
        /// closes this window. Otherwise it sets the busy cursor and opens a new map window
        /// modally.
        /// </summary>
        private void mapaDeMesaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var telaMapa = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is Ralritor.Movimento.GourmetMesaComanda.MapaDeMesas);
            if (telaMapa != null)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                Close();
            }
            else
            {
                Mouse.OverrideCursor = Titanium.App.AraraCursor;
                var mm = new Ralritor.Movimento.GourmetMesaComanda.MapaDeMesas();
                mm.ShowDialog();
            }
        }

        /// <summary>
        /// Leaving the product combo for anywhere except the code box reads the typed code. A
        /// failed read returns focus to the code box.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(produtoTextBox.Text) && e.NewFocus != produtoTextBox && !ValidarProduto())
            {
                produtoTextBox.Focus();
                return;
            }

            // When focus lands on a toggle button, such as a combo's drop-down button, a simulated
            // Tab moves past it.
            if (e.NewFocus is System.Windows.Controls.Primitives.ToggleButton)
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);                
        }

        /// <summary>
        /// Tabbing from the unit combo onto the table map, load products or drawer button confirms
        /// the item.
        /// </summary>
        private void UnidadeMedidaComboBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == mapaDeMesaButton || e.NewFocus == carregarProdutosButton || e.NewFocus == gavetaButton)
                confirmarButton_OnClick(null, null);
        }

        /// <summary>
        /// Shows a live total while the quantity is typed. The value is price × typed quantity
        /// without rounding, for example 3.99 × 1.255 shows 5.00745 until the binding updates.
        /// </summary>
        private void QuantidadeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var qtd = 0M;
            decimal.TryParse(quantidadeTextBox.Text, out qtd);
            ItemAtual.valo_total = ItemAtual.valo_unitario * qtd; 
            valorTotalLabel.Content = ItemAtual.valo_total;
        }
    }
}
