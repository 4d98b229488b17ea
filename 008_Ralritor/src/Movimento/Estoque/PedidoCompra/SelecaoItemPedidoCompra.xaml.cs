/*
 * Drives a dialog for entering purchase-order items one at a time. The user types a barcode, a
 * manufacturer reference or a prefixed label code into produtoTextBox, or picks a product from
 * produtoComboBox or a search popup. ValidarProduto and produtoComboBox_SourceUpdated then fill
 * the shared ItemAtual with product, price, unit and grade, and set up the unit, quantity, stock
 * and grade controls. Confirming checks the item, raises SelecaoSucesso so a subscriber can read
 * ItemAtual, and then binds a fresh ItemAtual, so the dialog stays open for the next entry. The
 * product combo's list is loaded lazily, when the combo is focused after Enter on an empty code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
    public partial class SelecaoItemPedidoCompra
    {
        /// <summary>
        /// Contexto must be set before any lookup. The new item starts at quantity 1 with zero
        /// values and no grade, and it is the binding source for the form. The grade panel is shown
        /// only when the registered company's parameter is exactly "S".
        /// </summary>
        public SelecaoItemPedidoCompra(RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();
            ItemAtual = new ralritor_pedido_compra_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, valo_desconto = 0, codi_combinacao_grade = 0 };
            DataContext = ItemAtual;
            produtoTextBox.Focus();
            painelCombinacaoGrade.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Entity context used for every product lookup in this dialog.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// The item being edited. A new object replaces it after each successful confirmation, so a
        /// reference taken by a subscriber keeps pointing to the confirmed item.
        /// </summary>
        public ralritor_pedido_compra_item ItemAtual { get; set; }

        private void SelecaoItemPedidoCompra_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centers the window horizontally on the primary screen and pins it to the top edge.
            var larguraTela = SystemParameters.PrimaryScreenWidth;
            Left = (larguraTela / 2) - (Width / 2);
            Top = 0;
        }

        /// <summary>
        /// Raised with null sender and arguments once confirmation passes. The handler must read
        /// ItemAtual during the call, because ItemAtual is replaced right after.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.SelectedValue == null) return;
            ItemAtual.codi_produto = (int) produtoComboBox.SelectedValue;
            // Revalidates from the typed code only when the combo yielded a null or zero product
            // id. A failed revalidation aborts without a message of its own here.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto) && !ValidarProduto()) return;
            if (ItemAtual.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            // Zero prices are accepted; only negative unit or total values are rejected.
            if (ItemAtual.valo_total < 0 || ItemAtual.valo_unitario < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor Unitário e Valor TOTAL devem ser MAIORES ou IGUAIS a ZERO.", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            if (unidadeMedidaComboBox.SelectedValue != null)
                ItemAtual.codi_unidade_medida = (short?) unidadeMedidaComboBox.SelectedValue;
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida não foi informada corretamente.", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            // A grade is required only while the grade panel is visible. ValidarProduto and
            // produtoComboBox_SourceUpdated collapse the panel for products without grade
            // attributes.
            if (painelCombinacaoGrade.Visibility == Visibility.Visible && GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_combinacao_grade))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Grade NÃO foi informada corretamente.", CorFundo.Vermelho);
                combinacaoGradeComboBox.Focus();
                return;
            }
            // Raised before the reset so the subscriber sees the filled item.
            SelecaoSucesso?.Invoke(null, null);
            // Unlike the constructor, the fresh item also sets codi_unidade_medida to 0. Focusing
            // produtoTextBox fires its GotFocus handler, which clears the previous product's
            // inputs.
            ItemAtual = new ralritor_pedido_compra_item { qtde_produto = 1, valo_unitario = 0, valo_total = 0, valo_desconto = 0, codi_combinacao_grade = 0, codi_unidade_medida = 0 };
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape closes and F9 confirms. Both keys are marked handled so child controls don't also
        /// process them.
        /// </summary>
        private void SelecaoItemPedidoCompra_OnPreviewKeyDown(object sender, KeyEventArgs e)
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

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The static TipoProdutoMercadoria is set to "*" before the list is built, so it also
            // affects any later ListaProduto that reads it.
            ListaProduto.TipoProdutoMercadoria = "*";
            // The popup writes its choice into produtoComboBox. The view button is hidden when the
            // user lacks view permission on the product registry.
            var listaConsulta = new ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            var popup = new Popup(listaConsulta, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Each time the code box gains focus, the previous product choice, unit price text and
            // unit are cleared, so re-entering the field starts a new lookup.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            valorUnitarioTextBox.Text = "";
            unidadeMedidaComboBox.SelectedValue = null;
        }

        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Numpad * puts "*" in the code box and jumps to quantity without a lookup.
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                produtoTextBox.Text = "*";
                quantidadeTextBox.Focus();
            }
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter on an empty code sends focus to the product combo. Setting the label to a
                // text containing "Carregando" is what lets produtoComboBox_GotFocus load the list
                // instead of bouncing focus back.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                    {
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                    }
                    produtoComboBox.Focus();
                    return;
                }
                if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.", CorFundo.Cinza);
                    produtoTextBox.Text = "";
                    return;
                }
                // After a match, grade entry comes next only if the combo is focusable.
                // ValidarProduto makes the combo unfocusable for "300" labels, whose grade is
                // already decoded, so focus goes to quantity.
                if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.Focusable)
                    combinacaoGradeComboBox.Focus();
                else
                    quantidadeTextBox.Focus();
            }
        }

        /// <summary>
        /// Resolves produtoTextBox.Text to a product. On success it fills ItemAtual and
        /// reconfigures the unit, quantity, stock and grade controls. It returns false on empty
        /// text, on no match, or on a product without a unit.
        /// </summary>
        private bool ValidarProduto()
        {
            ralritor_produto produto = null;
            if (string.IsNullOrEmpty(produtoTextBox.Text)) return false;
            //Testar se é codigo de barra, se for pesquiso pelo produto
            double codiBarrasSemZero;
            // A failed parse leaves 0, which routes the text to the reference search below.
            double.TryParse(produtoTextBox.Text,out codiBarrasSemZero);
            // A leading R, the reference-search flag, or a non-numeric or zero code all try the
            // manufacturer reference first. That search is filtered by company when products are
            // separated per company.
            if (produtoTextBox.Text.StartsWith("R") || GridDetalhePedidoCompra.UtilizaBuscaPorReferencia || codiBarrasSemZero == 0)
            {
                // With the "R" prefix, everything after the first "R" is the reference.
                var refBusca = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca
                    && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
                // A reference hit replaces the text with that product's barcode and reparses it,
                // so the barcode search below finds the same product. A miss ends the search only
                // for "R" input; otherwise the parsed number carries on.
                if (produto != null)
                {
                    produtoTextBox.Text = produto.codi_barras.ToString();
                    double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
                }
                else if(produtoTextBox.Text.StartsWith("R"))
                    return false;
            }
            // Normalizes the number. Leading zeros disappear, so "0007891" becomes "7891", and
            // values below 1 give an empty text. Any text longer than 13 characters is cut to 13.
            produtoTextBox.Text = codiBarrasSemZero >= 1 ? codiBarrasSemZero.ToString(CultureInfo.InvariantCulture) : "";
            if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codiBarrasSemZero.ToString(CultureInfo.InvariantCulture).Substring(0,13);
            var coditeste = produtoTextBox.Text.Trim();
            var codiBusca = codiBarrasSemZero;
            var grade = ItemAtual.codi_combinacao_grade;
            // 13-digit codes starting with "300" carry both grade and product. For
            // "3000012000456", characters 3 to 6 ("0012") give grade 12, and characters 7 to 12
            // ("000456") give code 456. That code becomes the text and the barcode searched.
            if (produtoTextBox.Text.Length == 13 && produtoTextBox.Text.Substring(0, 3) == "300")
            {
                var cod = int.Parse(produtoTextBox.Text.Substring(7, 6));
                grade = (short)int.Parse(produtoTextBox.Text.Substring(3,4));
                produtoTextBox.Text = coditeste = cod.ToString(CultureInfo.InvariantCulture);
                codiBusca = cod;
            }
            // The lookup uses the parsed number; for a "300" label it is the extracted product code.
            produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBusca
                                && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            if (produto == null)
            {
                return false;
            }
            // The total uses the current quantity; for example, price 2.50 with quantity 4 gives
            // 10.00.
            ItemAtual.codi_produto = produto.codi_produto;
            ItemAtual.valo_unitario = produto.prec_compra;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            unidadeMedidaComboBox.IsEnabled = false;
            
            // A product without a unit is rejected, even though ItemAtual has already received its
            // id and prices above.
            if (produto.geral_unidade_medida_unitaria== null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto " + produto.codi_barras + "-" + produto.nome_produto + " está sem UNIDADE DE MEDIDA", CorFundo.Vermelho);
                return false;
            }
            
            unidadeMedidaComboBox.IsEnabled = false;
            // The unit of sale always comes first and is selected. The packaging unit is added,
            // and the combo enabled for choice, only when the product has one and packaging use is
            // on for purchase orders.
            var listaUnidades = new List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                        produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                        produto.geral_unidade_medida_unitaria.desc_unidade_medida)
                };
            if (produto.geral_unidade_medida_embalagem != null && GridDetalhePedidoCompra.UtilizaEmbalagemNaPedidoCompra)
            {
                listaUnidades.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                    produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                    produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " + produto.qtde_unidade_embalagem));
                unidadeMedidaComboBox.IsEnabled = true;
            }
            unidadeMedidaComboBox.ItemsSource = listaUnidades;
            unidadeMedidaComboBox.SelectedIndex = 0;
            ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
            if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
            valorUnitarioTextBox.Focusable = true;
            // Quantity is rebound for each product: whole numbers for non-fractional units, three
            // decimals otherwise. The stock label uses the same format.
            var qtdeBinding = new Binding("qtde_produto")
            {
                NotifyOnSourceUpdated = true,
                StringFormat = !TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) ? "{0:n0}" : "{0:n3}"
            };
            quantidadeTextBox.SetBinding(TextBox.TextProperty, qtdeBinding);
            produtoComboBox.Text = produto.nome_produto;
            ItemAtual.codi_produto = produto.codi_produto;
            qtdeEstoqueLabel.Content = string.Format(!TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) ? "{0:n0}" : "{0:n3}", produto.qtde_estoque_balcao) + " " + produto.geral_unidade_medida_unitaria.unid_medida;

            if (GridDetalhePedidoCompra.UtilizaGradeDeProdutos)
            {
                if (TrataBooleano.EhVerdadeiro(produto.stat_grade_cor) ||
                    TrataBooleano.EhVerdadeiro(produto.stat_grade_lote) ||
                    TrataBooleano.EhVerdadeiro(produto.stat_grade_tamanho) ||
                    TrataBooleano.EhVerdadeiro(produto.stat_grade_vencimento))
                {
                    // The list is built with a filter on combinations with a positive code.
                    combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                    // Focusable unless the parsed code begins with "300". This uses
                    // codiBarrasSemZero rather than the extracted code, so it still sees the label
                    // prefix.
                    combinacaoGradeComboBox.Focusable = codiBarrasSemZero.ToString(CultureInfo.InvariantCulture).Length < 4 || !codiBarrasSemZero.ToString(CultureInfo.InvariantCulture).Substring(0, 3).Contains("300");
                    // The grade taken from a "300" label, or the one already on the item, is written
                    // back after the list is rebuilt.
                    ItemAtual.codi_combinacao_grade = grade;
                }
                else if (painelCombinacaoGrade.Visibility == Visibility.Visible)
                {
                    // Products without grade attributes clear the grade and hide the panel. Within
                    // this class, only the constructor or produtoComboBox_SourceUpdated make it
                    // visible again.
                    ItemAtual.codi_combinacao_grade = 0;
                    painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                }
            }
            return true;
        }

        private void qtdeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Quantity can't be edited before a product is chosen, so focus is sent back to the
            // code box.
            if (produtoComboBox.SelectedValue == null)
                produtoTextBox.Focus();
        }

        /// <summary>
        /// Reads the product id from ItemAtual, so it relies on the binding having already written
        /// that id when SourceUpdated fires.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto)) return;
            // Looks up by id only, without the company filter that ValidarProduto applies.
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null) return;
            if (string.IsNullOrEmpty(produtoComboBox.Text))
                produtoComboBox.Text = produto.nome_produto;
            produtoTextBox.Text = produto.codi_barras.ToString();
            if (GridDetalhePedidoCompra.UtilizaGradeDeProdutos && (TrataBooleano.EhVerdadeiro(produto.stat_grade_cor) ||
                TrataBooleano.EhVerdadeiro(produto.stat_grade_lote) ||
                TrataBooleano.EhVerdadeiro(produto.stat_grade_tamanho) ||
                TrataBooleano.EhVerdadeiro(produto.stat_grade_vencimento)))
            {
                // Keeps the current grade selection across the ItemsSource swap, then restores it
                // by value.
                var grade = combinacaoGradeComboBox.SelectedValue;
                combinacaoGradeComboBox.ItemsSource = new CombinacaoGradeItem(p => p.codi_combinacao_grade > 0, "").ListaItens;
                combinacaoGradeComboBox.SelectedValue = grade;
                painelCombinacaoGrade.Visibility = Visibility.Visible;
            }
            else
            {
                painelCombinacaoGrade.Visibility = Visibility.Collapsed;
                ItemAtual.codi_combinacao_grade = 0;
            }
            
            unidadeMedidaComboBox.IsEnabled = false;
            var listaUnidades = new List<ItemCaixaCombinacao>();
            // Without a unit, only a message is shown. The unit list is left unassigned, and
            // ItemAtual's unit, price and total are not refreshed here.
            if (GerenciadorObjetos.EstaNuloOuZero(produto.codi_unidade_medida_unitaria))
            {
                MensagemAlerta.Exibe("Produto " + produto.codi_barras + "-" + produto.nome_produto + " sem UNIDADE DE MEDIDA", CorFundo.Cinza);
            }
            else
            {
                listaUnidades.Add(
                    new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                        produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                        produto.geral_unidade_medida_unitaria.desc_unidade_medida));

                if (produto.geral_unidade_medida_embalagem != null && GridDetalhePedidoCompra.UtilizaEmbalagemNaPedidoCompra)
                {
                    listaUnidades.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                        produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                        produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " +
                        produto.qtde_unidade_embalagem));
                    unidadeMedidaComboBox.IsEnabled = true;
                }
            
                unidadeMedidaComboBox.ItemsSource = listaUnidades;
                unidadeMedidaComboBox.SelectedIndex = 0;
                ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
                // Unlike ValidarProduto, the price here is set only when the product has a unit.
                ItemAtual.valo_unitario = produto.prec_compra;
                if (ItemAtual.qtde_produto <= 0) ItemAtual.qtde_produto = 1;
                valorUnitarioTextBox.Focusable = true;
                ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
                var qtdeBinding = new Binding("qtde_produto")
                {
                    NotifyOnSourceUpdated = true,
                    StringFormat = !TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) ? "{0:n0}" : "{0:n3}"
                };
                quantidadeTextBox.SetBinding(TextBox.TextProperty, qtdeBinding);
                qtdeEstoqueLabel.Content = string.Format(!TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) ? "{0:n0}" : "{0:n3}", produto.qtde_estoque_balcao) + " " + produto.geral_unidade_medida_unitaria.unid_medida;
            }
        }

        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen combination into combinacaoGradeComboBox.
            var listaConsulta = new ListaCombinacaoDeGrades
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = combinacaoGradeComboBox,
                    TipoComboBoxItem = typeof (CombinacaoGradeItem)
                }
            };
            var popup = new Popup(listaConsulta, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void calculaValorTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            // Both texts are parsed under the current culture, and a failed parse gives 0. An
            // unreadable quantity therefore becomes 0, which confirmation then rejects. For
            // example, quantity "3" and price "R$ 12,00" in a comma-decimal culture give a total
            // of 36.00.
            decimal.TryParse(quantidadeTextBox.Text, out var qtd);
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out var valorUnitario);
            ItemAtual.valo_unitario = valorUnitario;
            ItemAtual.qtde_produto = qtd;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_produto;
        }

        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // With no items and no typed code, focus returns to the code box unless the Enter
            // handler set the "Carregando" label first.
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if (!labelInserirItem.Content.ToString().Contains("Carregando"))
                {
                    produtoTextBox.Focus();
                    return;
                }
                // Loads every product whose tipo_produto is not "S".
                produtoComboBox.ItemsSource = 
                    new ProdutoItem(p => p.tipo_produto != "S", "", false, false).ListaItens;
            }
            // The label is reset on every focus, whether or not a load happened.
            labelInserirItem.Content = "Inclusão de itens na Venda";
        }
    }
}
