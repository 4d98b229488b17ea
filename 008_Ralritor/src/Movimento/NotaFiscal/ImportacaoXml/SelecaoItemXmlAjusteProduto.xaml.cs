using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    /// <summary>
    /// Lógica interna para SelecaoItemXmlAjusteProduto.xaml
    /// </summary>
    public partial class SelecaoItemXmlAjusteProduto : Window
    {
        /// <summary>
        /// Context in which ProdutoAtual is reloaded by product code after associating or
        /// registering. It is also the context whose products and units are refreshed from the
        /// store, so price edits made in the panel stay in memory here until that refresh.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Context used for the default unit lookup, for the product list and detail popups, and
        /// for every read, insert, update and delete of ralritor_associacao_produto; each change to
        /// it is followed by SaveChanges straight away.
        /// </summary>
        public RalritorEntidades ContextoProduto;

        /// <summary>
        /// NF-e header. Its exit/entry date caps the registration date of a newly included product,
        /// and its ICMS totals drive the apportioning of other expenses, insurance and discount in
        /// the cost update.
        /// </summary>
        private readonly fiscal_nfe FiscalNfe;
        fiscal_nfe_item _fiscalNfeItem;

        /// <summary>
        /// Draft product handed to the product detail form when registering. It may arrive already
        /// filled from the constructor argument; otherwise incluirProdutoButton_Click or
        /// desassociarProdutoButton_Click create it when it is null.
        /// </summary>
        ralritor_produto ProdutoCadastrar;

        /// <summary>
        /// Exposes the working copy built in the constructor, not the item passed in, so edits made
        /// in this window land on the copy.
        /// </summary>
        public fiscal_nfe_item FiscalNfeItem
        {
            get { return _fiscalNfeItem; }
            set { _fiscalNfeItem = value; }
        }

        /// <summary>Ocorre quando o usuario confirma a selação do produto.</summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Loaded sets this to true on every load; when it is false,
        /// atualizarCustoEVendaButton_Click hides the unit cost panel.
        /// </summary>
        public bool UtilizaComposicaoPrecoCustoEVenda = false;
        /// <summary>
        /// Product the item is tied to on confirm. It starts as the product already linked to the
        /// incoming item (null if none), is replaced by associating or registering, and is the
        /// entity every price handler reads and mutates.
        /// </summary>
        public ralritor_produto ProdutoAtual = null;
        /// <summary>
        /// Both flags are read from company parameters in Loaded; the second can be true only when
        /// the first is, and together they decide which package price controls are shown.
        /// </summary>
        public bool UtilizaEmbalagem;
        public bool VendeProdutoPorEmbalagem;

        /// <summary>
        /// Purchase price per unit derived by atualizarCustoEVendaButton_Click: the NF-e unit value
        /// divided by the quantity per NF unit, plus the apportioned other expenses and insurance,
        /// minus the apportioned discount.
        /// </summary>
        public decimal NovoPrecoCompra;

        public SelecaoItemXmlAjusteProduto(fiscal_nfe_item fiscalNfeItem, RalritorEntidades contexto, RalritorEntidades contextoProduto, ralritor_produto produtoCadastrar, fiscal_nfe fiscalNfe)
        {
            ProdutoCadastrar = produtoCadastrar;
            FiscalNfe = fiscalNfe;
            Contexto = contexto;
            ContextoProduto = contextoProduto;
            InitializeComponent();
            HorizontalAlignment = HorizontalAlignment.Center;

            // Only the fields copied below reach the working copy; anything else, such as
            // data_validade_item, starts at its default, and the incoming item is never written to
            // afterwards.
            FiscalNfeItem = new fiscal_nfe_item();
            DataContext = FiscalNfeItem;
            FiscalNfeItem.nume_codigo_barras_produto = fiscalNfeItem.nume_codigo_barras_produto;
            FiscalNfeItem.nome_produto = fiscalNfeItem.nome_produto;
            FiscalNfeItem.unid_medida = fiscalNfeItem.unid_medida;
            FiscalNfeItem.codi_produto = fiscalNfeItem.codi_produto;
            FiscalNfeItem.ralritor_produto = fiscalNfeItem.ralritor_produto;
            FiscalNfeItem.codi_unidade_medida = fiscalNfeItem.codi_unidade_medida;
            FiscalNfeItem.geral_unidade_medida = fiscalNfeItem.geral_unidade_medida;
            FiscalNfeItem.qtde_entrada_unitaria = fiscalNfeItem.qtde_entrada_unitaria;
            FiscalNfeItem.qtde_item = fiscalNfeItem.qtde_item;
            FiscalNfeItem.qtde_por_unidade_nf = fiscalNfeItem.qtde_por_unidade_nf;
            FiscalNfeItem.valo_unitario = fiscalNfeItem.valo_unitario;
            FiscalNfeItem.prec_unitario_venda = fiscalNfeItem.prec_unitario_venda;
            FiscalNfeItem.codi_ncm = fiscalNfeItem.codi_ncm;
            FiscalNfeItem.codi_combinacao_tributaria = fiscalNfeItem.codi_combinacao_tributaria;
            FiscalNfeItem.codi_natureza_receita_pis_cofins = fiscalNfeItem.codi_natureza_receita_pis_cofins;
            FiscalNfeItem.perc_aliq_ipi = fiscalNfeItem.perc_aliq_ipi;
            FiscalNfeItem.valo_frete = fiscalNfeItem.valo_frete;
            FiscalNfeItem.perc_aliq_icms = fiscalNfeItem.perc_aliq_icms;
            FiscalNfeItem.perc_aliq_icms_st = fiscalNfeItem.perc_aliq_icms_st;

            // ProdutoAtual starts as the copied navigation property, so an item that was linked
            // before opening can be confirmed without picking a product again.
            ProdutoAtual = FiscalNfeItem.ralritor_produto;
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            var tmp = SystemParameters.PrimaryScreenWidth;
            // Centres horizontally with a 20-pixel shift right and places the top at 10% of screen
            // height; for example a 1920-wide screen and an 800-wide window give Left = 580.
            Left = (tmp - Width) / 2 + 20;
            Top = SystemParameters.PrimaryScreenHeight * 0.1;

            if (FiscalNfeItem.ralritor_produto == null)
            {
                // With no linked product, the controls that describe or act on a registered
                // product are collapsed, which leaves only registering or associating available.
                atualizarCustoEVendaButton.Visibility = desassociarProdutoButton.Visibility = nomeProdutoCadastradoLabel.Visibility =
                    codigoBarrasCadastradoLabel.Visibility = Visibility.Collapsed;
                //Define Unid Medida Padrão Nova
                var padrao =
                    ContextoProduto.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");
                // If no unit named UN exists, codi_unidade_medida keeps the value copied from the
                // NF-e item.
                if (padrao != null)
                {
                    FiscalNfeItem.codi_unidade_medida = padrao.codi_unidade_medida;
                }

            }
            else
            {
                // With a product already linked, the unit is forced to the product's unitary unit
                // and the combo is locked below, so the entry unit cannot diverge from the
                // registered product.
                FiscalNfeItem.codi_unidade_medida = FiscalNfeItem.ralritor_produto.codi_unidade_medida_unitaria;
                codigoBarrasCadastradoLabel.Content = FiscalNfeItem.ralritor_produto.codi_barras.ToString();
                nomeProdutoCadastradoLabel.Content = FiscalNfeItem.ralritor_produto.nome_produto;
                unidadeEntradaLabel.Content = FiscalNfeItem.ralritor_produto.geral_unidade_medida_unitaria.unid_medida;
                associarProdutoButton.Visibility = Visibility.Collapsed;
                unidadeMedidaUnitariaComboBox.defineEditavel(false);
            }
            
            // Shows a whole quantity with no decimals and any fractional one with three; for
            // example 10 shows as 10 and 2.5 shows with three decimal places.
            qtdeItemNfeLabel.Content = string.Format(FiscalNfeItem.qtde_item == Math.Round((decimal)FiscalNfeItem.qtde_item, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_item);

            labelUnidadeMedidaPrecoCompra.Content = FiscalNfeItem.unid_medida;
            // Read from the combo's current text, so it reflects whatever unit is selected at load
            // time and is not updated by later selection changes.
            labelUnidadeMedidaPrecoVenda.Content = unidadeMedidaUnitariaComboBox.Text;

            // The pricing panel starts hidden and only atualizarCustoEVendaButton_Click opens it;
            // several handlers test its visibility to decide what Esc and cancel do.
            precoCustoEVendaStackPanel.Visibility = Visibility.Collapsed;

            // Set unconditionally, so the branch in atualizarCustoEVendaButton_Click that hides
            // the unit cost panel is not taken after a normal load.
            UtilizaComposicaoPrecoCustoEVenda = true;
            // Each parameter counts as enabled only when its value is exactly "S".
            UtilizaEmbalagem = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_EMBALAGEM_PRODUTO_ENTRADA_SAIDA_SN) == "S";
            VendeProdutoPorEmbalagem = UtilizaEmbalagem && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";

            precoEmbalagemLabel.Visibility = UtilizaEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoCompraEmbalagemLabel.Visibility = UtilizaEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoCustoMedioEmbalagemLabel.Visibility = UtilizaEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoCustoAtualEmbalagemLabel.Visibility = UtilizaEmbalagem ? Visibility.Visible : Visibility.Collapsed;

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

            // Without package selling the package column stays hidden, so the sale price border is
            // narrowed to 374 to fit only the unit prices.
            if (!VendeProdutoPorEmbalagem) bordaPrecoVenda.Width = 374;

            // Price tier captions come from static settings on ListaProduto, and the same three
            // captions are used for the unit and package columns.
            descricaoPrecoUn1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoUn2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoUn3Label.Content = ListaProduto.DescricaoPreco3;

            descricaoPrecoEmb1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoEmb2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoEmb3Label.Content = ListaProduto.DescricaoPreco3;

            // When the third price tier is off, its caption, markup, price and margin controls are
            // collapsed and the commission panel is aligned left.
            if (!ListaProduto.Usa3precos)
            {
                descricaoPrecoUn3Label.Visibility = Visibility.Collapsed;
                descricaoPrecoEmb3Label.Visibility = Visibility.Collapsed;
                percentualPrecoUnitario3TextBox.Visibility = Visibility.Collapsed;
                precoVendaUnitario3TextBox.Visibility = Visibility.Collapsed;
                precoUnitario3MCRLabel.Visibility = Visibility.Collapsed;
                precoUnitario3MCPLabel.Visibility = Visibility.Collapsed;
                painelComissao.HorizontalAlignment = HorizontalAlignment.Left;
            }
            // The same collapse is applied to the second tier; precoUnitario2TextBox_LostFocus
            // checks this visibility and skips its calculation when the tier is hidden.
            if (!ListaProduto.Usa2precos)
            {
                descricaoPrecoUn2Label.Visibility = Visibility.Collapsed;
                descricaoPrecoEmb2Label.Visibility = Visibility.Collapsed;
                percentualPrecoUnitario2TextBox.Visibility = Visibility.Collapsed;
                precoVendaUnitario2TextBox.Visibility = Visibility.Collapsed;
                precoUnitario2MCRLabel.Visibility = Visibility.Collapsed;
                precoUnitario2MCPLabel.Visibility = Visibility.Collapsed;
                painelComissao.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // Every TextBox, ComboBox and CheckBox inside the pricing panel is taken out of focus
            // navigation; only the TextBoxes are made focusable again, and that happens only when
            // atualizarCustoEVendaButton_Click opens the panel.
            foreach (Titanium.Controles.TextBox tb in TreeHelper.FindChildren<Titanium.Controles.TextBox>(precoCustoEVendaStackPanel)) tb.Focusable = false;
            foreach (Titanium.Controles.ComboBox cb in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(precoCustoEVendaStackPanel)) cb.Focusable = false;
            foreach (Titanium.Controles.CheckBox cb in TreeHelper.FindChildren<Titanium.Controles.CheckBox>(precoCustoEVendaStackPanel)) cb.Focusable = false;

            // When expiry dates are not used, the date row is collapsed; confirmarButton_OnClick
            // reads the date only while that row is visible.
            if (ListaNotasFiscais.UtilizaValidadeProduto == false)
            {
                dataValidadeStackPanel.Visibility = Visibility.Collapsed;
                quantidadePorUnNfeTextBox.Focus();
            }
            else
            {
                dataValidadeProdutoTextBox.Focus();
            }
        }

        /// <summary>
        /// Validates and commits the item; each failed check shows a message, moves focus to the
        /// offending field and returns without closing.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // ProdutoAtual is copied into the item first, so whatever was associated, registered
            // or kept from the constructor becomes the item's product.
            FiscalNfeItem.ralritor_produto = ProdutoAtual;

            if (FiscalNfeItem.ralritor_produto == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário Cadastrar ou Associar o Produto da NF-e a um produto Cadastrado.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // For a product not sold in fractions the entry quantity is truncated; for example 7.8
            // becomes 7, and 0.5 becomes 0, which the next check then rejects.
            if (FiscalNfeItem.ralritor_produto.stat_unidade_fracionavel.EhVerdadeiro() == false)
            {
                FiscalNfeItem.qtde_entrada_unitaria = Math.Truncate((decimal) FiscalNfeItem.qtde_entrada_unitaria);
            }

            // The check runs after truncation, so a fractional entry below 1 on a non-fractional
            // product is refused here.
            if (FiscalNfeItem.qtde_entrada_unitaria <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a quantidade de Entrada dever ser Maior que 0.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // A quantity per NF unit above 1,000,000 is rejected; exactly 1,000,000 passes.
            if (FiscalNfeItem.qtde_por_unidade_nf > 1000000)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", a quantidade de Unidades por " +
                                     FiscalNfeItem.unid_medida + " pode ser até 1.000.000.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // The date is read only while its row is visible, which depends on
            // ListaNotasFiscais.UtilizaValidadeProduto at load time.
            if (this.dataValidadeStackPanel.Visibility == Visibility.Visible)
            {
                DateTime tmp = DateTime.MinValue;

                // Text that still holds the empty mask placeholder counts as no date: the error
                // branch is skipped and tmp keeps DateTime.MinValue.
                if (dataValidadeProdutoTextBox.Text.Contains("__/__/__") == false &&
                    DateTime.TryParse(this.dataValidadeProdutoTextBox.Text, out tmp) == false)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                         ", a Data de Validade não foi informada corretamente.");
                    this.dataValidadeProdutoTextBox.Focus();
                    return;
                }
                else
                {
                    // An empty date is stored as DateTime.MinValue, which is the value
                    // associarProdutoButton_Click treats as no date when it redisplays it.
                    FiscalNfeItem.data_validade_item = tmp;
                }
            }


            // The item takes the product's first unit price and unitary unit, so any price edited
            // in the pricing panel and still held on ProdutoAtual is carried into the item.
            FiscalNfeItem.prec_unitario_venda = ProdutoAtual.prec_unitario1;
            FiscalNfeItem.codi_unidade_medida = ProdutoAtual.codi_unidade_medida_unitaria;

            // An existing association for this product and NF-e barcode gets the quantity per NF
            // unit typed now and is saved at once, so the next import of the same barcode can
            // reuse it.
            ralritor_associacao_produto x = ContextoProduto.ralritor_associacao_produto.FirstOrDefault(p => p.codi_produto == FiscalNfeItem.codi_produto && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);
            if (x != null)
            {
                x.qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf;
                ContextoProduto.SaveChanges();
            }
            
            // Subscribers are notified with null sender and arguments and then read the result
            // through FiscalNfeItem.
            SelecaoSucesso(null, null);
            Close();
        }

        /// <summary>
        /// Closing without confirming leaves ProdutoAtual and the association unchanged; only the
        /// item's sale price is reset, and only while the pricing panel is open.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The reset copies prec_unitario1 from ProdutoAtual as it stands in memory, because no
            // refresh from the store happens on this path.
            if (precoCustoEVendaStackPanel.Visibility == Visibility.Visible)
            {
                FiscalNfeItem.prec_unitario_venda = ProdutoAtual.prec_unitario1;
            }
            Close();
        }

        /// <summary>
        /// PreviewKeyDown runs before the focused control sees the key, so these shortcuts work
        /// whichever field has focus; each handled key is marked Handled to keep it away from that
        /// control.
        /// </summary>
        private void SelecaoQuantidadeItemNfe_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Esc closes the window only while the pricing panel is hidden.
            if (e.Key == Key.Escape && precoCustoEVendaStackPanel.Visibility != Visibility.Visible) { e.Handled = true; cancelarButton_OnClick(null, null); }
            // While the pricing panel is visible, Esc leaves the panel instead of closing the
            // window; F9 and F4 are handled in either state.
            if (e.Key == Key.Escape && precoCustoEVendaStackPanel.Visibility == Visibility.Visible) { e.Handled = true; cancelarCustoEVendaButton_OnClick(null, null); }
            else if (e.Key == Key.F9) { e.Handled = true; confirmarButton_OnClick(null, null); }
            else if (e.Key == Key.F4) { e.Handled = true; listaProdutoButton_Click(null, null); }
            // While the pricing panel is open the operation buttons are collapsed, so F7, Insert
            // and F8 are ignored until the panel is left.
            if (botoesOperacaoStackPanel.Visibility != Visibility.Visible) return;
            // Each shortcut fires only when its button is visible, which keeps the keys in step
            // with the current link state; F8 associates when unlinked and unlinks when linked,
            // because only one of those two buttons is shown at a time.
            if (e.Key == Key.F7 && atualizarCustoEVendaButton.Visibility == Visibility.Visible) { e.Handled = true; atualizarCustoEVendaButton_Click(null, null); }
            else if (e.Key == Key.Insert && incluirProdutoButton.Visibility == Visibility.Visible) { e.Handled = true; incluirProdutoButton_Click(null, null); }
            else if (e.Key == Key.F8 && associarProdutoButton.Visibility == Visibility.Visible) { e.Handled = true; associarProdutoButton_Click(null, null); }
            else if (e.Key == Key.F8 && desassociarProdutoButton.Visibility == Visibility.Visible) { e.Handled = true; desassociarProdutoButton_Click(null, null); }
        }

        /// <summary>
        /// Opens the unit-of-measure list as a popup whose result goes back into the unit combo,
        /// then restores the selection that was there before the popup opened.
        /// </summary>
        private void unidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            //Forma de guardar selecionado anterior
            object origem = unidadeMedidaUnitariaComboBox.SelectedValue;


            //Configurar a lista para retornar no ComboBox
            Titanium.Cadastro.TabelasBase.UnidadeMedida.ListaUnidadeMedida popup = new
                Titanium.Cadastro.TabelasBase.UnidadeMedida.ListaUnidadeMedida();
            // Marking the list as a popup and giving it the combo and item type lets the list push
            // its chosen unit into the combo as a UnidadeMedidaItem.
            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = unidadeMedidaUnitariaComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(UnidadeMedidaItem);

            Popup p = new Popup(popup, Window.GetWindow(this));
            p.ShowDialog();

            // StoreWins reloads units from the database into Contexto, so units created or edited
            // inside the popup are seen with their stored values.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_unidade_medida);

            // Putting the earlier value back means browsing the list does not by itself change the
            // item's unit.
            unidadeMedidaUnitariaComboBox.SelectedValue = origem;
        }

        /// <summary>
        /// Triggers the shared memory cleanup helper once the window has closed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// Recomputes the entry quantity as quantity per NF unit times NF quantity; other handlers
        /// call it with null arguments after the product or unit changes.
        /// </summary>
        private void quantidadePorUnNfeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            decimal _qtde_por_unid;
            // Dots are stripped before parsing, so a grouped entry such as 1.000 is read as 1000;
            // unparsable text leaves the value at 0, which makes the entry quantity 0.
            decimal.TryParse(quantidadePorUnNfeTextBox.Text.Replace(".", ""), out _qtde_por_unid);
            // For example 12 units per box and an NF quantity of 5 give an entry quantity of 60.
            FiscalNfeItem.qtde_entrada_unitaria = _qtde_por_unid * FiscalNfeItem.qtde_item;
            // The same whole-or-three-decimals format as the NF quantity label is used here.
            qtdeEntradaLabel.Content = string.Format(FiscalNfeItem.qtde_entrada_unitaria == Math.Round((decimal)FiscalNfeItem.qtde_entrada_unitaria, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_entrada_unitaria);
        }

        /// <summary>
        /// Registers the NF-e item as a new product through the product detail form, then links the
        /// item to the saved product and confirms automatically.
        /// </summary>
        private void incluirProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // A quantity per NF unit is required because the purchase price below is the NF unit
            // value divided by it; null and zero both fail this check.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", a quantidade contida em cada " + FiscalNfeItem.unid_medida +
                                     " deve ser informada.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // A unit must be chosen because it becomes the new product's unit.
            if (FiscalNfeItem.codi_unidade_medida.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", é necessário informar a Unidade de Medida do Produto.");
                    unidadeMedidaUnitariaComboBox.Focus();
                return;
            }

            // When a draft already exists, only its unit and purchase price are refreshed; every
            // other field it carries is kept.
            if (ProdutoCadastrar != null)
            {
                ProdutoCadastrar.codi_unidade_medida_unitaria = FiscalNfeItem.codi_unidade_medida;
                // With the quantity guaranteed positive above, this is the NF unit value split per
                // contained unit and rounded to 4 places; for example 120.00 per box of 12 gives
                // 10.0000.
                ProdutoCadastrar.prec_compra = Math.Round((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf ?? 1, 4);
            }
            else
            {
                // The new draft gets type "N" and takes name, barcode, tax combination, NCM,
                // PIS/COFINS nature and tax rates from the NF-e item.
                ProdutoCadastrar = new ralritor_produto();
                ProdutoCadastrar.tipo_produto = "N";
                ProdutoCadastrar.nome_produto = FiscalNfeItem.nome_produto;
                long codBarras;
                // A barcode that is not numeric leaves codBarras at 0.
                Int64.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out codBarras);
                ProdutoCadastrar.codi_barras = codBarras;
                ProdutoCadastrar.codi_combinacao_tributaria = FiscalNfeItem.codi_combinacao_tributaria;
                // The same unit is used for the NF-e, unitary and package units of the new
                // product.
                ProdutoCadastrar.codi_unidade_medida_nfe = ProdutoCadastrar.codi_unidade_medida_unitaria = ProdutoCadastrar.codi_unidade_medida_embalagem = FiscalNfeItem.codi_unidade_medida;
                ProdutoCadastrar.codi_natureza_receita_pis_cofins = FiscalNfeItem.codi_natureza_receita_pis_cofins;
                ProdutoCadastrar.codi_ncm = FiscalNfeItem.codi_ncm;
                ProdutoCadastrar.prec_compra = Math.Round((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf ?? 1, 4);
                ProdutoCadastrar.perc_ipi = FiscalNfeItem.perc_aliq_ipi ?? 0;
                // Freight is kept as a percentage of the unit value; for example 5.00 freight on a
                // 100.00 unit value gives 5%.
                ProdutoCadastrar.perc_frete = (FiscalNfeItem.valo_frete ?? 0) / (FiscalNfeItem.valo_unitario ?? 0) * 100;
                ProdutoCadastrar.perc_icms_credito = FiscalNfeItem.perc_aliq_icms ?? 0;
                ProdutoCadastrar.perc_icms_st = FiscalNfeItem.perc_aliq_icms_st ?? 0;

                //Adiciona pois pode querer cadastrar na Ficha de Produto
                if (FiscalNfeItem.fiscal_st_combinacao != null) ProdutoCadastrar.perc_icms_venda = FiscalNfeItem.fiscal_st_combinacao.perc_aliq_icms ?? 0;
            }

            // The static DetalheBase.ItemInserido carries the product into and out of the form: it
            // is set before the form opens and read after it closes.
            Titanium.Controles.DetalheBase.ItemInserido = ProdutoCadastrar;
            // These static ListaProduto flags make the form show cost fields and open in its
            // non-fiscal-record mode.
            ListaProduto.UsuarioVisualizaCusto = true;
            ListaProduto.FichaCadastral = false;
            DetalheProduto detalheProduto = new DetalheProduto(ContextoProduto, ProdutoCadastrar);
            Popup popup = new Popup(detalheProduto, this);
            popup.ShowDialog();

            GerenciadorMemoria.LimpaLixo();

            // A null ItemInserido after the form closes means nothing was saved, and the method
            // stops with the item still unlinked.
            if (Titanium.Controles.DetalheBase.ItemInserido == null) return;

            // Only the code of the saved product is taken; the product is then looked up again in
            // Contexto so that ProdutoAtual belongs to the context that is refreshed when pricing
            // is cancelled.
            var codigoProdutoAtual = (Titanium.Controles.DetalheBase.ItemInserido as ralritor_produto).codi_produto;

            // If the code is not found in Contexto, the method returns and the item stays
            // unlinked.
            ProdutoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProdutoAtual);

            if (ProdutoAtual == null) return;

            //Em caso de Data de Cadastro for maior que Data de Saida/Entrada, assume a data de saida
            if (ProdutoAtual.data_cadastro > FiscalNfe.ide_dSaiEnt)
            {
                // A registration date later than the NF-e exit/entry date is pulled back to that
                // date on both the ContextoProduto copy, which is saved, and the in-memory
                // ProdutoAtual; for example a product registered on the 20th from a note dated the
                // 15th ends up with the 15th.
                var prodTmp = ContextoProduto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProdutoAtual);
                prodTmp.data_cadastro = ProdutoAtual.data_cadastro = FiscalNfe.ide_dSaiEnt;
                ContextoProduto.SaveChanges();
            }

            // The item is linked exactly as in associarProdutoButton_Click: code, navigation,
            // unit, unit entity and first sale price all come from the product.
            FiscalNfeItem.codi_produto = ProdutoAtual.codi_produto;
            FiscalNfeItem.ralritor_produto = ProdutoAtual;
            FiscalNfeItem.codi_unidade_medida = ProdutoAtual.codi_unidade_medida_unitaria;
            FiscalNfeItem.geral_unidade_medida = ProdutoAtual.geral_unidade_medida_unitaria;
            FiscalNfeItem.prec_unitario_venda = ProdutoAtual.prec_unitario1;

            codigoBarrasCadastradoLabel.Content = FiscalNfeItem.ralritor_produto.codi_barras.ToString();
            nomeProdutoCadastradoLabel.Content = FiscalNfeItem.ralritor_produto.nome_produto;
            unidadeEntradaLabel.Content = FiscalNfeItem.ralritor_produto.geral_unidade_medida_unitaria.unid_medida;
            unidadeMedidaUnitariaComboBox.SelectedValue = ProdutoAtual.codi_unidade_medida_unitaria;
            unidadeMedidaUnitariaComboBox.defineEditavel(false);

            // The entry quantity is recomputed for the linked product and shown in its label.
            quantidadePorUnNfeTextBox_TextChanged(null, null);
            
            unidadeMedidaUnitariaComboBox.defineEditavel(false);
            // Swapping the buttons puts the window in the linked state, so F8 now unlinks and F7
            // opens pricing.
            incluirProdutoButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
            atualizarCustoEVendaButton.Visibility = desassociarProdutoButton.Visibility = nomeProdutoCadastradoLabel.Visibility =
                codigoBarrasCadastradoLabel.Visibility = Visibility.Visible;

            // A simulated F9 goes through SelecaoQuantidadeItemNfe_OnPreviewKeyDown to
            // confirmarButton_OnClick, so a successful registration confirms the item without
            // another key press.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
        }

        /// <summary>
        /// Lets the user pick an existing product, links the item to it, and stores a barcode
        /// association for later imports when the barcode differs.
        /// </summary>
        private void associarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // The list is pre-filtered with the first word of the draft's name; for example "ARROZ
            // TIPO 1" filters by "ARROZ", and with no draft or an empty name there is no filter.
            string filtrar = ProdutoCadastrar != null && !string.IsNullOrEmpty(ProdutoCadastrar.nome_produto) ? (ProdutoCadastrar.nome_produto.Contains(' ') ? ProdutoCadastrar.nome_produto.Split(' ')[0] : ProdutoCadastrar.nome_produto) : "";
            // The static type filter is set to "*" before the list is built.
            ListaProduto.TipoProdutoMercadoria = "*";
            ListaProduto listaProduto = new ListaProduto(ContextoProduto, filtrar);
            listaProduto.ListaBaseTela.AbertaComoPopup = true;
            listaProduto.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem);
            // The view button inside the popup is hidden for users without view permission on the
            // product record.
            listaProduto.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar, null);
            Popup popup = new Popup(listaProduto, Window.GetWindow(this));
            popup.ShowDialog();

            // A null selection, which is what happens when the popup closes without a choice,
            // leaves everything unchanged.
            var produtoSelecionadoLista = listaProduto.ListaBaseTela.ItemSelecionado as ralritor_produto;
            if (produtoSelecionadoLista != null)
            {
                // The chosen product is reloaded from Contexto by code, so ProdutoAtual lives in
                // the context the price handlers and the cancel refresh work on.
                ProdutoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoSelecionadoLista.codi_produto);

                if (ProdutoAtual == null) return;

                //Não gravar associação se o produto tem o código de barras da nota
                var mesmoCodigoBarras = FiscalNfeItem.nume_codigo_barras_produto == ProdutoAtual.codi_barras.ToString();

                // Before linking, the NF-e barcode string is compared with the product's barcode
                // text; a match means the barcode already identifies the product and no
                // association row is added below.
                FiscalNfeItem.codi_produto = ProdutoAtual.codi_produto;
                FiscalNfeItem.ralritor_produto = ProdutoAtual;
                FiscalNfeItem.codi_unidade_medida = ProdutoAtual.codi_unidade_medida_unitaria;
                FiscalNfeItem.geral_unidade_medida = ProdutoAtual.geral_unidade_medida_unitaria;
                FiscalNfeItem.prec_unitario_venda = ProdutoAtual.prec_unitario1;

                codigoBarrasCadastradoLabel.Content = ProdutoAtual.codi_barras.ToString();
                nomeProdutoCadastradoLabel.Content = ProdutoAtual.nome_produto;
                unidadeEntradaLabel.Content = ProdutoAtual.geral_unidade_medida_unitaria.unid_medida;

                // A date equal to DateTime.MinValue, as stored for an empty entry by
                // confirmarButton_OnClick, is shown as empty.
                dataValidadeProdutoTextBox.Text = FiscalNfeItem.data_validade_item.EstaNullOuMinValue() ? "" : FiscalNfeItem.data_validade_item.Value.ToShortDateString();
                
                atualizarCustoEVendaButton.Visibility = desassociarProdutoButton.Visibility = nomeProdutoCadastradoLabel.Visibility =
                    codigoBarrasCadastradoLabel.Visibility = Visibility.Visible;
                incluirProdutoButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;


                // The association ties this product code to the NF-e barcode and product name and
                // remembers the quantity per NF unit.
                ralritor_associacao_produto produtoAssociado =  new ralritor_associacao_produto { codi_produto = produtoSelecionadoLista.codi_produto, nume_codigo_barras = FiscalNfeItem.nume_codigo_barras_produto, nome_produto_nf = FiscalNfeItem.nome_produto, qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf };

                unidadeMedidaUnitariaComboBox.SelectedValue = ProdutoAtual.codi_unidade_medida_unitaria;
                unidadeMedidaUnitariaComboBox.defineEditavel(false);


                // The static last associated barcode is later used by listaProdutoButton_Click as
                // its initial filter.
                SelecaoXmlAjusteProduto.UltimoCodBarrasAssociado = produtoSelecionadoLista.codi_barras;
                
                // A row is added only when the barcodes differ and both the barcode and the NF-e
                // name are present; for example an item without a barcode never creates an
                // association.
                if (!mesmoCodigoBarras && !String.IsNullOrEmpty(produtoAssociado.nume_codigo_barras) && !String.IsNullOrEmpty(produtoAssociado.nome_produto_nf))
                {
                    ContextoProduto.ralritor_associacao_produto.AddObject(produtoAssociado);
                }
                // SaveChanges runs even when no row was added, so it also flushes any other
                // pending change in ContextoProduto.
                ContextoProduto.SaveChanges();

                // The entry quantity is recomputed for the newly linked product.
                quantidadePorUnNfeTextBox_TextChanged(null, null);

                GerenciadorMemoria.LimpaLixo();
            }
        }

        private void unidadeMedidaUnitariaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving focus from the unit combo to the register button sends it to the confirm
            // button instead.
            if (e.NewFocus == incluirProdutoButton) confirmarButton.Focus();
        }

        /// <summary>
        /// Runs when the combo's binding writes a unit into the item; the new code is looked up in
        /// Contexto and the entry unit label shows its name, and an unknown code leaves the label
        /// unchanged.
        /// </summary>
        private void unidadeMedidaUnitariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var geral_unidade_medida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == FiscalNfeItem.codi_unidade_medida);
            if (geral_unidade_medida != null)
                unidadeEntradaLabel.Content = geral_unidade_medida.unid_medida;
        }

        /// <summary>
        /// Removes the link between the item and its product, deleting the stored barcode
        /// association if one exists, and returns the window to the unlinked state.
        /// </summary>
        private void desassociarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // The association is matched on both product code and NF-e barcode; when none matches,
            // nothing is deleted and nothing is saved.
            var produtoAssociado = ContextoProduto.ralritor_associacao_produto.FirstOrDefault(p => p.codi_produto == FiscalNfeItem.codi_produto && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);
            if (produtoAssociado != null)
            {
                ContextoProduto.ralritor_associacao_produto.DeleteObject(produtoAssociado);
                ContextoProduto.SaveChanges();
            }

            // A draft is built only when none exists, so a later registration starts from the NF-e
            // name, barcode, unit and unit value.
            if (ProdutoCadastrar == null)
            {

                var codBarras = 0L;
                // A barcode that is not numeric leaves codBarras at 0.
                Int64.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out codBarras);

                ProdutoCadastrar = new ralritor_produto()
                {
                    codi_barras = codBarras,
                    nome_produto = FiscalNfeItem.nome_produto,
                    codi_unidade_medida_unitaria = FiscalNfeItem.codi_unidade_medida,
                    prec_compra = FiscalNfeItem.valo_unitario ?? 0
                };
            }

            // The code, navigation and unit are cleared, but ProdutoAtual is left as it was, so
            // confirmarButton_OnClick copies it back into the item unless another product is
            // picked first.
            FiscalNfeItem.codi_produto = null;
            FiscalNfeItem.ralritor_produto = null;
            FiscalNfeItem.codi_unidade_medida = null;

            // The register and associate buttons return and the unit combo becomes editable again.
            incluirProdutoButton.Visibility = associarProdutoButton.Visibility = Visibility.Visible;
            unidadeMedidaUnitariaComboBox.defineEditavel(true);
            atualizarCustoEVendaButton.Visibility = desassociarProdutoButton.Visibility = nomeProdutoCadastradoLabel.Visibility =
                codigoBarrasCadastradoLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the pricing panel, fills it from ProdutoAtual with a new purchase price taken from
        /// the NF-e, and runs the cost and price chain once.
        /// </summary>
        private void atualizarCustoEVendaButton_Click(object sender, RoutedEventArgs e)
        {
            // The same required-quantity check as registration, because the new purchase price
            // divides by it.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", a quantidade contida em cada " + FiscalNfeItem.unid_medida +
                                     " deve ser informada.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // The quantity field is locked while pricing is open;
            // cancelarCustoEVendaButton_OnClick unlocks it.
            quantidadePorUnNfeTextBox.defineEditavel(false);

            // Base price per contained unit rounded to 4 places; the additions and deduction that
            // follow apply only when the NF-e product total is above zero.
            NovoPrecoCompra = Math.Round((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf ?? 1, 4);

            //Atualiza o Custo caso tenha Outras despesas, Seguro e Desconto
            if (FiscalNfe.total_ICMSTot_vProd > 0)
            {
                //Considerar como rateio a mesma proporção dos itens

                //Custo Produto Venda Com Rateio
                NovoPrecoCompra += Math.Round(
                    (FiscalNfeItem.valo_unitario ?? 0) / (FiscalNfeItem.qtde_por_unidade_nf ?? 1) * ((FiscalNfe.total_ICMSTot_vOutro ?? 0) / FiscalNfe.total_ICMSTot_vProd ?? 1), 2);
                // Each share is the base price times the item's proportion of the note total,
                // rounded to 2 places; for example a base of 10.00 with 50.00 other expenses on a
                // 1,000.00 product total adds 0.50, and a 20.00 discount removes 0.20, giving
                // 10.30.
                NovoPrecoCompra += Math.Round(
                                            (FiscalNfeItem.valo_unitario ?? 0) / (FiscalNfeItem.qtde_por_unidade_nf ?? 1) *
                                            ((FiscalNfe.total_ICMSTot_vSeg ?? 0) / FiscalNfe.total_ICMSTot_vProd ?? 1), 2);
                NovoPrecoCompra -= Math.Round(
                                            (FiscalNfeItem.valo_unitario ?? 0) / (FiscalNfeItem.qtde_por_unidade_nf ?? 1) *
                                            ((FiscalNfe.total_ICMSTot_vDesc ?? 0) / FiscalNfe.total_ICMSTot_vProd ?? 1), 2);
            }

            // This branch depends on UtilizaComposicaoPrecoCustoEVenda, which Loaded sets to true.
            if (UtilizaComposicaoPrecoCustoEVenda == false)
            {
                custoUnitarioStackPanel.Visibility = Visibility.Collapsed;
            }

            // Collapsing the operation buttons also turns off the F7, Insert and F8 shortcuts
            // until the panel is left.
            precoCustoEVendaStackPanel.Visibility = Visibility.Visible;
            botoesOperacaoStackPanel.Visibility = Visibility.Collapsed;

            // Fields are filled from ProdutoAtual with 4 decimals for purchase and cost prices and
            // markup percentages, and 2 decimals for sale prices and tax percentages.
            precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", NovoPrecoCompra);
            percIpiTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_ipi);
            percFreteTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_frete);
            percSegurosTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_seguros);
            percOutrasTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_outras);
            percCustoFixoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_custo_fixo);
            percIcmsStTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_st);
            percIcmsCreditoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_credito);
            precoCustoAtualUnitarioTextBox.Text = string.Format("{0:n4}", ProdutoAtual.prec_custo_atual_unitario);

            precoCompraAntUnLabel.Content = string.Format("{0:c4}", ProdutoAtual.prec_compra);
            precoAnteriorUn1Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_unitario1);
            precoAnteriorEmb1Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_embalagem1);

            percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario1);
            percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario2);
            percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario3);
            percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem1);
            percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem2);
            percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem3);

            precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario1);
            precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario2);
            precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario3);
            precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem1);
            precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem2);
            precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem3);

            percImpostoFederalTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_imposto_federal);
            percIcmsVendaTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_venda);
            percComissaoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_comissao_venda);
            percIssqnTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_issqn);

            // Running the cost handler here computes current and average cost from the values just
            // written and cascades into every markup and sale-price handler.
            precoCompraUnitarioTextBox_LostFocus(null, null);

            tituloPrecoCompraLabel.Content = "NOVO PREÇO de Compra R$";
            painelPrecoAntCompra.Visibility = Visibility.Visible;
            painelPrecoAntVenda.Visibility = Visibility.Visible;

            precoAnteriorUn1Label.Visibility = Visibility.Visible;
            // Previous package prices are shown only when products are sold by package.
            precoCompraAntEmbLabel.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
            precoAnteriorEmb1Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;

            // The second previous price is shown when either two or three tiers are used, and the
            // third only when three are used.
            if (ListaProduto.Usa2precos || ListaProduto.Usa3precos)
            {
                precoAnteriorUn2Label.Visibility = Visibility.Visible;
                precoAnteriorUn2Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_unitario2);
                precoAnteriorEmb2Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
                precoAnteriorEmb2Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_embalagem2);
            }
            if (ListaProduto.Usa3precos)
            {
                precoAnteriorUn3Label.Visibility = Visibility.Visible;
                precoAnteriorUn3Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_unitario3);
                precoAnteriorEmb3Label.Visibility = VendeProdutoPorEmbalagem ? Visibility.Visible : Visibility.Collapsed;
                precoAnteriorEmb3Label.Content = string.Format("{0:c2}", ProdutoAtual.prec_embalagem3);
            }

            // Every TextBox in the window, the pricing fields included, becomes focusable again;
            // the ComboBoxes and CheckBoxes that Loaded made non-focusable stay that way.
            foreach (Titanium.Controles.TextBox tb in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this)) tb.Focusable = true;

            // The computed purchase price is written to the product and redisplayed with 4
            // decimals before focus moves to that field.
            ProdutoAtual.prec_compra = NovoPrecoCompra;
            precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", ProdutoAtual.prec_compra);
            precoCompraUnitarioTextBox.Focus();
        }

        /// <summary>
        /// Turns the purchase price and cost percentages typed in the panel into current and
        /// average unit cost, refreshes the package cost labels, and recalculates every price tier.
        /// </summary>
        private void precoCompraUnitarioTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal aux;

            // Each field is parsed on its own; an empty or unparsable field leaves its product
            // value unchanged and is then overwritten by the redisplay below.
            if (!string.IsNullOrEmpty(precoCompraUnitarioTextBox.Text) && decimal.TryParse(precoCompraUnitarioTextBox.Text, out aux)) ProdutoAtual.prec_compra = aux;
            if (!string.IsNullOrEmpty(percIpiTextBox.Text) && decimal.TryParse(percIpiTextBox.Text, out aux)) ProdutoAtual.perc_ipi = aux;
            if (!string.IsNullOrEmpty(percFreteTextBox.Text) && decimal.TryParse(percFreteTextBox.Text, out aux)) ProdutoAtual.perc_frete = aux;
            if (!string.IsNullOrEmpty(percSegurosTextBox.Text) && decimal.TryParse(percSegurosTextBox.Text, out aux)) ProdutoAtual.perc_seguros = aux;
            if (!string.IsNullOrEmpty(percOutrasTextBox.Text) && decimal.TryParse(percOutrasTextBox.Text, out aux)) ProdutoAtual.perc_outras = aux;
            if (!string.IsNullOrEmpty(percCustoFixoTextBox.Text) && decimal.TryParse(percCustoFixoTextBox.Text, out aux)) ProdutoAtual.perc_custo_fixo = aux;
            if (!string.IsNullOrEmpty(percIcmsStTextBox.Text) && decimal.TryParse(percIcmsStTextBox.Text, out aux)) ProdutoAtual.perc_icms_st = aux;
            if (!string.IsNullOrEmpty(percIcmsCreditoTextBox.Text) && decimal.TryParse(percIcmsCreditoTextBox.Text, out aux)) ProdutoAtual.perc_icms_credito = aux;

            // All cost additions and the ICMS credit deduction are taken as percentages of the
            // purchase price, not compounded on each other.
            aux = ProdutoAtual.prec_compra;

            short qtdeUnidadeEmbalagem = ProdutoAtual.qtde_unidade_embalagem;

            // For example a purchase price of 10.00 with 5% IPI, 2% freight and 12% ICMS credit
            // gives 10.00 + 0.50 + 0.20 - 1.20 = 9.5000.
            ProdutoAtual.prec_custo_atual_unitario = Math.Round(
                  aux
                + (aux * (ProdutoAtual.perc_ipi / 100))
                + (aux * (ProdutoAtual.perc_frete / 100))
                + (aux * (ProdutoAtual.perc_seguros / 100))
                + (aux * (ProdutoAtual.perc_outras / 100))
                + (aux * (ProdutoAtual.perc_custo_fixo / 100))
                + (aux * (ProdutoAtual.perc_icms_st / 100))
                - (aux * (ProdutoAtual.perc_icms_credito / 100))
                , 4);
            // Average cost is simply set equal to the new current cost.
            ProdutoAtual.prec_custo_medio_unitario = ProdutoAtual.prec_custo_atual_unitario;

            precoCompraUnitarioTextBox.Text = string.Format("{0:n4}", ProdutoAtual.prec_compra);
            percIpiTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_ipi);
            percFreteTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_frete);
            percSegurosTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_seguros);
            percOutrasTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_outras);
            percCustoFixoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_custo_fixo);
            percIcmsStTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_st);
            percIcmsCreditoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_credito);
            precoCustoAtualUnitarioTextBox.Text = string.Format("{0:n4}", ProdutoAtual.prec_custo_atual_unitario);

            precoMedioUnitarioLabel.Content = string.Format("{0:n4}", ProdutoAtual.prec_custo_medio_unitario);
            // Package values are unit values times units per package; for example 12 units at 9.50
            // show 114.00.
            precoCompraEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * ProdutoAtual.prec_compra);
            precoCustoAtualEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * ProdutoAtual.prec_custo_atual_unitario);
            precoCustoMedioEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * ProdutoAtual.prec_custo_medio_unitario);

            // Every tier is recalculated with a null sender, which tells each markup handler that
            // the call came from code rather than from its own field losing focus.
            percentualPrecoUnitario1TextBox_LostFocus(null, null);
            percentualPrecoUnitario2TextBox_LostFocus(null, null);
            percentualPrecoUnitario3TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem1TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem2TextBox_LostFocus(null, null);
            percentualPrecoEmbalagem3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Reconciles the first unit sale price with its markup over current unit cost, and is the
        /// only tier that also updates the item's sale price.
        /// </summary>
        private void percentualPrecoUnitario1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nothing is computed without a product or with a zero current cost, because the
            // markup is relative to that cost.
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0) return;

            decimal aux;
            // Typed text replaces the stored markup only when it parses; otherwise the stored
            // value is used.
            if (!string.IsNullOrEmpty(percentualPrecoUnitario1TextBox.Text) && decimal.TryParse(percentualPrecoUnitario1TextBox.Text, out aux)) ProdutoAtual.perc_preco_unitario1 = aux;
            // When called from code and automatic repricing is not enabled ("S"), the sale price
            // is kept and the markup is derived from it; for example a price of 15.00 on a cost of
            // 9.50 gives 57.8947%.
            if (sender != percentualPrecoUnitario1TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_unitario1 = (ProdutoAtual.prec_unitario1 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                // Otherwise the markup is kept and the price follows; for example a 40% markup on
                // a 9.50 cost gives 13.30, rounded to 2 places.
                decimal percTemp = (1 + (ProdutoAtual.perc_preco_unitario1 / 100));
                ProdutoAtual.prec_unitario1 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * percTemp, 2);
            }

            percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario1);
            precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario1);
            // The price handler is called with a null sender so it keeps the price just computed
            // instead of re-reading the text box, and then the item's sale price takes that
            // first-tier price.
            precoUnitario1TextBox_LostFocus(null, null);

            //Atribui o Preço de Venda calculado para Uso Interno do Item
            FiscalNfeItem.prec_unitario_venda = ProdutoAtual.prec_unitario1;
        }

        /// <summary>
        /// Second tier, with the same rules as the first; it does not touch the item's sale price.
        /// </summary>
        private void percentualPrecoUnitario2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(percentualPrecoUnitario2TextBox.Text) && decimal.TryParse(percentualPrecoUnitario2TextBox.Text, out aux)) ProdutoAtual.perc_preco_unitario2 = aux;
            // The same choice as the first tier between keeping the sale price and deriving the
            // markup, or keeping the markup and deriving the price.
            if (sender != percentualPrecoUnitario2TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_unitario2 = (ProdutoAtual.prec_unitario2 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                decimal percTemp = (1 + (ProdutoAtual.perc_preco_unitario2 / 100));
                ProdutoAtual.prec_unitario2 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * percTemp, 2);
            }

            percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario2);
            precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario2);
            // When the second tier is hidden, the called price handler returns at once, so no
            // margin is shown for it.
            precoUnitario2TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Third tier, with the same rules as the second.
        /// </summary>
        private void percentualPrecoUnitario3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(percentualPrecoUnitario3TextBox.Text) && decimal.TryParse(percentualPrecoUnitario3TextBox.Text, out aux)) ProdutoAtual.perc_preco_unitario3 = aux;
            if (sender != percentualPrecoUnitario3TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_unitario3 = (ProdutoAtual.prec_unitario3 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                decimal percTemp = (1 + (ProdutoAtual.perc_preco_unitario3 / 100));
                ProdutoAtual.prec_unitario3 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * percTemp, 2);
            }

            percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario3);
            precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario3);
            precoUnitario3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Reconciles the first package price with its markup over the package cost, which is
        /// current unit cost times units per package.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // A product with zero units per package is skipped, as well as a missing product or a
            // zero cost.
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0 || ProdutoAtual.qtde_unidade_embalagem == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem1TextBox.Text) && decimal.TryParse(percentualPrecoEmbalagem1TextBox.Text, out aux)) ProdutoAtual.perc_preco_embalagem1 = aux;
            // In the keep-price branch the markup is first derived against the unit cost; the
            // price handler called below then derives it again against the package cost whenever
            // the package price is nonzero.
            if (sender != percentualPrecoEmbalagem1TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_embalagem1 = (ProdutoAtual.prec_embalagem1 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                decimal percTemp = (1 + (ProdutoAtual.perc_preco_embalagem1 / 100));
                // For example a 9.50 unit cost, 12 units per package and a 30% markup give 114.00
                // × 1.30 = 148.20.
                ProdutoAtual.prec_embalagem1 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem * percTemp, 2);
            }

            percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem1);
            precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem1);
            // The price handler returns at once while the package price is zero, so a zero price
            // is left with no margin shown.
            precoVendaEmbalagem1TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Second package tier, with the same rules as the first.
        /// </summary>
        private void percentualPrecoEmbalagem2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0 || ProdutoAtual.qtde_unidade_embalagem == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem2TextBox.Text) && decimal.TryParse(percentualPrecoEmbalagem2TextBox.Text, out aux)) ProdutoAtual.perc_preco_embalagem2 = aux;
            if (sender != percentualPrecoEmbalagem2TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_embalagem2 = (ProdutoAtual.prec_embalagem2 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                decimal percTemp = (1 + (ProdutoAtual.perc_preco_embalagem2 / 100));
                ProdutoAtual.prec_embalagem2 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem * percTemp, 2);
            }

            percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem2);
            precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem2);
            precoVendaEmbalagem2TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Third package tier, with the same rules as the first.
        /// </summary>
        private void percentualPrecoEmbalagem3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_custo_atual_unitario == 0 || ProdutoAtual.qtde_unidade_embalagem == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(percentualPrecoEmbalagem3TextBox.Text) && decimal.TryParse(percentualPrecoEmbalagem3TextBox.Text, out aux)) ProdutoAtual.perc_preco_embalagem3 = aux;
            if (sender != percentualPrecoEmbalagem3TextBox && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && ProdutoAtual.prec_custo_atual_unitario > 0)
                ProdutoAtual.perc_preco_embalagem3 = (ProdutoAtual.prec_embalagem3 - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
            else
            {
                // This tier's markup can be null, and null counts as 0%, which makes the price
                // equal to the package cost.
                decimal percTemp = (1 + ((ProdutoAtual.perc_preco_embalagem3 ?? 0) / 100));
                ProdutoAtual.prec_embalagem3 = Math.Round(ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem * percTemp, 2);
            }

            percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem3);
            precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem3);
            precoVendaEmbalagem3TextBox_LostFocus(null, null);
        }

        /// <summary>
        /// Reads the sale-side tax and commission percentages, shows the contribution margin of the
        /// first unit price in value and percent, and refreshes that tier's markup.
        /// </summary>
        private void precoUnitario1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null) return;

            decimal aux;
            // The tax and commission fields are read only here; the second and third tiers and the
            // package tiers use the values this handler stored on the product.
            if (!string.IsNullOrEmpty(percImpostoFederalTextBox.Text) && decimal.TryParse(percImpostoFederalTextBox.Text, out aux)) ProdutoAtual.perc_imposto_federal = aux;
            if (!string.IsNullOrEmpty(percIcmsVendaTextBox.Text) && decimal.TryParse(percIcmsVendaTextBox.Text, out aux)) ProdutoAtual.perc_icms_venda = aux;
            if (!string.IsNullOrEmpty(percIssqnTextBox.Text) && decimal.TryParse(percIssqnTextBox.Text, out aux)) ProdutoAtual.perc_issqn = aux;
            if (!string.IsNullOrEmpty(percComissaoTextBox.Text) && decimal.TryParse(percComissaoTextBox.Text, out aux)) ProdutoAtual.perc_comissao_venda = aux;
            // The price text is read only for a real focus event (non-null sender); calls from
            // code keep the price already set on the product.
            if (sender != null && !string.IsNullOrEmpty(precoVendaUnitario1TextBox.Text) && decimal.TryParse(precoVendaUnitario1TextBox.Text, out aux)) ProdutoAtual.prec_unitario1 = aux;

            precoVendaUnitario1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario1);

            percImpostoFederalTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_imposto_federal);
            percIcmsVendaTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_icms_venda);
            percIssqnTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_issqn);
            percComissaoTextBox.Text = string.Format("{0:n2}", ProdutoAtual.perc_comissao_venda);

            // Margin: price minus cost minus the price-based taxes and commission.
            aux = ProdutoAtual.prec_unitario1;

            // For example a 13.30 price, 9.50 cost and 4% federal tax, 18% ICMS and 3% commission
            // give 9.50 + 3.325 = 12.825, so the margin is 0.48, about 3.57%.
            decimal precoFinal = ProdutoAtual.prec_custo_atual_unitario
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            // With a zero price the margin labels keep whatever they showed before.
            if (aux > 0)
            {
                precoUnitario1MCRLabel.Content = string.Format("{0:n2}", aux - precoFinal);
                precoUnitario1MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            // The markup is refreshed from the final price so that a typed price and its markup
            // stay consistent.
            if (ProdutoAtual.prec_custo_atual_unitario > 0)
            {
                ProdutoAtual.perc_preco_unitario1 = (aux - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
                percentualPrecoUnitario1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario1);
            }
        }

        /// <summary>
        /// Margin and markup for the second unit price, using the tax percentages already stored on
        /// the product.
        /// </summary>
        private void precoUnitario2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Does nothing while the second tier is hidden, which also covers the calls made from
            // code.
            if (ProdutoAtual == null || precoVendaUnitario2TextBox.Visibility != Visibility.Visible) return;

            decimal aux;
            // Unlike the first tier, the price text is read on every call, including calls from
            // code, because the text box was just filled with the computed price.
            if (!string.IsNullOrEmpty(precoVendaUnitario2TextBox.Text) && decimal.TryParse(precoVendaUnitario2TextBox.Text, out aux)) ProdutoAtual.prec_unitario2 = aux;

            precoVendaUnitario2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario2);

            aux = ProdutoAtual.prec_unitario2;
            // The same margin formula as the first tier, applied to the second price.
            decimal precoFinal = ProdutoAtual.prec_custo_atual_unitario
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            if (aux > 0)
            {
                precoUnitario2MCRLabel.Content = string.Format("{0:n2}", aux - precoFinal);
                precoUnitario2MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            if (ProdutoAtual.prec_custo_atual_unitario > 0)
            {
                ProdutoAtual.perc_preco_unitario2 = (aux - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
                percentualPrecoUnitario2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario2);
            }
        }

        /// <summary>
        /// Margin and markup for the third unit price, with the same rules as the second.
        /// </summary>
        private void precoUnitario3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || precoVendaUnitario3TextBox.Visibility != Visibility.Visible) return;

            decimal aux;
            if (!string.IsNullOrEmpty(precoVendaUnitario3TextBox.Text) && decimal.TryParse(precoVendaUnitario3TextBox.Text, out aux)) ProdutoAtual.prec_unitario3 = aux;

            precoVendaUnitario3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_unitario3);

            aux = ProdutoAtual.prec_unitario3;
            decimal precoFinal = ProdutoAtual.prec_custo_atual_unitario
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            if (aux > 0)
            {
                precoUnitario3MCRLabel.Content = string.Format("{0:n2}", aux - precoFinal);
                precoUnitario3MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            if (ProdutoAtual.prec_custo_atual_unitario > 0)
            {
                ProdutoAtual.perc_preco_unitario3 = (aux - ProdutoAtual.prec_custo_atual_unitario) / ProdutoAtual.prec_custo_atual_unitario * 100;
                percentualPrecoUnitario3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_unitario3);
            }
        }

        /// <summary>
        /// When the first package price is still zero, focusing its markup field seeds the markup
        /// with the first unit markup so the user starts from the unit rate.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // A package price of zero means no package price has been set yet.
            if (ProdutoAtual.prec_embalagem1 == 0)
            {
                ProdutoAtual.perc_preco_embalagem1 = ProdutoAtual.perc_preco_unitario1;
                percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem1);
            }
        }

        private void percentualPrecoEmbalagem2TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual.prec_embalagem2 == 0)
            {
                ProdutoAtual.perc_preco_embalagem2 = ProdutoAtual.perc_preco_unitario2;
                percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem2);
            }
        }

        private void percentualPrecoEmbalagem3TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual.prec_embalagem3 == 0)
            {
                ProdutoAtual.perc_preco_embalagem3 = ProdutoAtual.perc_preco_unitario3;
                percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem3);
            }
        }

        /// <summary>
        /// Margin and markup for the first package price, with cost scaled by units per package.
        /// </summary>
        private void precoVendaEmbalagem1TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // A zero package price stops here, so it never gets a margin or a markup.
            if (ProdutoAtual == null || ProdutoAtual.prec_embalagem1 == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem1TextBox.Text) && decimal.TryParse(precoVendaEmbalagem1TextBox.Text, out aux)) ProdutoAtual.prec_embalagem1 = aux;

            precoVendaEmbalagem1TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem1);

            aux = ProdutoAtual.prec_embalagem1;
            // Package cost is unit cost times units per package, while the taxes and commission
            // are percentages of the package price.
            decimal precoFinal = (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            if (aux > 0)
            {
                precoEmbalagem1MCRLabel.Content = string.Format("{0:c2}", aux - precoFinal);
                precoEmbalagem1MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            // The markup is recomputed against the package cost; for example 148.20 against a cost
            // of 114.00 gives 30%.
            if (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem > 0)
            {
                ProdutoAtual.perc_preco_embalagem1 = (aux - (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)) / (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem) * 100;
                percentualPrecoEmbalagem1TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem1);
            }
        }

        /// <summary>
        /// Margin and markup for the second package price, with the same rules as the first.
        /// </summary>
        private void precoVendaEmbalagem2TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_embalagem2 == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem2TextBox.Text) && decimal.TryParse(precoVendaEmbalagem2TextBox.Text, out aux)) ProdutoAtual.prec_embalagem2 = aux;

            precoVendaEmbalagem2TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem2);

            aux = ProdutoAtual.prec_embalagem2;
            decimal precoFinal = (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            if (aux > 0)
            {
                precoEmbalagem2MCRLabel.Content = string.Format("{0:c2}", aux - precoFinal);
                precoEmbalagem2MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            if (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem > 0)
            {
                ProdutoAtual.perc_preco_embalagem2 = (aux - (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)) / (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem) * 100;
                percentualPrecoEmbalagem2TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem2);
            }
        }

        /// <summary>
        /// Margin and markup for the third package price, with the same rules as the first.
        /// </summary>
        private void precoVendaEmbalagem3TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ProdutoAtual == null || ProdutoAtual.prec_embalagem3 == 0) return;

            decimal aux;
            if (!string.IsNullOrEmpty(precoVendaEmbalagem3TextBox.Text) && decimal.TryParse(precoVendaEmbalagem3TextBox.Text, out aux)) ProdutoAtual.prec_embalagem3 = aux;

            precoVendaEmbalagem3TextBox.Text = string.Format("{0:n2}", ProdutoAtual.prec_embalagem3);

            aux = ProdutoAtual.prec_embalagem3;
            decimal precoFinal = (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)
                  + (aux * ProdutoAtual.perc_imposto_federal / 100)
                  + (aux * ProdutoAtual.perc_icms_venda / 100)
                  + (aux * ProdutoAtual.perc_issqn / 100)
                  + (aux * ProdutoAtual.perc_comissao_venda / 100);
            if (aux > 0)
            {
                precoEmbalagem3MCRLabel.Content = string.Format("{0:c2}", aux - precoFinal);
                precoEmbalagem3MCPLabel.Content = string.Format("{0:p}", (aux - precoFinal) / aux);
            }

            if (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem > 0)
            {
                ProdutoAtual.perc_preco_embalagem3 = (aux - (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem)) / (ProdutoAtual.prec_custo_atual_unitario * ProdutoAtual.qtde_unidade_embalagem) * 100;
                percentualPrecoEmbalagem3TextBox.Text = string.Format("{0:n4}", ProdutoAtual.perc_preco_embalagem3);
            }
        }

        /// <summary>
        /// Leaves the pricing panel, restoring the operation buttons and the quantity field.
        /// </summary>
        private void cancelarCustoEVendaButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Aguarde... Desfazendo alterações.", CorFundo.NaoDefinida);
            precoCustoEVendaStackPanel.Visibility = Visibility.Collapsed;
            botoesOperacaoStackPanel.Visibility = Visibility.Visible;
            quantidadePorUnNfeTextBox.defineEditavel(true);
            // StoreWins reloads every tracked product in Contexto from the database, which
            // overwrites the cost and price edits held on ProdutoAtual;
            // FiscalNfeItem.prec_unitario_venda is not reset here.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.ralritor_produto);
        }

        /// <summary>
        /// Opens the product list for browsing only, with the select button hidden, so nothing is
        /// linked from here.
        /// </summary>
        private void listaProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            ListaProduto.TipoProdutoMercadoria = "*";
            // The list is pre-filtered with the last barcode associated through
            // associarProdutoButton_Click, which is kept in a static on SelecaoXmlAjusteProduto.
            ListaProduto listaProduto = new ListaProduto(ContextoProduto, SelecaoXmlAjusteProduto.UltimoCodBarrasAssociado.ToString());
            listaProduto.ListaBaseTela.OcultaBotaoSelecionarNaPopUp = true;
            listaProduto.ListaBaseTela.AbertaComoPopup = true;
            listaProduto.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem);
            listaProduto.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar, null);
            Popup popup = new Popup(listaProduto, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Leaving the ISSQN field always sends focus to the confirm button.
        /// </summary>
        private void percIssqnTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            confirmarButton.Focus();
        }
    }
}
