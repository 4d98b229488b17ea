/*
 * A WPF dialog that builds one "service to execute" line for a workshop service order. LimparTela
 * creates a fresh item and binds it as the DataContext. Product code, unit, price, total and
 * description are then filled in one of three ways: a barcode or reference typed in produtoTextBox
 * and resolved by ValidarProduto, a combo box pick handled by produtoComboBox_SourceUpdated, or a
 * popup product list. Quantity and unit price edits recompute the total. Confirming checks the
 * description and quantity and raises SelecaoSucesso, and the subscriber reads
 * ItemAtualServicoExecutar, because this window neither stores the item nor closes on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Lógica interna para SelecaoServicoExecutarOSOficina.xaml
    /// </summary>
    public partial class SelecaoServicoExecutarOSOficina : Window
    {

        /// <summary>
        /// Context supplied by the caller, used for every product lookup in this window.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Raised with null sender and null arguments once confirmation passes its checks;
        /// subscribers take the result from ItemAtualServicoExecutar.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// The bound item; LimparTela replaces it with a new instance, so code must not keep a
        /// reference to an older one.
        /// </summary>
        public ralritor_o_s_oficina_servico_executar ItemAtualServicoExecutar { get; set; }
        public ralritor_o_s_oficina OrdemServicoOficinaAtual { get; set; }

        public SelecaoServicoExecutarOSOficina(ralritor_o_s_oficina ordemServicoAtual, RalritorEntidades contexto)
        {
            OrdemServicoOficinaAtual = ordemServicoAtual;
            // LimparTela must run after InitializeComponent because it reads unidadeMedidaComboBox
            // and focuses produtoTextBox, both created there.
            InitializeComponent();
            Contexto = contexto;
            LimparTela();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void SelecaoItemNaoCadOSOficina_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centres horizontally on the primary screen, e.g. a 1920-wide screen and an 800-wide
            // window give Left = 960 - 400 = 560.
            double a = SystemParameters.PrimaryScreenWidth;
            this.Left = a / 2 - this.Width / 2;
            this.HorizontalAlignment = HorizontalAlignment.Center;
        }

        public void LimparTela()
        {
            // The default unit is the first combo entry whose text contains "UN"; with no match
            // the unit code falls back to 0.
            ItemCaixaCombinacao itemPadrao = (unidadeMedidaComboBox.ItemsSource as List<Titanium.Controles.ItemCaixaCombinacao>).FirstOrDefault(p => p.texto.Contains("UN"));

            // Quantity starts at 1 so a price found later gives a non-zero total straight away.
            ItemAtualServicoExecutar = new ralritor_o_s_oficina_servico_executar()
            {
                valo_total = 0,
                codi_produto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                desc_servico = "",
                codi_unidade_medida = (short)(itemPadrao != null ? itemPadrao.chaveNumerica : 0),
            };

            // Rebinding here points every field binding at the new item.
            this.DataContext = ItemAtualServicoExecutar;
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoItemNaoCadOSOficina_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without raising SelecaoSucesso.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            // F9 confirms, or simply closes when the service text box is empty.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(servicoTextBox.Text)) cancelarButton_OnClick(null, null);
                else confirmarButton_OnClick(null, null);
            }

        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(ItemAtualServicoExecutar.desc_servico))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo  Serviço não foi preenchido.", CorFundo.Alerta);
                servicoTextBox.Focus();
                return;
            }

            // The description is checked first, then the quantity; each failure focuses the field
            // concerned and stops.
            if (ItemAtualServicoExecutar.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O campo  QUANTIDADE não foi preenchido.", CorFundo.Alerta);
                quantidadeTextBox.Focus();
                return;
            }
            // If the combo text no longer contains the description, the product link is dropped.
            // For example, picking "TROCA DE OLEO" and then editing the description to "TROCA DE
            // FILTRO" saves the line with codi_produto 0.
            if (!produtoComboBox.Text.Contains(ItemAtualServicoExecutar.desc_servico)) ItemAtualServicoExecutar.codi_produto = 0;

            SelecaoSucesso.Invoke(null, null);


        }

        private void servicoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows the typed length against the limit, e.g. "12/100".
            labelContadorCaracter.Content = servicoTextBox.Text.Length + "/" + servicoTextBox.MaxLength;

        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the combo selection on entering the code box, so a product picked earlier
            // does not remain selected.
            produtoComboBox.SelectedValue = null;
        }



        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box moves to the combo, an unresolved code alerts and clears the
            // box, and a resolved one confirms at once.
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                    {
                        // produtoComboBox_GotFocus looks for "Carregando" in this text to decide
                        // whether to load the product list, so the two strings must stay in step.
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                        labelInserirItem.Foreground = Brushes.Red;
                        labelInserirItem.Background = Brushes.Yellow;
                    }
                    produtoComboBox.Focus();
                }
                else if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.", CorFundo.Alerta);
                    produtoTextBox.Text = "";
                }
                else
                {
                    confirmarButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Resolves the typed text to a product, fills the item from it and returns true; it
        /// returns false when the text is empty or no product matches.
        /// </summary>
        private bool ValidarProduto()
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                return false;
            }

            ralritor_produto produto = null;

            double codiBarrasSemZero;
            // Text that is not a number parses to 0, which sends it to the reference search below.
            double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

            // Searches by manufacturer reference when the text starts with "R", when reference
            // search is configured, or when the text is not numeric; "R123" searches for "123". A
            // failed lookup only returns early for the "R" form.
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheOrdemServicoOficina.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                string refBusca = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                if (produto != null)
                {
                    // A found reference is swapped for its barcode, so the barcode lookup below
                    // finds the same product.
                    produtoTextBox.Text = produto.codi_barras.ToString();
                    double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
                }
                else if (produtoTextBox.Text.StartsWith("R")) return false;
            }

            // Normalises through the number, so "00789" becomes "789" and zero becomes empty.
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();

            // Codes longer than 13 characters are cut to their first 13.
            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

            string codigoBarras = produtoTextBox.Text.Trim();

            bool identificacaoProdutoPeso = false;
            // With scale labels enabled, a 13-digit code starting with "2" is treated as a
            // weighed-product label.
            if (GridDetalheOrdemServicoOficina.UtilizaEtiquetaBalanca && !string.IsNullOrEmpty(produtoTextBox.Text))
                identificacaoProdutoPeso = codigoBarras.Length == 13 && codigoBarras.Substring(0, 1) == "2";

            if (identificacaoProdutoPeso)
            {
                // The product-code length inside the label comes from a company parameter and
                // defaults to 6. For example, "2001234005678" gives Substring(1, 6) = "001234",
                // which becomes 1234.
                string tamanhoCodigoProdutoEtiquetaBalanca =
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAMANHO_CODIGO_PRODUTO_ETIQUETA_BALANCA);
                int tamanho = 0;
                int.TryParse(tamanhoCodigoProdutoEtiquetaBalanca, out tamanho);
                if (tamanho == 0) tamanho = 6;

                double.TryParse(codigoBarras.Substring(1, tamanho), out codiBarrasSemZero);
                produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
                codigoBarras = produtoTextBox.Text.Trim();
            }
            // Final lookup by numeric barcode, limited to the logged-in company when products are
            // separated by company.
            produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

            if (produto == null)
            {
                return false;
            }

            // The total uses the current quantity, e.g. price 25.00 × quantity 2 = 50.00. Setting
            // the combo text to the product name keeps confirmation's Contains check from clearing
            // codi_produto.
            ItemAtualServicoExecutar.codi_produto = produto.codi_produto;
            ItemAtualServicoExecutar.codi_unidade_medida = produto.geral_unidade_medida_unitaria.codi_unidade_medida;
            ItemAtualServicoExecutar.valo_unitario = produto.prec_unitario1;
            ItemAtualServicoExecutar.valo_total = produto.prec_unitario1 * ItemAtualServicoExecutar.qtde_produto;
            produtoComboBox.Text = produto.nome_produto;
            ItemAtualServicoExecutar.codi_produto = produto.codi_produto;
            ItemAtualServicoExecutar.desc_servico = produto.nome_produto;
            return true;

        }

        /// <summary>
        /// Runs when the combo binding writes to the item. For a non-zero product code it shows
        /// that product's barcode and copies the same name, unit, price and total that
        /// ValidarProduto fills in.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtualServicoExecutar.codi_produto)) return;

            ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtualServicoExecutar.codi_produto);

            if (produto == null) return;
            if (string.IsNullOrEmpty(produtoComboBox.Text)) produtoComboBox.Text = produto.nome_produto;
            produtoTextBox.Text = produto.codi_barras.ToString();
            ItemAtualServicoExecutar.desc_servico = produto.nome_produto;
            ItemAtualServicoExecutar.codi_unidade_medida = produto.geral_unidade_medida_unitaria.codi_unidade_medida;
            ItemAtualServicoExecutar.valo_unitario = produto.prec_unitario1;
            ItemAtualServicoExecutar.valo_total = produto.prec_unitario1 * ItemAtualServicoExecutar.qtde_produto;
            ItemAtualServicoExecutar.desc_servico = produto.nome_produto;

        }

        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The service products (tipo_produto "S") are loaded lazily, only when the combo is
            // empty, the code box is empty and the label shows the loading message; otherwise
            // focus goes back to the code box.
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
                if (labelInserirItem.Content.ToString().Contains("Carregando"))
                    produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto == "S", "", true, false).ListaItens;
                else
                {
                    produtoTextBox.Focus();
                    return;
                }


            // Restores the normal heading once the combo can be used.
            labelInserirItem.Content = "Inclusão de Serviço a Executar na Ordem de Serviço";
            labelInserirItem.Foreground = Brushes.Red;
            labelInserirItem.Background = Brushes.Transparent;


        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the product list as a popup that writes its choice back into produtoComboBox,
            // which then raises produtoComboBox_SourceUpdated. The view button is hidden when the
            // user lacks the view permission.
            var listaProdutos = new ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }

            };
            // This is a static setting on the type, so it also applies to any later ListaProduto
            // use until it is changed.
            ListaProduto.TipoProdutoMercadoria = "S";
            new Popup(listaProdutos, Window.GetWindow(this)).ShowDialog();

        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal val;
            decimal.TryParse(valorUnitarioTextBox.Text, out val);
            // The total is recomputed from the bound unit price and quantity.
            ItemAtualServicoExecutar.valo_total = ItemAtualServicoExecutar.valo_unitario * ItemAtualServicoExecutar.qtde_produto;
        }

        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Rounds the quantity to match the box's display format: whole numbers for the integer
            // format, where 2.6 becomes 3, or three decimals for the ".000" format.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" && ItemAtualServicoExecutar.qtde_produto != Math.Round(ItemAtualServicoExecutar.qtde_produto))
                ItemAtualServicoExecutar.qtde_produto = Math.Round(ItemAtualServicoExecutar.qtde_produto);

            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" && ItemAtualServicoExecutar.qtde_produto != Math.Round(ItemAtualServicoExecutar.qtde_produto, 3))
                ItemAtualServicoExecutar.qtde_produto = Math.Round(ItemAtualServicoExecutar.qtde_produto, 3);

            ItemAtualServicoExecutar.valo_total = ItemAtualServicoExecutar.valo_unitario * ItemAtualServicoExecutar.qtde_produto;
        }

        /// <summary>
        /// Sends focus from the button to the quantity box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }
    }
}
