/*
 * A WPF window for quickly adding one product line to an open mesa/comanda record and to its
 * linked sale. The operator picks a record from the combo, then a product by barcode, combo or
 * search popup, plus a unit, quantity and optionally a price. Focus handlers keep the fields in
 * order, and each edit recomputes the line total on ItemAtual. The confirm step validates the line
 * and checks stock, then attaches it to the record and the sale, recomputes totals and lowers
 * stock. It saves both contexts, may print a kitchen order, then calls LimparTela for the next
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Gourmet;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.GourmetMesaComanda.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    /// Interaction logic for SelecaoItemRapido.xaml
    /// </summary>
    public partial class SelecaoItemRapido
    {
        /// <summary>
        /// Static, so every open instance shares the contexts handed to the most recently
        /// constructed window; Contexto holds the mesa/comanda records and ContextoRalritor the
        /// sales.
        /// </summary>
        public static GourmetEntidades Contexto;
        public static RalritorEntidades ContextoRalritor;

        /// <summary>
        /// Line being built. It is the DataContext of the form and stays null until LimparTela
        /// runs.
        /// </summary>
        public gourmet_mesa_controle_item ItemAtual { get; set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoItemRapido(GourmetEntidades contexto, RalritorEntidades contextoRalritor)
        {
            InitializeComponent();
            Contexto = contexto;
            ContextoRalritor = contextoRalritor;
            CarregarMesasAtivas();
            // Stock figures appear in the product list only when both company parameters are "S".
            bool mostraEstoqueNoComboProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S"
            && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MOSTRA_ESTOQUE_NA_LISTA_SUSPENSA_AO_INCLUIR_ITEM_NO_CONSUMO_DE_MESA_COMANDA_SN) == "S";
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_produto > 0, "", true, mostraEstoqueNoComboProduto).ListaItens;
            // The additional-information panel is collapsed entirely when that feature is off.
            if (!MapaDeMesas.UtilizaInfoAdicionais) informacoesAdicionaisStackPanel.Visibility = Visibility.Collapsed;
        }

        void CarregarMesasAtivas()
        {
            var itensComanda = new List<ItemCaixaCombinacao>();
            // Only records whose status appears in "AN" are offered, sorted by their identifier
            // text. The combo key is the numeric code, which confirmarButton_OnClick later parses
            // back from SelectedValue.
            List<gourmet_mesa_controle> listaComandas = Contexto.gourmet_mesa_controle.Where(p => "AN".Contains(p.stat_mesa_controle)).OrderBy(q => q.iden_mesa_controle).ToList();
            foreach (gourmet_mesa_controle temp in listaComandas)
            {
                itensComanda.Add(new ItemCaixaCombinacao
                { chaveInteira = temp.codi_mesa_controle, texto = temp.iden_mesa_controle });
            }
            mesaComandaOrigemComboBox.ItemsSource = itensComanda;
            mesaComandaOrigemComboBox.SelectedIndex = 0;
        }

        public void LimparTela()
        {
            unidadeMedidaComboBox.ItemsSource = null;
              // A new object replaces the old one, so an item already attached to a record on
              // confirm is never edited further. Quantity starts at 1, so a product picked without
              // typing a quantity has a total equal to its price.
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
                codi_unidade_medida = 0
            };
            // Re-pointing DataContext moves every binding on the form to the fresh line.
            DataContext = ItemAtual;
        }

        void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    Close();
                    break;
                case Key.F9:
                    e.Handled = true;
                    // Passing nulls is fine because the confirm handler never reads sender or
                    // arguments.
                    confirmarButton_OnClick(null, null);
                    break;
            }
        }

        private void mesaComandaOrigemComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Tabbing from the record combo straight to the confirm button is redirected to the
            // barcode box, so a product is entered first.
            if (e.NewFocus == confirmarButton) produtoTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            mesaComandaOrigemComboBox.Focus();
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Entering the barcode box discards the previous product, price, total and unit. If no
            // record is selected, focus is sent back to the record combo.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            valorTotalLabel.Content = "";
            unidadeMedidaComboBox.SelectedValue = null;
            if (mesaComandaOrigemComboBox.SelectedValue == null) mesaComandaOrigemComboBox.Focus();
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The lookup runs only when focus moves to another TextBox, so clicking a button or
            // opening a combo does not trigger it.
            if (!(e.NewFocus is System.Windows.Controls.TextBox)) return;
            long codiBarrasSemZero = 0;
            // Non-numeric text parses to 0 and blanks the box. Leading zeros disappear, e.g.
            // "0007891" becomes 7891 and is shown as "7891".
            long.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
            // Only the displayed text is cut to 13 characters; the lookup below still uses the
            // full parsed number.
            if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);
            Gourmet.ralritor_produto sp = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);
            // An unknown barcode keeps focus in the box. Empty text with no match is accepted
            // silently.
            if (sp == null && !string.IsNullOrEmpty(produtoTextBox.Text))
            {
                MensagemAlerta.Exibe("Opa! Código de Barras não localizado.", CorFundo.Vermelho);
                produtoTextBox.Focus();
            }
            else if (sp != null)
            {
                ItemAtual.codi_produto = sp.codi_produto;
                unidadeMedidaComboBox.IsEnabled = false;
                var unidadesMedida = new List<ItemCaixaCombinacao>();
                // Index 0 is always the selling unit and index 1 the package unit when the product
                // has one; UnidadeMedidaComboBox_OnSelectionChanged relies on that order. The
                // .Value call requires the product to have a selling unit.
                unidadesMedida.Add(new ItemCaixaCombinacao(null, sp.codi_unidade_medida_unitaria.Value,
                        sp.geral_unidade_medida_unitaria.unid_medida + "-" + sp.geral_unidade_medida_unitaria.desc_unidade_medida));

                if (sp.geral_unidade_medida_embalagem != null)
                {
                    unidadesMedida.Add(new ItemCaixaCombinacao(null, sp.codi_unidade_medida_embalagem.Value,
                            sp.geral_unidade_medida_embalagem.unid_medida + "-" + sp.geral_unidade_medida_embalagem.desc_unidade_medida +
                                "  Com " + sp.qtde_unidade_embalagem));
                    // On the barcode path the package unit is offered whenever it exists, without
                    // the UtilizaVendaPorEmbalagem check used in ProdutoComboBox_OnSourceUpdated.
                    unidadeMedidaComboBox.IsEnabled = true;
                }
                unidadeMedidaComboBox.ItemsSource = unidadesMedida;
                unidadeMedidaComboBox.SelectedIndex = 0;
                ItemAtual.codi_unidade_medida = sp.codi_unidade_medida_unitaria;
                ItemAtual.prec_unitario = sp.prec_unitario1;
                // The price box takes focus only when price edits are allowed or the product has
                // no price, so a zero-priced item can still be given one.
                valorUnitarioTextBox.Focusable = MapaDeMesas.PermiteAlterarPrecoUnitario || ItemAtual.prec_unitario == 0;
                if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
                // Total is price times quantity, e.g. 12.50 × 2 = 25.00.
                ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
                valorTotalLabel.Content = ItemAtual.valo_total;
                // NotifyOnSourceUpdated makes the quantity box raise SourceUpdated, which
                // QuantidadeTextBox_OnSourceUpdated uses to round. That handler compares these
                // exact format strings, so both places must change together.
                var binding = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
                if (!sp.stat_unidade_fracionavel.HasValue || !sp.stat_unidade_fracionavel.Value) binding.StringFormat = "{0:###,###,##0}";
                else binding.StringFormat = "{0:###,###,##0.000}";
                quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
                // The product combo is filled on first use, limited to types found in "PS".
                if (produtoComboBox.Items.Count == 0) produtoComboBox.ItemsSource = new ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, false).ListaItens;
            }
        }

        private void qtdeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Quantity cannot be edited until a product is chosen.
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        /// <summary>
        /// Runs when the product combo writes its choice into ItemAtual.codi_produto, and directly
        /// after the search popup closes. It repeats the barcode path's unit, price and
        /// quantity-format setup.
        /// </summary>
        private void ProdutoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var sp = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (sp == null) return;
            ItemAtual.codi_produto = sp.codi_produto;
            unidadeMedidaComboBox.IsEnabled = false;
            var unidadesMedida = new List<ItemCaixaCombinacao>();
            unidadesMedida.Add(new ItemCaixaCombinacao(null, sp.codi_unidade_medida_unitaria.Value,
                sp.geral_unidade_medida_unitaria.unid_medida + "-" + sp.geral_unidade_medida_unitaria.desc_unidade_medida));
            // Here the package unit is offered only when package selling is enabled.
            if (sp.geral_unidade_medida_embalagem != null && MapaDeMesas.UtilizaVendaPorEmbalagem)
            {
                unidadesMedida.Add(new ItemCaixaCombinacao(null, sp.codi_unidade_medida_embalagem.Value,
                    sp.geral_unidade_medida_embalagem.unid_medida + "-" + sp.geral_unidade_medida_embalagem.desc_unidade_medida +
                            "  Com " + sp.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }
            unidadeMedidaComboBox.ItemsSource = unidadesMedida;
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = sp.codi_unidade_medida_unitaria;
            ItemAtual.prec_unitario = sp.prec_unitario1;
            valorUnitarioTextBox.Focusable = MapaDeMesas.PermiteAlterarPrecoUnitario || ItemAtual.prec_unitario == 0;
            if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            valorTotalLabel.Content = ItemAtual.valo_total;
            var binding = new Binding("qtde_produto"){NotifyOnSourceUpdated = true};
            if (!sp.stat_unidade_fracionavel.HasValue || !sp.stat_unidade_fracionavel.Value) binding.StringFormat = "{0:###,###,##0}";
            else binding.StringFormat = "{0:###,###,##0.000}";
            quantidadeTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // TipoProdutoMercadoria is static, so this setting also stays in effect for later
            // ListaProduto instances.
            ListaProduto.TipoProdutoMercadoria = "*";
            // The list opens as a popup that writes its pick into produtoComboBox. The view button
            // is hidden for users without the product-list permission.
            ListaProduto lp = new ListaProduto(null, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup            = true,
                    ComboBoxRetornoPesquisa    = produtoComboBox,
                    TipoComboBoxItem           = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL)
                }
            };
            var popUp = new Popup(lp, Window.GetWindow(this));
            popUp.ShowDialog();
            // ShowDialog blocks, so by this point any pick is already in ItemAtual and the unit
            // and price fields are rebuilt for it.
            if (ItemAtual.codi_produto.HasValue) ProdutoComboBox_OnSourceUpdated(null, null);
        }

        /// <summary>
        /// The rounding mode comes from the binding's format. Whole-unit products use
        /// decimal.Round's default banker's rounding, e.g. 2.6 → 3 and 2.5 → 2. Fractional units
        /// keep three decimals, e.g. 1.23456 → 1.235.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" &&
                ItemAtual.qtde_produto != decimal.Round(ItemAtual.qtde_produto.Value)) ItemAtual.qtde_produto = decimal.Round(ItemAtual.qtde_produto.Value);
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" &&
                ItemAtual.qtde_produto != decimal.Round(ItemAtual.qtde_produto.Value, 3)) ItemAtual.qtde_produto = decimal.Round(ItemAtual.qtde_produto.Value, 3);
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        /// <summary>
        /// Also fires when LimparTela clears the list (index -1), which changes nothing here. Index
        /// 1 switches to the package price and unit, e.g. a 12-unit package at 30.00 with quantity
        /// 2 gives 60.00.
        /// </summary>
        private void UnidadeMedidaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sp = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (sp == null) return;
            switch (unidadeMedidaComboBox.SelectedIndex)
            {
                case 0:
                    ItemAtual.prec_unitario = sp.prec_unitario1;
                    ItemAtual.codi_unidade_medida = sp.codi_unidade_medida_unitaria;
                    break;
                case 1:
                    ItemAtual.prec_unitario = sp.prec_embalagem1;
                    ItemAtual.codi_unidade_medida = sp.codi_unidade_medida_embalagem;
                    break;
            }
            if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void UnidadeMedidaComboBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A zero-width unit combo is skipped in the direction of travel: arriving from
            // quantity sends focus to the product combo, anything else sends it to quantity.
            if (unidadeMedidaComboBox.Width == 0) if (e.OldFocus == quantidadeTextBox) produtoComboBox.Focus(); else quantidadeTextBox.Focus();
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving on to quantity without a chosen product returns the operator to the barcode
            // box.
            if (e.NewFocus == quantidadeTextBox && produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        private void quantidadeTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // An empty or "*" barcode text pulls focus back. Leaving toward the confirm button
            // simulates a Return key press, so the operator needs no extra keystroke.
            if (string.IsNullOrEmpty(produtoTextBox.Text) || produtoTextBox.Text == "*") produtoTextBox.Focus();
            else if (e.NewFocus == confirmarButton) MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valorUnitario = 0;
            // The price is read from the box's text, not the bound value. Text that does not parse
            // gives a price of 0.
            decimal.TryParse(valorUnitarioTextBox.Text, out valorUnitario);
            ItemAtual.prec_unitario = valorUnitario;
            ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void valorUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        /// <summary>
        /// Receiving focus on the button just passes it to the quantity box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        private void quantidadeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                produtoTextBox.Focus();
            }
            // Return, Down and Tab all advance. When neither the price box nor the unit combo can
            // take input, they jump straight to confirm; otherwise focus moves to the next control
            // in tab order.
            if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Tab)
            {
                e.Handled = true;
                if (!valorUnitarioTextBox.Focusable && !unidadeMedidaComboBox.IsEnabled) confirmarButton.Focus();
                else
                {
                    var focusedControl = e.OriginalSource as UIElement;
                    focusedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Confirming with an empty barcode box closes the window, so Enter or F9 on a blank
            // line ends the session.
            if (string.IsNullOrEmpty(produtoTextBox.Text)) { Close(); return; }
            if (mesaComandaOrigemComboBox.SelectedValue == null) { mesaComandaOrigemComboBox.Focus(); return; }
            if (produtoTextBox.Text == "*") { quantidadeTextBox.Focus(); return; }
            Gourmet.ralritor_produto sp = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (sp == null) { MensagemAlerta.Exibe("Opa ! Produto RECUSADO.", CorFundo.Vermelho); produtoTextBox.Focus(); return; }
            decimal qtde = 0;
            // Quantity is re-read from the text because a TextBox binding normally updates only on
            // lost focus. F9 pressed while typing would otherwise use a stale value.
            decimal.TryParse(quantidadeTextBox.Text, out qtde);
            ItemAtual.qtde_produto = qtde;
            // Accepted quantities are above 0 and at most 999, e.g. 999.5 is rejected.
            if (ItemAtual.qtde_produto <= 0) { MensagemAlerta.Exibe("Opa ! Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho); quantidadeTextBox.Focus(); return; }
            if (ItemAtual.qtde_produto > 999) { MensagemAlerta.Exibe("Opa ! Quantidade deve ser MENOR que 1.000.", CorFundo.Vermelho); quantidadeTextBox.Focus(); return; }
            // valo_total here is the value last computed by the quantity, price or unit handlers.
            if (ItemAtual.valo_total <= 0) { MensagemAlerta.Exibe("Opa ! Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.", CorFundo.Vermelho); valorUnitarioTextBox.Focus(); return; }
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_unidade_medida)) ItemAtual.codi_unidade_medida = sp.codi_unidade_medida_unitaria;
            short? unidadeMedida = ItemAtual.codi_unidade_medida;
            decimal? quantidadeVendida = ItemAtual.qtde_produto;
            // First throws if the unit code does not exist in the unit table.
            string siglaunidadeMedida = Contexto.geral_unidade_medida.First(p => p.codi_unidade_medida == unidadeMedida).unid_medida;
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.prec_unitario))
            {
                ItemAtual.prec_unitario = sp.prec_unitario1;
                ItemAtual.valo_total = ItemAtual.prec_unitario * ItemAtual.qtde_produto;
            }
            var agora = DateTime.Now;
            // Time is cut to whole seconds (14:03:27.845 → 14:03:27). The date round-trips through
            // its short-date string, dropping the time part.
            ItemAtual.hora_item = TimeSpan.FromSeconds(Math.Floor(agora.TimeOfDay.TotalSeconds));
            ItemAtual.data_item = DateTime.Parse(agora.ToShortDateString());
            // Stock and cost work in selling units. For example, 2 packages of 12 become 24 units.
            if (unidadeMedida == sp.codi_unidade_medida_embalagem) quantidadeVendida = ItemAtual.qtde_produto * sp.qtde_unidade_embalagem;
            // VALIDA VENDA SEM ESTOQUE DISPONÍVEL
            if (MapaDeMesas.UtilizaControleDeEstoque && MapaDeMesas.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
            {
                decimal estoqueDisponivel = GerenciadorEstoqueProdutos.ObterEstoqueBalcao((int)ItemAtual.codi_produto, 0, agora, Login.EmpresaRegistrada.codi_empresa);
                // Users with the sell-without-stock permission may confirm or go back. Others only
                // get the warning and the line is not saved.
                if (quantidadeVendida > estoqueDisponivel)
                {
                    string pergunta = "Opa ! O ESTOQUE em " + agora.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueDisponivel) + " " +
                                      siglaunidadeMedida + " \n";
                    pergunta += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                    {
                        if (MensagemAlerta.Pergunta(pergunta, CorFundo.Azul, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                        {
                            quantidadeTextBox.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe("Opa ! O ESTOQUE em " + agora.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueDisponivel) + " " +
                            siglaunidadeMedida, CorFundo.Amarelo);
                        quantidadeTextBox.Focus();
                        return;
                    }
                }
            }

            var custoMedioProduto = GerenciadorEstoqueProdutos.ObterCustoMedio(null, ItemAtual.codi_produto.Value, 0, agora, Login.EmpresaRegistrada.codi_empresa);
            ItemAtual.cust_unitario = custoMedioProduto;
            // Average cost per selling unit times the converted quantity, rounded to cents, e.g.
            // 24 × 1.2345 = 29.628 → 29.63.
            ItemAtual.cust_total = Math.Round((quantidadeVendida * custoMedioProduto).Value, 2);
            int codigoMesaComandaSelecionada = 0;
            int.TryParse(mesaComandaOrigemComboBox.SelectedValue.ToString(), out codigoMesaComandaSelecionada);
            gourmet_mesa_controle mesaComandaAtual = Contexto.gourmet_mesa_controle.FirstOrDefault(p => p.codi_mesa_controle == codigoMesaComandaSelecionada);
            // The record is re-read and its status re-checked because it may have changed after
            // the combo was loaded. On failure the list is reloaded and nothing is saved.
            if (mesaComandaAtual == null || mesaComandaAtual.stat_mesa_controle == null || !"AN".Contains(mesaComandaAtual.stat_mesa_controle))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa mesa NÃO ESTÁ ABERTA.", CorFundo.Laranja);
                CarregarMesasAtivas();
                return;
            }
            // The item joins the record's collection before the sale is built or the totals
            // summed, so it is counted in both.
            mesaComandaAtual.gourmet_mesa_controle_item.Add(ItemAtual);
            ralritor_venda curentSupVenda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == mesaComandaAtual.codi_venda);
            if (curentSupVenda == null)
            {
                // With no linked sale, one is generated from the record's items. It is saved first
                // so its codi_venda can be copied onto the record, which is then saved too.
                curentSupVenda = GridDetalheConsumoMesaComanda.ConsumoParaVenda(mesaComandaAtual,false);
                ContextoRalritor.ralritor_venda.AddObject(curentSupVenda);
                ContextoRalritor.SaveChanges();
                mesaComandaAtual.codi_venda = curentSupVenda.codi_venda;
                Contexto.SaveChanges();
            }
            else
            {
                // An existing sale gets a copy of the line as a sale item, with prices and
                // discount in the same unit as the record item.
                var supItem = new ralritor_venda_item
                { 
                codi_produto = ItemAtual.codi_produto, 
                codi_unidade_medida = ItemAtual.codi_unidade_medida, 
                qtde_produto = ItemAtual.qtde_produto, 
                valo_unitario = ItemAtual.prec_unitario, 
                valo_total = ItemAtual.valo_total, 
                valo_desconto = ItemAtual.valo_desconto,
                cust_unitario = ItemAtual.cust_unitario,
                perc_desconto = ItemAtual.perc_desconto,
                info_adicionais = ItemAtual.info_adicionais
                };
                curentSupVenda.ralritor_venda_item.Add(supItem);
            }

            //ATUALIZA OS TOTAIS DA MESA
            decimal? valotDescontos = mesaComandaAtual.gourmet_mesa_controle_item.Sum(p => p.valo_desconto);
            if (valotDescontos > 0)
            {
                mesaComandaAtual.valo_desconto = valotDescontos;
                mesaComandaAtual.perc_desconto = Math.Round(((mesaComandaAtual.valo_desconto/mesaComandaAtual.valo_bruto)*100).Value,2);
            }
            mesaComandaAtual.qtde_itens = mesaComandaAtual.gourmet_mesa_controle_item.Sum(p => p.qtde_produto);
            decimal valorBruto = 0;
            // Gross value adds each item's discount back onto its total, e.g. a 45.00 item with a
            // 5.00 discount counts as 50.00.
            foreach (var item in mesaComandaAtual.gourmet_mesa_controle_item) valorBruto = valorBruto + (item.valo_total ?? 0) + (item.valo_desconto ?? 0) ;
            mesaComandaAtual.valo_bruto = Math.Round(valorBruto, 2);
            mesaComandaAtual.valo_couvert_total = mesaComandaAtual.qtde_pessoas_couvert * mesaComandaAtual.valo_couvert_unitario;
            // Service charge is a percentage of gross, e.g. 200.00 at 10 gives 20.00.
            mesaComandaAtual.valo_taxa_servico = Math.Round((mesaComandaAtual.valo_bruto * (mesaComandaAtual.taxa_servico_percentual / 100)).Value, 2);
            // Amount due is gross minus discount plus service and cover charge, e.g. 200 − 5 + 20
            // + 30 = 245. Lifted operators make it null if any term is null, and valor.Value below
            // requires all four terms to be set.
            decimal? valor = mesaComandaAtual.valo_bruto - mesaComandaAtual.valo_desconto + mesaComandaAtual.valo_taxa_servico
                        + mesaComandaAtual.valo_couvert_total;
            // Per-person share, e.g. 245 / 2 = 122.50, or null when the head count is zero.
            mesaComandaAtual.valo_parcial = mesaComandaAtual.qtde_pessoas_mesa == 0 ? null : valor / mesaComandaAtual.qtde_pessoas_mesa;
            var tempValorParcelas = ContextoRalritor.ralritor_venda_parcela.Where(p => p.codi_venda == mesaComandaAtual.codi_venda).Sum(p => p.valo_parcela) ?? 0;
            var valorAReceber = valor.Value - tempValorParcelas;
            // The net value is never stored below zero.
            mesaComandaAtual.valo_liquido = valor <= 0 ? 0 : valor;
            if (mesaComandaAtual.gourmet_mesa_controle_item.Any() || curentSupVenda != null)
            {
                curentSupVenda.valo_bruto = mesaComandaAtual.valo_bruto;
                curentSupVenda.perc_desconto = mesaComandaAtual.perc_desconto;
                curentSupVenda.valo_desconto = mesaComandaAtual.valo_desconto;
                curentSupVenda.valo_liquido = mesaComandaAtual.valo_liquido = valor <= 0 ? 0 : valor;
                curentSupVenda.valo_total_couvert_artistico =  mesaComandaAtual.valo_couvert_total;
                curentSupVenda.valo_taxa_servico = mesaComandaAtual.valo_taxa_servico;
                curentSupVenda.perc_taxa_servico = mesaComandaAtual.taxa_servico_percentual;
                curentSupVenda.valo_unitario_couvert_artistico = mesaComandaAtual.valo_couvert_unitario;
                curentSupVenda.qtde_pessoas = mesaComandaAtual.qtde_pessoas_mesa;
                curentSupVenda.qtde_pessoas_couvert = mesaComandaAtual.qtde_pessoas_couvert;
                string cl = "Comanda: " +
                            (!string.IsNullOrEmpty(mesaComandaAtual.iden_mesa_controle)
                                ? mesaComandaAtual.iden_mesa_controle
                                : mesaComandaAtual.nume_mesa_controle.ToString());
                // The sale note names the record by its identifier, or by its number when there is
                // none, cut to 120 characters.
                curentSupVenda.obse_venda = TrataString.Trunca(cl, 120);    
            }
            // ATUALIZA ESTOQUE
            var produto = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            decimal? quantidadeParaAtualizarEstoque = ItemAtual.qtde_produto;
            if (unidadeMedida == sp.codi_unidade_medida_embalagem) quantidadeParaAtualizarEstoque = ItemAtual.qtde_produto * sp.qtde_unidade_embalagem;
            // Quantity and value are passed negated, so stock drops by the selling-unit quantity
            // computed above.
            GerenciadorEstoqueProdutos.AtualizaEstoque(produto,0, agora,-(decimal)quantidadeParaAtualizarEstoque,-(decimal)ItemAtual.valo_total,"VENDA",Login.EmpresaRegistrada.codi_empresa,false,"B");
            // Both contexts are saved only after validation, the stock update and the totals have
            // all succeeded.
            Contexto.SaveChanges();
            ContextoRalritor.SaveChanges();
            MensagemAlerta.Exibe("Ok! + " + ItemAtual.qtde_produto + " " + sp.nome_produto + "\nLançado na Mesa/Comanda " + mesaComandaOrigemComboBox.Text, CorFundo.Verde);
            // A kitchen order prints only for kitchen products when kitchen printing is on and the
            // access point has a printer model.
            if (TrataBooleano.EhVerdadeiro(sp.stat_produto_cozinha) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_IMPRESSÃO_COZINHA_SN) == "S")
            {
                string modeloImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_cozinha, null, null, null).ToString();
                if (!string.IsNullOrEmpty(modeloImpressora))
                {
                    var curSupVenda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == mesaComandaAtual.codi_venda);
                    var gerador = new GeradorPedido(mesaComandaAtual, ItemAtual, "COZINHA", curSupVenda.nume_venda_empresa.ToString());
                    gerador.ImprimePedido();
                }
            }
            // The form resets and focus returns to the record combo for the next line.
            LimparTela();
            mesaComandaOrigemComboBox.Focus();
        }

        private void mesaComanda_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Switching records discards the line being entered.
            LimparTela();
        }

        private void valorUnitarioTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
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
            }
        }

        /// <summary>
        /// Updates the displayed total on each keystroke, before the binding pushes the quantity.
        /// The null check covers text changes that happen before LimparTela has created ItemAtual.
        /// </summary>
        private void QuantidadeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ItemAtual == null) return;
            decimal quantidade = 0;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            ItemAtual.valo_total = ItemAtual.prec_unitario * quantidade;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void UnidadeMedidaComboBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var tb = e.NewFocus as System.Windows.Controls.TextBox;
            if (tb == null) return;
            // Leaving the unit combo for the text box inside the "MesaComanda" combo confirms the
            // line automatically.
            if (tb.TemplatedParent is Titanium.Controles.ComboBox && (tb.TemplatedParent as Titanium.Controles.ComboBox).NomeCampo == "MesaComanda")
            {
                confirmarButton_OnClick(null,null);
            }
        }

        private void ProdutoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Same lazy fill as the barcode path, for when the combo is reached first.
            if (produtoComboBox.Items.Count == 0) produtoComboBox.ItemsSource = new ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, false).ListaItens;
        }
    }
}
