/*
 * A WPF dialog that adds transfer items one at a time: the user types a code in produtoTextBox or
 * picks from produtoComboBox, and the window fills units, price and total into ItemAtual. The
 * typed-code path runs in produtoTextBox_LostKeyboardFocus, which searches by reference or
 * barcode. The combo path runs in produtoComboBox_SourceUpdated once the binding has written
 * codi_produto. ItemAtual is both the edited entity and the DataContext, so bindings write
 * straight into it. On confirm the item is validated, SelecaoSucesso is raised, and a fresh
 * default item replaces it, so subscribers must read ItemAtual inside their handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque.EntradaProduto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    /// <summary>
    /// Interação lógica para SelecaoItemTransferenciaEstoque.xaml
    /// </summary>
    public partial class SelecaoItemTransferenciaEstoque
    {
        /// <summary>
        /// Entity context given by the caller; every product and unit-of-measure lookup in the
        /// dialog goes through it.
        /// </summary>
        public RalritorEntidades Contexto;
        public DateTime DataTransferencia;

        #region Propriedades

        /// <summary>
        /// Backing field for the item being filled in; it is replaced, never cleared, after each
        /// confirmation.
        /// </summary>
        private ralritor_transferencia_estoque_item _itemAtual;
        /// <summary>
        /// The setter raises no change notification, so the code resets DataContext by hand
        /// whenever it swaps the item.
        /// </summary>
        public ralritor_transferencia_estoque_item ItemAtual
        {
            get { return _itemAtual; }
            set
            {
                _itemAtual = value;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised with null sender and args after a confirmed item passes validation; ItemAtual
        /// still holds that item while handlers run.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Construtores

        public SelecaoItemTransferenciaEstoque(RalritorEntidades contexto, DateTime dataTransferencia)
        {
            Contexto = contexto;
            DataTransferencia = dataTransferencia;

            // Default item: quantity 1, zero values and cost, grade combination 0; confirmation
            // builds the same object again.
            ItemAtual = new ralritor_transferencia_estoque_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, cust_unitario = 0, codi_combinacao_grade = 0 };

            // InitializeComponent must run before the Focus and DataContext calls, because it
            // creates the controls they use.
            InitializeComponent();
            produtoTextBox.Focus();
            DataContext = ItemAtual;

            // The grade combination panel is shown only when the company parameter equals exactly
            // "S"; any other value collapses it.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S")
                painelCombinacaoGrade.Visibility = Visibility.Visible;
            else painelCombinacaoGrade.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Controles

        /// <summary>
        /// Runs from the button and from F9; validates the form, hands the item over through
        /// SelecaoSucesso, then resets the form for the next entry.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // With no product chosen, confirming closes the window instead of showing an error.
            if (produtoComboBox.SelectedValue == null)
            {
                Close();
                return;
            }

            // The cast assumes the combo's SelectedValue is a boxed int.
            ItemAtual.codi_produto = (int)produtoComboBox.SelectedValue;

            // Zero or negative quantity is rejected; the item keeps its values and focus goes back
            // to produtoTextBox.
            if (ItemAtual.qtde_produto <= 0)
            {
                var msg = new MensagemAlertaWindow(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Alerta);
                msg.Show();
                produtoTextBox.Focus();
                return;
            }

            // Values may be zero but not negative.
            if (ItemAtual.valo_total < 0 || ItemAtual.valo_unitario < 0)
            {
                var msg = new MensagemAlertaWindow(Login.UsuarioRegistrado.nome_usuario + ", Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.", CorFundo.Alerta);
                msg.Show();
                produtoTextBox.Focus();
                return;
            }

            // The unit comes from the combo as a short; with nothing selected the item is
            // rejected.
            if (unidadeMedidaComboBox.SelectedValue != null) ItemAtual.codi_unidade_medida = (short)unidadeMedidaComboBox.SelectedValue;
            else
            {
                var msg = new MensagemAlertaWindow(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida não foi informada corretamente.", CorFundo.Alerta);
                msg.Show();
                produtoTextBox.Focus();
                return;
            }

            var codigoUnidadeMedida = ItemAtual.codi_unidade_medida;
            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigoUnidadeMedida);
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);

            // Quantity in unitary units: when the chosen unit is the packaging unit it is
            // multiplied, e.g. 3 packages with qtde_unidade_embalagem 12 give 36.
            var qtdeProduto = ItemAtual.qtde_produto;

            if (codigoUnidadeMedida == produto.codi_unidade_medida_embalagem)
                qtdeProduto = ItemAtual.qtde_produto * produto.qtde_unidade_embalagem;

            // Called with the grade combination, or 0 when it is null, and the logged-in company
            // code.
            GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(produto, ItemAtual.codi_combinacao_grade.GetValueOrDefault(), Login.EmpresaRegistrada.codi_empresa);
            var unidMedida = unidadeMedida == null ? "" : unidadeMedida.unid_medida;

            // Cost is copied from the product's current unit cost at confirm time, not when the
            // product was picked.
            ItemAtual.cust_unitario = produto.prec_custo_atual_unitario;
            SelecaoSucesso(null, null);
            // Reset order: clear the unit list, create a default item, rebind DataContext, then
            // focus produtoTextBox, whose GotFocus handler clears the remaining fields.
            unidadeMedidaComboBox.ItemsSource = null;
            ItemAtual = new ralritor_transferencia_estoque_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, cust_unitario = 0, codi_combinacao_grade = 0 };
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Keeps the user from tabbing into quantity without a selected product.
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == quantidadeTextBox && produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// PreviewKeyDown sees keys before child controls do; marking them handled keeps Escape and
        /// F9 from reaching the focused control.
        /// </summary>
        private void SelecaoItemTransferenciaEstoque_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes the pick back into produtoComboBox;
        /// its view button is hidden unless the user has inclusion permission on the product list.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var listabaseTela = new ListaProduto(Contexto)
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Inclusao) }
            };

            // TipoProdutoMercadoria is static, so this value is shared by every ListaProduto, not
            // just this popup.
            ListaProduto.TipoProdutoMercadoria = "*";
            var popUp = new Popup(listabaseTela, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Runs after the combo binding writes codi_produto into ItemAtual, so the product is read
        /// from the item, not the combo.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null) return;
            unidadeMedidaComboBox.IsEnabled = false;
            // The unitary unit is always the first entry; the packaging unit is added, and the
            // combo enabled, only when the product has one. This path does not check
            // UtilizaEmbalagemNaEntrada.
            var itemcaixaCombinacao = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao(null, (short)produto.codi_unidade_medida_unitaria,
                    produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                    produto.geral_unidade_medida_unitaria.desc_unidade_medida)
            };
            if (produto.geral_unidade_medida_embalagem != null)
            {
                itemcaixaCombinacao.Add(new ItemCaixaCombinacao(null, (short)produto.codi_unidade_medida_embalagem, produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                                        produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + produto.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }
            
            ItemAtual.valo_unitario = produto.prec_unitario1;
            // Total is price times current quantity, e.g. prec_unitario1 2.50 with quantity 4
            // gives 10.00; the text box is also set directly.
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            valorTotaTextbox.Text = ItemAtual.valo_total.ToString();
            unidadeMedidaComboBox.ItemsSource = itemcaixaCombinacao;
            // Index 0 selects the unitary unit.
            unidadeMedidaComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends focus back to the product combo until both a product and a unit are selected.
        /// </summary>
        private void QuantidadeTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (unidadeMedidaComboBox.SelectedValue == null || produtoComboBox.SelectedValue == null)
                produtoComboBox.Focus();
        }

        /// <summary>
        /// Opens the grade combination list as a modal popup that writes the pick into
        /// combinacaoGradeComboBox.
        /// </summary>
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var listaPopUp = new ListaCombinacaoDeGrades
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = combinacaoGradeComboBox,
                        TipoComboBoxItem = typeof (CombinacaoGradeItem)
                    }
            };

            var popUp = new Popup(listaPopUp, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Entering the code box clears the last entry; the product list is loaded lazily, without
        /// tipo_produto "S", only while the combo is empty.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            unidadeMedidaComboBox.SelectedValue = null;

            if (produtoComboBox.Items.Count == 0)
                produtoComboBox.ItemsSource = new ProdutoItem(w => (w.tipo_produto != "S")).ListaItens;
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            #region Busca quando produto ainda nao foi carregado

            // Empty text: if the list is not loaded yet and focus is not moving to a
            // TitaniumButton, show a red-on-yellow waiting label. produtoComboBox_GotFocus checks
            // that label for "Carregando".
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if (produtoComboBox.Items.Count == 0 && !(e.NewFocus is TitaniumButton))
                {
                    labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                    labelInserirItem.Foreground = Brushes.Red;
                    labelInserirItem.Background = Brushes.Yellow;
                    return;
                }
                return;
            }

            #endregion

            var produto = new ralritor_produto();

            #region Busca num_referencia_fabricante

            double codiBarrasSemZero;
            double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            // Reference search when the text starts with "R", the grid flag is on, or the text is
            // not a nonzero number; e.g. "R ABC-1" searches "ABC-1".
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheTransferenciaEstoque.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                var refBusca = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca);
                // On a match the text becomes the product's barcode and is parsed again; with no
                // match an "R"-prefixed entry ends silently, and anything else falls through to
                // the barcode search.
                if (produto != null)
                {
                    produtoTextBox.Text = produto.codi_barras.ToString();
                    double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
                }
                else
                    if (produtoTextBox.Text.StartsWith("R")) return;
            }
            // Reformatting the parsed number drops leading zeros, e.g. "0007891" becomes "7891";
            // zero empties the box, and the result is cut to 13 characters.
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
            if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

            #endregion

            // Barcode lookup compares codi_barras to the parsed double, not the text.
            produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);

            // Only a non-empty code with no match raises the alert; refocusing the box then clears
            // it through its GotFocus handler.
            if (produto == null && !(string.IsNullOrEmpty(produtoTextBox.Text)))
            {
                if (produto == null)
                {
                    var msg = new MensagemAlertaWindow(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.", CorFundo.Alerta);
                    msg.Show();
                    produtoTextBox.Focus();
                    return;
                }
            }
            if (produto != null)
            {
                unidadeMedidaComboBox.IsEnabled = false;
                var itemcaixaCombinacao = new List<ItemCaixaCombinacao>();
                itemcaixaCombinacao.Add(new ItemCaixaCombinacao(null, (short)produto.codi_unidade_medida_unitaria, produto.geral_unidade_medida_unitaria.unid_medida + "-" + produto.geral_unidade_medida_unitaria.desc_unidade_medida));

                // Unlike the combo path, the packaging unit is offered here only when
                // GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada is set.
                if (produto.geral_unidade_medida_embalagem != null && GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada)
                {
                    itemcaixaCombinacao.Add(new ItemCaixaCombinacao(null, (short)produto.codi_unidade_medida_embalagem, produto.geral_unidade_medida_embalagem.unid_medida + "-" + produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + produto.qtde_unidade_embalagem));
                    unidadeMedidaComboBox.IsEnabled = true;
                }
                unidadeMedidaComboBox.ItemsSource = itemcaixaCombinacao;
                unidadeMedidaComboBox.SelectedIndex = 0;

                ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
                // A quantity left at zero or below is restored to 1 before the total is computed.
                if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
                ItemAtual.valo_unitario = produto.prec_unitario1;
                ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
                valorTotaTextbox.Text = ItemAtual.valo_total.ToString();

                // Quantity is rebound with a format that fits the product: whole numbers
                // ("{0:n0}") unless stat_unidade_fracionavel is true, then three decimals
                // ("{0:n3}").
                var negociaKnowFocusBinding = new System.Windows.Data.Binding("qtde_produto") { NotifyOnSourceUpdated = true };
                if (!produto.stat_unidade_fracionavel.EhVerdadeiro()) negociaKnowFocusBinding.StringFormat = "{0:n0}"; else negociaKnowFocusBinding.StringFormat = "{0:n3}";

                quantidadeTextBox.SetBinding(TextBox.TextProperty, negociaKnowFocusBinding);
                // Sends a Return key press through KeyboardSimulator, so the window gets the
                // keystroke as if the user typed it.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
        }

        /// <summary>
        /// A disabled unit combo (no packaging unit) is skipped by passing focus on to quantity.
        /// </summary>
        private void unidadeMedida_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!unidadeMedidaComboBox.IsEnabled)
            {
                quantidadeTextBox.Focus();
            }
        }

        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            #region Carregar Produtos - Primeiro enter passa com lista zerada

            // With the list empty and no typed code, the list loads only if the waiting label is
            // showing; the normal caption is not restored in that case.
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if (labelInserirItem.Content.ToString().Contains("Carregando"))
                    produtoComboBox.ItemsSource = new ProdutoItem(w => (w.tipo_produto != "S")).ListaItens;
                return;
            }

            #endregion

            labelInserirItem.Content = "Inclusão de item na TRANSFERÊNCIA DE ESTOQUE";
            labelInserirItem.Foreground = Brushes.Olive;
            labelInserirItem.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Reads the text boxes rather than the bound values; "R$" is stripped, and failed parses
        /// give 0, e.g. "R$5" and "3" give a total of 15.
        /// </summary>
        private void calculaValorTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal quantidade;
            decimal.TryParse(quantidadeTextBox.Text, out quantidade);

            decimal valorUnitario;
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out valorUnitario);

            ItemAtual.valo_unitario = valorUnitario;
            ItemAtual.qtde_produto = quantidade;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;

            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
        }

        #endregion
    }
}
