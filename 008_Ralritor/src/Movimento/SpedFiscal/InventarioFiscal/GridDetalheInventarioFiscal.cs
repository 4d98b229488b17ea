/*
 * Edits one fiscal inventory entry (fiscal_inventario) as the detail panel of a grid, always
 * working on the current item of the shared view taken from DetalheInventarioFiscal.View. The user
 * identifies a product by barcode or by a reference prefixed with R, or picks one from a combo or
 * a popup list; ValidarProduto resolves it, reactivating an inactive product if needed, and copies
 * its code, name, unit and purchase price into the item. Quantity bindings are rebuilt per product
 * to show whole or four-decimal numbers, and edits recompute the final quantity and total value.
 * The label showing whether the final quantity was calculated or typed manually is refreshed on
 * load and after edits. Before saving, a duplicate check blocks the same product twice for one
 * company and inventory date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    /// <summary>
    /// Interaction logic for GridDetalheInventarioFiscal.xaml
    /// </summary>
    public partial class GridDetalheInventarioFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Product resolved for the current item, set by the Loaded handler or by ValidarProduto.
        /// DefinirMascaraQuantidade reads it, so it must be non-null before that call.
        /// </summary>
        public ralritor_produto Produto { get; set; }

        /// <summary>
        /// Comes from DetalheInventarioFiscal.View, so the list screen and this panel share one
        /// current item. Every handler here reads and writes through View.CurrentItem rather than
        /// DataContext.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return (Permissoes.Ralritor_Movimento_SpedFiscalTL); }
        }
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// View dos Dados.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        /// <summary>
        /// Propriedade que retorna o Container dos campos da Grid.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo { get; set; }
        /// <summary>
        /// Reads the static DetalheInventarioFiscal.View, so that view must already exist when the
        /// panel is built. The current item, which may be null, becomes the DataContext for the
        /// XAML bindings.
        /// </summary>
        public GridDetalheInventarioFiscal(RalritorEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            ErrosValidacao = new List<string>();

            View = DetalheInventarioFiscal.View;
            fiscal_inventario ItemAtual = View.CurrentItem as fiscal_inventario;
            DataContext = ItemAtual;

            ErrosValidacao = new List<string>();
            // Focus starts on the product field. AoAlterarOuIncluir moves it to the final quantity
            // once the product is locked.
            PrimeiroCampo = produtoTextBox;
        }

        /// <summary>
        /// Sets the label to the manual state first and overrides it only when the stored
        /// quantities balance. The item's product is then loaded so the quantity fields get the
        /// correct number format.
        /// </summary>
        private void GridDetalheInventarioFiscal_OnLoaded(object sender, RoutedEventArgs e)
        { 
            var itemAtual = View.CurrentItem as fiscal_inventario;
        
            origemInformacaoaLabel.Content = "Informada MANUALMENTE";
            origemInformacaoaLabel.Foreground = System.Windows.Media.Brushes.Brown;

            if (itemAtual != null)
            {
                produtoComboBox.Text = itemAtual.nome_produto;
                                    
                // The final quantity counts as system-calculated only when previous + inbound −
                // outbound equals it exactly, e.g. 10 + 5 − 3 = 12 with qtde_final 12.
                if (itemAtual.qtde_anterior + itemAtual.qtde_entrada - itemAtual.qtde_saida == itemAtual.qtde_final)
                {
                    origemInformacaoaLabel.Content = "Calculada pelo Sistema";
                    origemInformacaoaLabel.Foreground = System.Windows.Media.Brushes.Blue;                     
                }
                    Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAtual.codi_produto);
                if (Produto != null) DefinirMascaraQuantidade();
            }
        }
        /// <summary>
        /// Replaces the Text bindings of the four quantity boxes; SetBinding overrides any binding
        /// declared in XAML. NotifyOnSourceUpdated makes each binding raise Binding.SourceUpdated,
        /// whose DataTransferEventArgs is the argument type calculaQuantidadeFinal expects.
        /// </summary>
        private void DefinirMascaraQuantidade()
        {
            var campoComMascaraAnterior = new Binding("qtde_anterior") { NotifyOnSourceUpdated = true };
            var campoComMascaraEntrada = new Binding("qtde_entrada") { NotifyOnSourceUpdated = true };
            var campoComMascaraSaida = new Binding("qtde_saida") { NotifyOnSourceUpdated = true };
            var campoComMascaraFinal = new Binding("qtde_final") { NotifyOnSourceUpdated = true };
           
            // Non-fractional units show whole numbers with group separators. Fractional units
            // always show four decimals, e.g. 1234.5 as 1,234.5000 under a culture that uses comma
            // grouping.
            if(!Produto.stat_unidade_fracionavel.EhVerdadeiro())
            {
                campoComMascaraAnterior.StringFormat = "{0:###,###,##0}";
                campoComMascaraEntrada.StringFormat = "{0:###,###,##0}";
                campoComMascaraSaida.StringFormat = "{0:###,###,##0}";
                campoComMascaraFinal.StringFormat = "{0:###,###,##0}";
            }
            else
            {
                campoComMascaraAnterior.StringFormat = "{0:###,###,##0.0000}";
                campoComMascaraEntrada.StringFormat = "{0:###,###,##0.0000}";
                campoComMascaraSaida.StringFormat = "{0:###,###,##0.0000}";
                campoComMascaraFinal.StringFormat = "{0:###,###,##0.0000}";
            }

            quantidadeAnteriorTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, campoComMascaraAnterior);
            quantidadeEntradaTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, campoComMascaraEntrada);
            quantidadeSaidaTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, campoComMascaraSaida);
            quantidadeFinalTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, campoComMascaraFinal);
        }

        /// <summary>
        /// AddNew creates the record inside the shared view. MoveCurrentTo makes it the current
        /// item, which every other handler reads. The inventory date and product category come from
        /// the filter screen's current selection, and the company from the registered company.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            fiscal_inventario registro = (fiscal_inventario)View.AddNew();
            this.DataContext = registro;
            View.MoveCurrentTo(registro);
            registro.data_inventario = SelecaoFiltroInventarioFiscal.DataFinalAtual;
            registro.codi_empresa = EmpresaRegistrada.codi_empresa;
            registro.tipo_produto = SelecaoFiltroInventarioFiscal.CategoriaProdutoAtual;
        }

        /// <summary>
        /// Blocks saving when another row with the same product, company and inventory date already
        /// exists. The codi_fiscal_inventario inequality excludes the record itself, so editing an
        /// existing row does not match itself.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as fiscal_inventario;
            if (Contexto.fiscal_inventario.Any(p => p.codi_produto == itemAtual.codi_produto && p.codi_empresa == itemAtual.codi_empresa && p.data_inventario == itemAtual.data_inventario && p.codi_fiscal_inventario != itemAtual.codi_fiscal_inventario))
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", esse Produto já foi lançado no Inventário !", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both hooks always allow the operation to continue and do no extra work.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Once an item exists, the product can no longer be changed; only quantities and values
        /// stay editable. The first field to focus switches to the final quantity.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (View.CurrentItem != null)
            {
                produtoTextBox.defineEditavel(false);
                produtoComboBox.defineEditavel(false);
                produtoPesquisaButton.defineEditavel(false);
                PrimeiroCampo = quantidadeFinalTextBox;
            }
            return true;
        }

        public void AlteracaoEncerrada(){}

        /// <summary>
        /// Opens the product list as a modal popup that returns its selection into produtoComboBox
        /// as ProdutoItem entries. The view button is hidden unless the user has full query
        /// permission on the product register.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaProduto = new Cadastro.Produto.ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto, TipoPermissao.ConsultaCompleta))
                }
            };

            // A static setting on ListaProduto, applied before the popup opens, so it also affects
            // later uses of that list.
            ListaProduto.TipoProdutoMercadoria = "*";

            var ppes = new Popup(listaProduto, Window.GetWindow(this));
            ppes.ShowDialog(); //you cannot do anything with main window until popup is close
        }

        /// <summary>
        /// Sends the user back to the product field if a quantity field gets focus before a product
        /// is chosen in the combo.
        /// </summary>
        private void qtdeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null) produtoTextBox.Focus();
        }

        /// <summary>
        /// Rounds the unit price to 4 places before multiplying and the total to 2. Example:
        /// 1.23456 × 3 → 1.2346 × 3 = 3.7038 → 3.70.
        /// </summary>
        private void calculaValorTotal(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_inventario;
            itemAtual.valo_total = Math.Round(Math.Round(itemAtual.valo_unitario, 4) * itemAtual.qtde_final, 2);

            if (itemAtual != null)
            {
                // Only switches the label to manual. It never switches back to calculated here;
                // that happens only on load.
                if (itemAtual.qtde_anterior + itemAtual.qtde_entrada - itemAtual.qtde_saida != itemAtual.qtde_final)
                {
                    origemInformacaoaLabel.Content = "Informada MANUALMENTE";
                    origemInformacaoaLabel.Foreground = System.Windows.Media.Brushes.Brown;
                }
            }
        }

        /// <summary>
        /// Puts the parent DetalheBase into edit mode by showing save and hiding alter, then
        /// unlocks the category combo so the item's category can be changed.
        /// </summary>
        private void categoriaProduto_Click(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            
            tipoProdutoComboBox.IsEnabled = true;
            tipoProdutoComboBox.defineEditavel(true);
            tipoProdutoComboBox.Focus();                   
        }

        /// <summary>
        /// Recomputes the final quantity from the other three, e.g. 10 + 5 − 3 = 12, and the total
        /// from it. Unlike calculaValorTotal, the unit price is not rounded to 4 places first.
        /// </summary>
        private void calculaQuantidadeFinal(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_inventario;
            itemAtual.qtde_final = (itemAtual.qtde_anterior + itemAtual.qtde_entrada - itemAtual.qtde_saida);
            itemAtual.valo_total = Math.Round(itemAtual.valo_unitario * itemAtual.qtde_final, 2);

        }

        /// <summary>
        /// Null product code and date are passed as 0 and DateTime.MinValue. The fiscal stock card
        /// list opens only when the selection dialog reports success.
        /// </summary>
        private void fichaInventarioFiscal_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_inventario;

            var selecaoFichaIndividual = new SelecaoFichaEstoqueFiscalIndividual(Contexto, itemAtual.codi_produto ?? 0, itemAtual.data_inventario ?? DateTime.MinValue);
            selecaoFichaIndividual.ShowDialog();

            if (selecaoFichaIndividual.SelecionadoComSucesso)
            {
                var listaFichaEstoque = new Movimento.Estoque.FichaIndividualEstoqueProduto.ListaFichaEstoqueProdutos(TipoEstoque.Fiscal)
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        OcultaBotaoVisualizarNaPopUp = true
                    }
                };
                new Popup(listaFichaEstoque, Window.GetWindow(this)).ShowDialog();
            }
        }

        /// <summary>
        /// Loads the products of the currently filtered category only once, when the list is still
        /// empty. It is skipped when the combo is read-only, so locked items never trigger the
        /// load.
        /// </summary>
        private void ProdutoComboBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count != 0 || produtoComboBox.IsReadOnly) return;
            //--------------
            MensagemStatus.ExibeStatus("Carregando a Lista de Produtos Ativos...", CorFundo.Amarelo);
            // The status message shown just before this stays up until the dropdown opens and
            // clears it.
            produtoComboBox.ItemsSource
                = new ProdutoItem(p => p.tipo_produto == SelecaoFiltroInventarioFiscal.CategoriaProdutoAtual).ListaItens;
        }

        /// <summary>
        /// Enter is consumed here. An empty field moves to the combo, an unknown product clears the
        /// field after a warning, and a valid one jumps to the final quantity.
        /// </summary>
        private void ProdutoTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                //-------------------------------------------------------------------------------------------------------------------
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    produtoComboBox.Focus();
                }
                else if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", o Produto não foi localizado.", CorFundo.Vermelho);
                    produtoTextBox.Text = "";
                }
                else quantidadeFinalTextBox.Focus();
            }
        }
        /// <summary>
        /// Validates typed text only when focus leaves to another Titanium TextBox that is not the
        /// combo's own inner text box; other focus targets give null and return early.
        /// </summary>
        private void ProdutoComboBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //Se o Novo Foco é o Texto Interno do ComboBox, ignora o evento.
            var focus = e.NewFocus as Titanium.Controles.TextBox;
            if (focus == null || focus.Name == "produtoTextBox" || focus.Name == "PART_EditableTextBox") return;
            //-----------------
            if (!string.IsNullOrEmpty(produtoTextBox.Text))
                if (!ValidarProduto()) produtoTextBox.Focus();
        }

        /// <summary>
        /// Resolves the typed text in order: active product by reference, active product by
        /// barcode, then an inactive product to reactivate. Produto is cleared first so every false
        /// return leaves it null.
        /// </summary>
        private bool ValidarProduto()
        {
            Produto = null;
            if (string.IsNullOrEmpty(produtoTextBox.Text)) return false;
            //------------------------------------------------ 
            long.TryParse(produtoTextBox.Text, out var codigoBarrasBusca);
            var referenciaBuscar = "";
            //------------------------------------------------ 
            if (produtoTextBox.Text.StartsWith("R") || codigoBarrasBusca == 0)
            {
                //Trata a Referencia
                referenciaBuscar = (produtoTextBox.Text.StartsWith("R"))
                    ? produtoTextBox.Text.Substring(1).Trim()
                    : produtoTextBox.Text.Trim();
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar);
                if (Produto != null)
                {
                    // The field is rewritten to the found product's barcode. When several products
                    // share the reference, the first match is kept and the user is warned.
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    var countTopReferencia = Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (countTopReferencia > 1)
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", existem " + countTopReferencia + " produtos com a Referência " + referenciaBuscar +
                            ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).", CorFundo.Laranja);
                }
                else if (produtoTextBox.Text.StartsWith("R")) return false;
            }

            if (Produto == null)
            {
                //Ajusta o Código para entrar na pesquisa
                produtoTextBox.Text = codigoBarrasBusca == 0 ? "" : codigoBarrasBusca.ToString();
                // Keeps at most the first 13 digits of the parsed number, e.g. 12345678901234
                // becomes 1234567890123, and reparses it. Rows with tipo_produto "S" are excluded
                // from the barcode search.
                if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codigoBarrasBusca.ToString().Substring(0, 13);
                long.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
                
                Produto = Contexto.ralritor_produto
                    .FirstOrDefault(p => p.codi_barras == codigoBarrasBusca && p.tipo_produto != "S");
            }
            //------------------------------------------------ 
            if (Produto == null)
            {
                // Busca o Produto Inativo para reativar.
                //------------------------------------------------ 
                var produtoInativoExistente =
                    string.IsNullOrEmpty(referenciaBuscar)
                    ? Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca)
                    : Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar);
                if (produtoInativoExistente == null) return false;
                if (!string.IsNullOrEmpty(referenciaBuscar))
                {
                    var countInativoReferencia = Contexto.ralritor_produto_inativo.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (countInativoReferencia > 1)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", existem " + countInativoReferencia + " produtos INATIVOS com a Referência " + referenciaBuscar +
                            "\nReative o poduto correto no Cadastro de Produtos Inativos.", CorFundo.Laranja);
                        return false;
                    }
                }
                //------------------------------------------------ 
                //Reativa o Produto Inativo.
                MensagemStatus.ExibeStatus("Reativando Produto ...", CorFundo.Amarelo);
                // After reactivation, the product is reread from the active table by its code.
                // Everything below then works on the active row.
                GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
            }
            //------------------------------------------------ 
            //Trava de Segurança - INICIO ----------------------------
            if (Produto.tipo_controle_estoque == "E")
            {
                MensagemAlerta.Exibe("O produto " + Produto.codi_barras + "-" + Produto.nome_produto + " está em EXPOSIÇÃO.\nNão pode ser incluído no Inventário Fiscal .", CorFundo.Azul);
                return false;
            }

            //Trava de Segurança - Fim-------------------------------
            DefinirMascaraQuantidade();
            var itemAtual = View.CurrentItem as fiscal_inventario;
            itemAtual.codi_produto = Produto.codi_produto;
            itemAtual.nome_produto = Produto.nome_produto.Trunca(75);
            itemAtual.codi_unidade_medida_unitaria = Produto.codi_unidade_medida_unitaria;
            itemAtual.valo_unitario = Produto.prec_compra;
            itemAtual.valo_total = Math.Round(Math.Round(itemAtual.valo_unitario, 4) * itemAtual.qtde_final, 2);
            itemAtual.codi_barras = Produto.codi_barras;
            // When the combo list was never loaded, its text is set directly so the chosen
            // product's name still shows.
            if (produtoComboBox.Items.Count == 0)
            {
                produtoComboBox.Text = itemAtual.nome_produto;
            }
            //------------------------------------------------ 
            return true;
        }

        /// <summary>
        /// Clears the status message that ProdutoComboBox_OnGotFocus shows while loading products.
        /// </summary>
        private void ProdutoComboBox_OnDropDownOpened(object sender, EventArgs e)
        {
            MensagemStatus.LimpaMensagemStatus();
        }
    }
}
