/*
 * A WPF dialog that builds stock-exit items one at a time and hands each confirmed item to whoever
 * handles SelecaoSucesso. The user types a barcode or a manufacturer reference. ValidarProduto
 * looks the product up through Contexto, sets Produto, fills the unit-of-measure list and puts a
 * default quantity, unit price and total into ItemAtual. Confirming checks ItemAtual, copies the
 * product cost, raises the event and then replaces ItemAtual and clears Produto so the next item
 * can be entered. Confirm reads Produto, so a successful validation has to come before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque.EntradaProduto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.SaidaProduto
{
    public partial class SelecaoItemSaidaProduto : Window
    {
        /// <summary>
        /// Context created by this window; used for the product lookups in ValidarProduto and
        /// passed to the product list popup.
        /// </summary>
        public RalritorEntidades Contexto;
        public DateTime DataSaida;
        /// <summary>
        /// Item being edited; it is also the DataContext, so bound fields write straight into it.
        /// </summary>
        public ralritor_saida_produto_item ItemAtual { get; set; } = null;
        /// <summary>
        /// Product found by the last successful ValidarProduto; null again after each confirmation.
        /// </summary>
        public ralritor_produto Produto { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised with null sender and args, so handlers must read ItemAtual from the window before
        /// confirmation replaces it.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public SelecaoItemSaidaProduto(DateTime dataSaida)
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            DataSaida = dataSaida;
            ItemAtual = new ralritor_saida_produto_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, cust_unitario = 0, cust_total = 0, codi_combinacao_grade = 0 };
            InitializeComponent();
            produtoTextBox.Focus();
            // Set after InitializeComponent so the XAML bindings resolve against the new item.
            DataContext = ItemAtual;
            // The grade combination panel appears only when the company parameter is "S".
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S")
                painelCombinacaoGrade.Visibility = Visibility.Visible;
            else
                painelCombinacaoGrade.Visibility = Visibility.Collapsed;
        }

        #region Controles da tela, posição, botões confirmar e cancelar etc..
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Top = 20;
            double screenWidth = SystemParameters.PrimaryScreenWidth;
            // Centres the window on the primary screen: a 1920 wide screen and an 800 wide window
            // give Left = 960 - 400 = 560.
            Left = screenWidth / 2 - Width / 2;
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // With no product chosen, confirming just closes the dialog without raising
            // SelecaoSucesso.
            if (produtoComboBox.SelectedValue == null) { Close(); return; }
            ItemAtual.codi_produto = (int)produtoComboBox.SelectedValue;
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            // Zero prices pass; only negative unit or total values are rejected.
            if (ItemAtual.valo_total < 0 || ItemAtual.valo_unitario < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            // The unit list's values are short unit codes; without a selection the item is
            // rejected.
            if (unidadeMedidaComboBox.SelectedValue != null) ItemAtual.codi_unidade_medida_saida = (short)unidadeMedidaComboBox.SelectedValue;
            else { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida não foi informada corretamente.", CorFundo.Vermelho); produtoTextBox.Focus(); return; }
            // A missing grade combination is passed as 0 to the integrity check.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S") GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(Produto, ItemAtual.codi_combinacao_grade ?? 0, Login.EmpresaRegistrada.codi_empresa); //Checa a discrepância do estoque e de acerto
            ItemAtual.cust_unitario = Produto.prec_custo_atual_unitario; //O custo do item será o mesmo do produto pai, pois o dos produtos filhos sao variados
            // Raised while ItemAtual still holds the confirmed data; the reset below happens only
            // after handlers return.
            SelecaoSucesso(null, null);
            // The dialog stays open: the unit list, item, product and binding target are reset for
            // the next entry.
            unidadeMedidaComboBox.ItemsSource = null;
            ItemAtual = new ralritor_saida_produto_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, cust_unitario = 0, codi_combinacao_grade = 0 };
            Produto = null;
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }

        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the product combo with text in the box re-runs the lookup unless focus is
            // going back to the text box; a failed lookup returns focus there.
            if (string.IsNullOrEmpty(produtoTextBox.Text) == false && e.NewFocus != produtoTextBox && ValidarProduto() == false)
                produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoSaidaProdutoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled in the preview phase, so child controls never see Escape or F9.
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

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes its selection into produtoComboBox; its view button is hidden when
            // the user lacks view permission on the product screen.
            ListaProduto entrar = new ListaProduto(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            // Static member, so the value applies to the ListaProduto class, not only to this
            // instance.
            ListaProduto.TipoProdutoMercadoria = "*";            
            Popup tela = new Popup(entrar, GetWindow(this));
            tela.ShowDialog();
        }
        #endregion

        #region Validações e lógicas

        private void QuantidadeTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Quantity can't be edited until both a product and a unit are chosen; focus is sent
            // back to the product combo.
            if (unidadeMedidaComboBox.SelectedValue == null || produtoComboBox.SelectedValue == null) produtoComboBox.Focus();
        }


        #region GRADES
        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen grade combination into combinacaoGradeComboBox.
            var entrar = new ListaCombinacaoDeGrades
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoGradeComboBox, TipoComboBoxItem = typeof(CombinacaoGradeItem) }
            };
            Popup tela = new Popup(entrar, GetWindow(this));
            tela.ShowDialog();
        }
        #endregion
        #endregion

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Each return to the product box starts a fresh search by clearing the text, product,
            // unit price and unit.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            unidadeMedidaComboBox.SelectedValue = null;
        }

        #region Validação do produto informado no campo textbox
        bool ValidarProduto()
        {
            int qtdeProdutosComReferencia;
            Produto = null;
            long codiBarrasSemZero = 0;
            // TryParse leaves 0 on failure, so non-numeric text and a literal 0 both lead to the
            // reference search.
            long.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

            // se iniciar com R (referencia) , ou for configuração de empresa.. ou não for número (convertível), busca por referencia fabricante e não por código de barras
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheSaidaProduto.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                // Busca produto pela referência fabricante caso tenha sido informado, ou  caso não seja um número (ex: um código alfanumérico)
                string referenciaBuscar = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                // "R123" searches reference "123", while "ABC" searches "ABC"; the first match is
                // taken and the count only drives the warning.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar);
                if (Produto != null)
                {
                    // The box then shows the found product's barcode instead of the typed
                    // reference.
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    qtdeProdutosComReferencia =
                        Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (qtdeProdutosComReferencia > 1)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " +
                                           qtdeProdutosComReferencia + " produtos com a Referência " +
                                           referenciaBuscar +
                                           ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).",
                                           CorFundo.Laranja);
                }
                else
                    // se não achou e está pesquisando pela referência ou o texto não é número, retorna negativo
                    if (produtoTextBox.Text.StartsWith("R") || (codiBarrasSemZero) == 0)
                        return false;
            }

            // Reached when the reference search was skipped, or found nothing for numeric text.
            // "00789" parses to 789, so the box is rewritten as "789" with leading zeros dropped.
            if (Produto == null)
            {
                produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
                // Validação para não dar overflow no Entity
                if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);
                // The query uses the full parsed number; the truncation above only changes the
                // displayed text.
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);
                if (Produto == null) return false;
            }

            // The unitary unit is always the first option. The packaging unit is added, and the
            // combo enabled, only when the product has one and the entry-side setting
            // UtilizaEmbalagemNaEntrada is on.
            unidadeMedidaComboBox.IsEnabled = false;
            var itens = new List<ItemCaixaCombinacao>();
            itens.Add(new ItemCaixaCombinacao(null, Produto.codi_unidade_medida_unitaria.Value, Produto.geral_unidade_medida_unitaria.unid_medida + "-" + Produto.geral_unidade_medida_unitaria.desc_unidade_medida));
            if (Produto.geral_unidade_medida_embalagem != null && GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada)
            {
                itens.Add(new ItemCaixaCombinacao(null, Produto.codi_unidade_medida_embalagem.Value, Produto.geral_unidade_medida_embalagem.unid_medida + "-" + Produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + Produto.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }
            unidadeMedidaComboBox.ItemsSource = itens;
            unidadeMedidaComboBox.SelectedIndex = 0;

            // The item starts on the unitary unit, matching SelectedIndex 0.
            ItemAtual.codi_unidade_medida_saida = Produto.codi_unidade_medida_unitaria;
            // A positive quantity typed earlier is kept. With price 12.50 and quantity 2, the
            // total is 25.00.
            if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
            ItemAtual.valo_unitario = Produto.prec_unitario1;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            valorTotaTextbox.Text = ItemAtual.valo_total.ToString();

            // Rebinds quantity with a display format: whole numbers for non-fractional units,
            // three decimals otherwise, so 1.25 shows as "1.250".
            var binding = new Binding("qtde_produto") { NotifyOnSourceUpdated = true };
            if (!Produto.stat_unidade_fracionavel.EhVerdadeiro())
                binding.StringFormat = "{0:n0}";
            else binding.StringFormat = "{0:n3}";
            quantidadeTextBox.SetBinding(TextBox.TextProperty, binding);
            produtoComboBox.Text = Produto.nome_produto;
            // Sets the product code here so the item is complete even before confirmation re-reads
            // it from the combo.
            ItemAtual.codi_produto = Produto.codi_produto;

            return true;


        }

        #endregion

        private void unidadeMedida_GotFocus(object sender, RoutedEventArgs e)
        {
            // When the unit combo is disabled because there is only one option, focus skips to
            // quantity.
            if (!unidadeMedidaComboBox.IsEnabled)
            {
                quantidadeTextBox.Focus();
                return;
            }
        }

        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {

            // Pressing Enter on an empty box sets the loading label. Only then is the product list
            // loaded, limited to products whose tipo_produto isn't "S". Otherwise focus goes back
            // to the text box.
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if (labelInserirItem.Content.ToString().Contains("Carregando"))
                {
                    produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "S", "", false, false).ListaItens;
                }
                else
                {
                    produtoTextBox.Focus();
                    return;
                }
            }
            // Restores the header text and colours that the loading message replaced.
            labelInserirItem.Content = "Inclusão de item na SAÍDA de Produtos/Mercadorias";
            labelInserirItem.Foreground = Brushes.Olive;
            labelInserirItem.Background = Brushes.Transparent;


        }

        private void calculaValorTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal qtde;
            // Unparsable text becomes 0. "R$" is stripped from the price first, so quantity 3 and
            // "R$5" give a total of 15.
            decimal.TryParse(quantidadeTextBox.Text, out qtde);
            decimal vlUnitario;
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out vlUnitario);
            ItemAtual.valo_unitario = vlUnitario;
            ItemAtual.qtde_produto = qtde;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
        }

        
        private void ProdutoTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The keypad * key puts "*" in the box and jumps to quantity without running a lookup.
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                produtoTextBox.Text = "*";
                quantidadeTextBox.Focus();
            }

            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // An empty box opens the full product list instead of running a lookup; the label
                // tells produtoComboBox_GotFocus to load it.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                    produtoComboBox.Focus();
                }
                else
                {
                    // On failure the alert is shown and the box cleared. On success focus goes to
                    // the grade combination when its panel is shown and the combo is focusable,
                    // otherwise to quantity.
                    if (ValidarProduto() == false)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.",
                            CorFundo.Vermelho);
                        produtoTextBox.Text = "";
                    }
                    else if (painelCombinacaoGrade.Visibility == Visibility.Visible &&
                             combinacaoGradeComboBox.Focusable)
                        combinacaoGradeComboBox.Focus();
                    else
                    {
                        quantidadeTextBox.Focus();
                    }
                }
            }
        }
    }


}
