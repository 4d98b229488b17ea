/*
 * A dialog for choosing one item to add to a sales return, either from a given sale or freely by
 * barcode or product search. The constructor builds a default ItemAtual and binds it as the
 * DataContext, and the input handlers keep its quantity, unit price, total, unit of measure and
 * grade in step with the controls. When a sale is given, ProdutosVenda fills the product combo
 * with that sale's items at their per-unit value after discount. TotalDisponivelDevolver then
 * limits how much can be returned: the sold quantity minus what earlier returns of that sale
 * already took back. Confirming validates the input, raises SelecaoSucesso while ItemAtual still
 * holds the confirmed item, and then binds a fresh default item.
 */
namespace Ralritor.Movimento.DevolucaoVenda
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using MouseKeyboardLibrary;
    using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
    using Ralritor.Cadastro.Produto;
    using Ralritor.Movimento.Estoque.EntradaProduto;
    using Ralritor.Movimento.VendaPdv;
    using Ralritor.Utilitarios;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using ComboBox = Titanium.Controles.ComboBox;
    using MensagemAlerta = Titanium.Controles.MensagemAlerta;
    using TextBox = Titanium.Controles.TextBox;

    /// <summary>
    ///     Interaction logic for SelecaoItemDevolucaoVenda.xaml
    /// </summary>
    public partial class SelecaoItemDevolucaoVenda : Window
    {
        /// <summary>
        /// Entity context used for every product, unit, grade and return lookup in this window.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Sale the return refers to; when it is null, the window works in free mode, where
        /// products come from the full catalogue and no availability limit applies.
        /// </summary>
        public ralritor_venda Venda;

        public SelecaoItemDevolucaoVenda()
        {
        }

        /// <summary>
        /// The visibility of the grade panel depends only on the company parameter being "S". It is
        /// shown when the value is exactly "S" and hidden for any other value.
        /// </summary>
        public SelecaoItemDevolucaoVenda(RalritorEntidades contexto, ralritor_venda venda)
        {
            this.Contexto = contexto;

            this.InitializeComponent();

            // Default item: quantity 1 and zero values. The same defaults are rebuilt after each
            // confirmation.
            this.ItemAtual = new ralritor_devolucao_venda_item
            {
                qtde_devolucao_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                valo_desconto = 0,
                codi_combinacao_grade = 0
            };

            //// A venda ja existe realizada ?

            if (venda != null)
            {
                // With a sale, the product list holds only that sale's items. The search buttons
                // are hidden, and the unit price cannot be focused because it comes from the sale
                // item.
                this.Venda = venda;

                this.ProdutosVenda();

                produtoPesquisaButton.Visibility = combinacaoGradePesquisaButton.Visibility = Visibility.Collapsed;

                valorUnitarioTextBox.Focusable = false;
            }

            //// Setar visibilidade do combobox de combinacoe e grades
            //// de acordo com ativacao/desativacao do sistema

            this.painelCombinacaoGrade.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN)
                                                    == "S"
                                                        ? Visibility.Visible
                                                        : Visibility.Hidden;

            // The XAML bindings read and write this object, so whenever ItemAtual is replaced the
            // DataContext has to be set again.
            this.DataContext = this.ItemAtual;

            this.produtoTextBox.Focus();
        }

        private void SelecaoDevolucaoItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centres the window horizontally on the primary screen and places it near the top.
            // For example, on a 1920x1080 screen with an 800-wide window, Left is 560 and Top is
            // 10.8.
            var width = SystemParameters.PrimaryScreenWidth;

            var height = SystemParameters.PrimaryScreenHeight;

            this.Left = (width / 2) - (this.Width / 2);

            this.Top = height * .01;
        }

        /// <summary>
        ///     Carrega lista de venda para devolução
        /// </summary>
        private void ProdutosVenda()
        {
            // Each combo entry uses chaveInteira for the product code and chaveObjeto for the
            // per-unit value after discount. ProdutoComboBox_DropDownClosed later reads
            // chaveObjeto back as the unit price.
            var itensComboBox = new List<ItemCaixaCombinacao>();

            // A general discount is a sale-level discount while no item carries its own discount.
            // Only in that case is the sale discount spread over the items in proportion to their
            // totals.
            var descontoGeral = this.Venda.valo_desconto > 0 && this.Venda.ralritor_venda_item.Sum(p => p.valo_desconto) == 0;

            var valorDescontado = 0m;
            var cont = 1;
            // Rows with the same product and the same unit price (total divided by quantity)
            // collapse to the first such row. A product sold at two prices therefore yields two
            // entries.
            var itensVenda = this.Venda.ralritor_venda_item.GroupBy(p => new {p.codi_produto, valorUnitario = p.valo_total / p.qtde_produto})
                                 .Select(p => p.First()).ToList();
            foreach (var itemVenda in itensVenda)
            {
                decimal valorDesconto = 0;

                if (descontoGeral)
                {
                    // The item's share of the discount equals the sale discount times the item
                    // total divided by the sale's gross value. For example, a discount of 10 with
                    // a gross of 200 gives an item totalling 50 a share of 2.50.
                    valorDesconto = (decimal)(this.Venda.valo_desconto * (itemVenda.valo_total / this.Venda.valo_bruto));

                    valorDesconto = Math.Round(valorDesconto, 2);

                    // Only on the entry whose counter equals the number of sale item rows, the
                    // share is replaced by whatever remains of the sale discount. For example, 10
                    // split over three equal items gives 3.33, 3.33 and then 10 - 6.66 = 3.34.
                    if (cont == this.Venda.ralritor_venda_item.Count)
                    {
                        if (valorDescontado != this.Venda.valo_desconto)
                        {
                            valorDesconto = (decimal)( this.Venda.valo_desconto - valorDescontado);
                        }
                    }

                    valorDescontado += valorDesconto;
                }

                // The per-unit value is the item total minus its discount share, divided by the
                // quantity and rounded to 3 decimals. For example, (50 - 2.50) / 2 = 23.75.
                var valorPorItem = (decimal)((itemVenda.valo_total - valorDesconto) / itemVenda.qtde_produto);
                valorPorItem = decimal.Round(valorPorItem, 3);
                cont++;

                // Entries with nothing left to return are left out of the list.
                if (this.TotalDisponivelDevolver(itemVenda.codi_produto, itemVenda.codi_combinacao_grade, valorPorItem) <= 0)
                {
                    continue;
                }

                var textoVenda = itemVenda.ralritor_produto.geral_marca_fabricante == null
                                     ? ""
                                     : " - " + itemVenda.ralritor_produto.geral_marca_fabricante.nome_marca_fabricante;

                textoVenda += " R$ " + valorPorItem;

                textoVenda += string.IsNullOrEmpty(itemVenda.ralritor_produto.nume_referencia_fabricante)
                                  ? ""
                                  : " Ref.:" + itemVenda.ralritor_produto.nume_referencia_fabricante;

                textoVenda += " (" + itemVenda.ralritor_produto.codi_barras + ")";

                var item = new ItemCaixaCombinacao
                {
                    chaveInteira = itemVenda.ralritor_produto.codi_produto,
                    texto = (itemVenda.ralritor_produto.nome_produto.Length < 30 ? itemVenda.ralritor_produto.nome_produto : itemVenda.ralritor_produto.nome_produto.Substring(0, 30))
                            + textoVenda,
                    chaveObjeto = valorPorItem
                };

                itensComboBox.Add(item);
            }

            this.produtoComboBox.ItemsSource = itensComboBox;

            // Once the sale supplies entries, the product search button is both disabled and
            // skipped by keyboard navigation.
            if (itensComboBox.Count > 0)
            {
                this.produtoPesquisaButton.Focusable = this.produtoPesquisaButton.IsEnabled = false;
            }
        }

        #region Eventos
        // declaração do evento
        public event EventHandler SelecaoSucesso;
        #endregion

        /// <summary>
        /// Item being edited. The constructor and the confirmation replace it with a new default
        /// instance, and the input handlers change its fields directly.
        /// </summary>
        public ralritor_devolucao_venda_item ItemAtual { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks run in a fixed order: the product text, the quantity text, a positive quantity,
        /// and non-negative values. Only the first failing check reports, and it moves focus to the
        /// relevant field.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.produtoTextBox.Text))
            {
                this.produtoTextBox.Focus();
            }
            else if (string.IsNullOrEmpty(this.quantidadeTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario
                    + ", DIGITE a QUANTIDADE de PRODUTOS."
                );
                this.quantidadeTextBox.Focus();
            }
            else if (this.ItemAtual.qtde_devolucao_produto <= 0)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario
                    + ", a Quantidade deve ser MAIOR QUE ZERO."
                );
                this.quantidadeTextBox.Focus();
            }
            else if (this.ItemAtual.valo_total < 0 || this.ItemAtual.valo_unitario< 0)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario
                    + ", O VALOR UNITÁRIO e VALOR TOTAL devem ser MAIORES ou IGUAIS a ZERO."
                    , CorFundo.Alerta
                );
                this.quantidadeTextBox.Focus();
            }
            else
            {
                // The product code is taken from the combo's selected value, which has to be an
                // int at this point.
                this.ItemAtual.codi_produto = (int)this.produtoComboBox.SelectedValue;

                // ***** REDIMENSIONAMENTO do ITEM de ACORDO com os DEVOLVIDOS na VENDA **** //
                if (this.Venda != null)
                {
                    // With a sale, availability is checked again at confirmation, because the
                    // quantity may have been edited after the value shown by
                    // VerificaQuantidadeDisponivel.
                    var qtdeDevolverTotal = this.TotalDisponivelDevolver(this.ItemAtual.codi_produto,
                        this.ItemAtual.codi_combinacao_grade, this.ItemAtual.valo_unitario);

                    if (qtdeDevolverTotal <= 0)
                    {
                        // With one grade entry or fewer, the user is sent back to the product.
                        // Otherwise the user is sent to the grade combo to pick another grade.
                        if (this.combinacaoGradeComboBox.Items.Count <= 1)
                        {
                            MensagemAlerta.Exibe(
                                "Opa! O PRODUTO SELECIONADO nesta VENDA já foi TOTALMENTE DEVOLVIDO ao ESTOQUE."
                                + "\nSELECIONE outro PRODUTO que deseja DEVOLVER.");
                            this.produtoTextBox.Focus();
                        }
                        else
                        {
                            MensagemAlerta.Exibe(
                                "Opa! O PRODUTO SELECIONADO nesta VENDA já foi TOTALMENTE DEVOLVIDO ao ESTOQUE."
                                + "\nSELECIONE outra GRADE/PRODUTO que deseja DEVOLVER.");
                            this.combinacaoGradeComboBox.Focus();
                        }
                        return;
                    }
                    // If the requested quantity exceeds what is available, the message gives the
                    // available amount formatted with up to 4 decimals, for example 2.5 instead of
                    // 2.5000. It is followed by the unit abbreviation or, when no unit is found,
                    // by "item." or "itens.".
                    if (this.ItemAtual.qtde_devolucao_produto > qtdeDevolverTotal)
                    {
                        var codigoUnidadeMedida = this.ItemAtual.codi_unidade_medida;

                        var unidadeMedidaProduto = this.Contexto.geral_unidade_medida.FirstOrDefault(
                            p => p.codi_unidade_medida == codigoUnidadeMedida);

                        var descricaoUnidadeMedida = unidadeMedidaProduto == null
                                                         ? ""
                                                         : unidadeMedidaProduto.unid_medida;

                        var complementoUnidadeMedida =
                            !string.IsNullOrEmpty(descricaoUnidadeMedida)
                                ? " " + descricaoUnidadeMedida
                                : qtdeDevolverTotal <= 1
                                    ? " item."
                                    : " itens.";

                        MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario
                            + ", a QUANIDADE DISPONÍVEL para DEVOLUÇÃO é "
                            + $"{qtdeDevolverTotal:0.####}"
                            + complementoUnidadeMedida
                        );

                        this.quantidadeTextBox.Focus();

                        return;
                    }
                }

                // The unit of measure is required. The cast expects a short selected value.
                if (this.unidadeMedidaComboBox.SelectedValue != null)
                    this.ItemAtual.codi_unidade_medida = (short)this.unidadeMedidaComboBox.SelectedValue;
                else
                {
                    MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario + ","
                            + " a UNIDADE DE MEDIDA não foi INFORMADA corretamente."
                    );
                    this.unidadeMedidaComboBox.Focus();

                    return;
                }

                #region Eventos
                // sintaxe de ativação
                this.SelecaoSucesso(null, null);
                #endregion

                // Reseta campos do controle
                this.unidadeMedidaComboBox.ItemsSource = null;

                // Libera memória utilizada para guardar item
                this.ItemAtual = new ralritor_devolucao_venda_item
                {
                    qtde_devolucao_produto = 1,
                    valo_unitario = 0,
                    valo_total = 0,
                    valo_desconto = 0,
                    codi_combinacao_grade = 0
                };

                // Rebinding to the new default item clears the form for the next entry.
                this.DataContext = this.ItemAtual;

                this.produtoTextBox.Focus();
            }
        }

        /// <summary>
        /// Sold quantity is the sum over sale rows of this product whose grade matches or is null
        /// or zero. Returned quantity is the sum over items in this sale's returns with status "A"
        /// or "O" of this product, where an item with a grade must match the grade given. For
        /// example, 5 sold and 2 returned leaves 3. The result can be negative.
        /// </summary>
        public decimal TotalDisponivelDevolver(int? codigoProduto, short? codiCombinacaoGrade, decimal? valorUnitario)
        {
            // Quantidade comprados
            var qtdeCompradaProdutoVenda = (
                from p in this.Venda.ralritor_venda_item
                where p.codi_produto == codigoProduto
                      && (p.codi_combinacao_grade == codiCombinacaoGrade
                          || GerenciadorObjetos.EstaNuloOuZero(p.codi_combinacao_grade))
                select p.qtde_produto ?? 0
            ).Sum();

            // Quantidade já devolvida
            var qtdeDevolvidoProduto = this.Contexto.ralritor_devolucao_venda
                .Where(p => p.codi_venda == this.Venda.codi_venda
                            && (p.situ_devolucao == "A" || p.situ_devolucao == "O"))
                .ToList()
                .Sum(devolucao => devolucao.ralritor_devolucao_venda_item
                                      .Where(q => q.codi_produto == codigoProduto
                                                  && (!GerenciadorObjetos.EstaNuloOuZero(q.codi_combinacao_grade) ? q.codi_combinacao_grade == codiCombinacaoGrade : true))
                                      .Sum(p => p.qtde_devolucao_produto));

            return qtdeCompradaProdutoVenda - qtdeDevolvidoProduto;
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region MétodosEventosTela

        /// <summary>
        ///     Monitora teclas digitadas
        /// </summary>
        private void SelecaoEntradaProdutoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels and F9 confirms. Marking the key as handled stops the focused control
            // from also processing it.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                this.confirmarButton_OnClick(null, null);
            }
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The product list opens as a modal popup and writes its choice back into
            // produtoComboBox.
            var telaListar = new ListaProduto(this.Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem)
                }
            };

            // TipoProdutoMercadoria is static, so this value stays set for later ListaProduto uses
            // as well.
            ListaProduto.TipoProdutoMercadoria = "*";

            var popup = new Popup(telaListar, Window.GetWindow(this));

            popup.ShowDialog();
        }

        /// <summary>
        /// Entering the product box starts a new entry by clearing the product, unit, grade, price,
        /// total and availability panel. The quantity is set to 0 here.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.produtoTextBox.Text = "";
            this.ItemAtual.valo_total = 0;
            this.ItemAtual.qtde_devolucao_produto = 0;
            this.produtoComboBox.SelectedValue = null;
            this.valorUnitarioTextBox.Text = "";
            this.unidadeMedidaComboBox.SelectedValue = null;
            this.combinacaoGradeComboBox.SelectedValue = null;
            this.itensDisponivelStackPanel.Visibility = Visibility.Hidden;
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            #region Controle de visualização tela

            // Barcode lookup applies only to the free mode. With a sale, products come only from
            // the combo.
            if (this.Venda != null) return;

            if (string.IsNullOrEmpty(this.produtoTextBox.Text))
            {
                // With no text and an empty product list, the label switches to a loading message,
                // unless focus is moving to a button. produtoComboBox_GotFocus looks for
                // "Carregando" in this label to decide whether to load the catalogue.
                if (this.produtoComboBox.Items.Count == 0 && !(e.NewFocus is TitaniumButton))
                {
                    this.labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                    this.labelInserirItem.Foreground = Brushes.Red;
                    this.labelInserirItem.Background = Brushes.Yellow;
                }
                return;
            }

            var codigoBarrasBuscaDouble = 0.0;

            // Text that is not numeric parses to 0 and empties the box. Numeric text is
            // normalised, for example "00123" becomes "123", and anything longer than 13
            // characters is cut to 13.
            double.TryParse(this.produtoTextBox.Text, out codigoBarrasBuscaDouble);

            this.produtoTextBox.Text = codigoBarrasBuscaDouble == 0 ? "" : codigoBarrasBuscaDouble.ToString();

            if (this.produtoTextBox.Text.Length > 13)
                this.produtoTextBox.Text = codigoBarrasBuscaDouble.ToString().Substring(0, 13);

            // An emptied box ends the lookup here, because long.Parse does not accept an empty
            // string.
            if (string.IsNullOrEmpty(this.produtoTextBox.Text)) return;

            var codigoBarrasBusca = long.Parse(this.produtoTextBox.Text.Trim());

            // Finds the product by its numeric barcode. With no match, the user is alerted and
            // focus stays in the box.
            var produto = this.Contexto.ralritor_produto
                              .FirstOrDefault(p => p.codi_barras == codigoBarrasBusca);

            #endregion

            if (produto == null
                && !string.IsNullOrEmpty(this.produtoTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario
                    + ", PRODUTO não LOCALIZADO no sistema."
                    , CorFundo.Alerta
                );
                this.produtoTextBox.Focus();
            }
            else if (produto != null)
            {
                this.produtoComboBox.Text = produto.nome_produto;

                this.ItemAtual.codi_produto = produto.codi_produto;

                // In free mode the unit price comes from prec_unitario1.
                this.ItemAtual.valo_unitario = produto.prec_unitario1;

                this.unidadeMedidaComboBox.IsEnabled = false;

                // The unit combo always offers the unitary unit. The package unit is added, and
                // the combo enabled, only when the product has one and the static
                // GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada flag is on.
                var unidadesMedida = new List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao(null, produto.codi_unidade_medida_unitaria.Value,
                        produto.geral_unidade_medida_unitaria.unid_medida + "-" +
                        produto.geral_unidade_medida_unitaria.desc_unidade_medida)
                };

                if (produto.geral_unidade_medida_embalagem != null
                    && GridDetalheEntradaProduto.UtilizaEmbalagemNaEntrada)
                {
                    unidadesMedida.Add(new ItemCaixaCombinacao(null, produto.codi_unidade_medida_embalagem.Value,
                        produto.geral_unidade_medida_embalagem.unid_medida + "-" +
                        produto.geral_unidade_medida_embalagem.desc_unidade_medida + "  Com " +
                        produto.qtde_unidade_embalagem));

                    this.unidadeMedidaComboBox.IsEnabled = true;
                }

                this.unidadeMedidaComboBox.ItemsSource = unidadesMedida;

                this.unidadeMedidaComboBox.SelectedIndex = 0;
                this.ItemAtual.codi_unidade_medida = produto.codi_unidade_medida_unitaria;

                // A quantity left at 0 by produtoTextBox_GotFocus is raised back to 1.
                if (this.ItemAtual.qtde_devolucao_produto <= 0) this.ItemAtual.qtde_devolucao_produto = 1;

                var bindingDeCampo = new Binding("qtde_produto")
                {
                    NotifyOnSourceUpdated = true,
                };

                // Quantities show no decimals for products that cannot be fractioned, and 4
                // decimals for those that can.
                if (!produto.stat_unidade_fracionavel.EhVerdadeiro())
                {
                    bindingDeCampo.StringFormat = "{0:n0}";
                }
                else
                {
                    bindingDeCampo.StringFormat = "{0:n4}";
                }

                this.quantidadeTextBox.SetBinding(TextBox.TextProperty, bindingDeCampo);

                // Sends a simulated Return key press through the system input once the product has
                // been filled in.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
        }

        private void qtdeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The quantity cannot be edited before a product is chosen, so focus is sent back to
            // the product box.
            if (produtoComboBox.SelectedValue == null)
            {
                this.produtoTextBox.Focus();
            }
        }

        #region Apenas quando venda

        /// <summary>
        /// Shows the quantity still available for the current product and grade, in crimson when it
        /// is 0 or less and in indigo otherwise.
        /// </summary>
        private void VerificaQuantidadeDisponivel(decimal? precoUnitario)
        {
            var qtdeDisponivel = this.TotalDisponivelDevolver(this.ItemAtual.codi_produto,
               this.ItemAtual.codi_combinacao_grade, precoUnitario);

            this.disponivelDevolucaoLabel.Content = $"{qtdeDisponivel:0.####}";
            this.disponivelDevolucaoLabel.Foreground = qtdeDisponivel <= 0 ? Brushes.Crimson : Brushes.Indigo;
            this.itensDisponivelStackPanel.Visibility = Visibility.Visible;
        }
        #endregion

        /// <summary>
        ///     Verifica se perdeu foco para ProdutoTextBox ou Quantidade
        ///     Se perdeu foco para Quantidade, então a busca da lista foi inválida
        ///     TextBox fica local para onde foca
        ///     Se perdeu foco pra ProdutoTextBox, usuario selecionou item Corretamente
        /// </summary>
        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == this.quantidadeTextBox && this.produtoComboBox.SelectedValue == null)
                this.produtoTextBox.Focus();
        }

        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            var telaListar = new ListaCombinacaoDeGrades
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.combinacaoGradeComboBox,
                    TipoComboBoxItem = typeof(CombinacaoGradeItem)
                }
            };

            var popup = new Popup(telaListar, Window.GetWindow(this));

            popup.ShowDialog();
        }

        private void calculaValorTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            // A "." is replaced with "," before parsing. The "R$" prefix is removed from the
            // price, and a failed parse leaves 0. For example, quantity 2.5 at 10.00 gives a total
            // of 25.00.
            decimal.TryParse(this.quantidadeTextBox.Text.Replace(".", ","), out var qtdeProduto);
            decimal.TryParse(this.valorUnitarioTextBox.Text.Replace("R$", "").Replace(".", ","), out var valorUnitario);

            this.ItemAtual.valo_unitario = valorUnitario;
            this.ItemAtual.qtde_devolucao_produto = qtdeProduto;

            this.ItemAtual.valo_total = this.ItemAtual.valo_unitario * this.ItemAtual.qtde_devolucao_produto;
        }

        /// <summary>
        ///     Carrega Itens do combo se vazio quando clicado na caixa de combo
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The outer condition covers only the inner if. The catalogue loads only in free mode,
            // with an empty list and empty text, and only after the loading label was set by
            // produtoTextBox_LostKeyboardFocus. The label is reset on every focus.
            if (this.Venda == null)
            if (this.produtoComboBox.Items.Count == 0
                && string.IsNullOrEmpty(this.produtoTextBox.Text) &&
                this.labelInserirItem.Content.ToString().Contains("Carregando"))
                this.produtoComboBox.ItemsSource =
                    new ProdutoItem(
                        p => "PSI".Contains(p.tipo_produto),
                        "", false, false).ListaItens;

            this.labelInserirItem.Content = "Inclusão de item para Devolução";
            this.labelInserirItem.Foreground = Brushes.DarkRed;
            this.labelInserirItem.Background = Brushes.Transparent;
        }

        /// <summary>
        ///     Indica que o combobox já foi selecionado e atribui o valor.
        /// </summary>
        private void ProdutoComboBox_DropDownClosed(object sender, EventArgs eventArgs)
        {
            // The product is looked up by ItemAtual.codi_produto, not by the selected combo item,
            // and the handler stops if no product is found.
            if (this.produtoComboBox == null || this.produtoComboBox.SelectedItem == null) return;

            var produtoSelecionado = this.Contexto.ralritor_produto
                                         .FirstOrDefault(p =>
                                                     p.codi_produto == this.ItemAtual.codi_produto);

            if (produtoSelecionado == null) return;
            this.unidadeMedidaComboBox.IsEnabled = false;
            // Campos preenchidos ao selecionar produto
            var unidadesMedida = new List<ItemCaixaCombinacao>();

            unidadesMedida.Add(new ItemCaixaCombinacao(null, produtoSelecionado.codi_unidade_medida_unitaria.Value,
                produtoSelecionado.geral_unidade_medida_unitaria.unid_medida + "-" +
                produtoSelecionado.geral_unidade_medida_unitaria.desc_unidade_medida));

            if (this.Venda != null)
            {
                // With a sale, the unit price is the discounted per-unit value that ProdutosVenda
                // stored in chaveObjeto. Otherwise it is prec_unitario1.
                this.ItemAtual.valo_unitario = (decimal)((ItemCaixaCombinacao)this.produtoComboBox.SelectedItem).chaveObjeto;
            }
            else
                this.ItemAtual.valo_unitario = produtoSelecionado.prec_unitario1;

            // Exibir/Ocultar combo boxes de combinação e grades

            if (produtoSelecionado.stat_grade_cor.EhVerdadeiro() ||
                produtoSelecionado.stat_grade_lote.EhVerdadeiro() ||
                produtoSelecionado.stat_grade_tamanho.EhVerdadeiro() ||
                produtoSelecionado.stat_grade_vencimento.EhVerdadeiro())
            {
                // Exibir combo boxes de combinação e grades

                this.painelCombinacaoGrade.Visibility = Visibility.Visible;

                // A product with any of the colour, lot, size or expiry grade flags shows the
                // grade panel and loads its grades. Otherwise the grade is set to 0 and the panel
                // is hidden.
                this.CarregarGradesProduto(produtoSelecionado.codi_produto);
            }
            else
            {
                this.ItemAtual.codi_combinacao_grade = 0;
                this.painelCombinacaoGrade.Visibility = Visibility.Hidden;
            }

            // Here the package unit is added whenever the product has one, without the
            // UtilizaEmbalagemNaEntrada check used in barcode lookup.
            if (produtoSelecionado.geral_unidade_medida_embalagem != null)
            {
                unidadesMedida.Add(new ItemCaixaCombinacao(null, produtoSelecionado.codi_unidade_medida_embalagem.Value,
                    produtoSelecionado.geral_unidade_medida_embalagem.unid_medida + "-" +
                    produtoSelecionado.geral_unidade_medida_embalagem.desc_unidade_medida +
                    "  Com " +
                    produtoSelecionado.qtde_unidade_embalagem));

                this.unidadeMedidaComboBox.IsEnabled = true;
            }

            this.unidadeMedidaComboBox.ItemsSource = unidadesMedida;

            this.unidadeMedidaComboBox.SelectedIndex = 0;

            // The unit is taken from the first entry, which is always the unitary unit.
            this.ItemAtual.codi_unidade_medida = (short?)this.unidadeMedidaComboBox.SelectedValue;

            var bindingDeCampo = new Binding("qtde_produto")
            {
                NotifyOnSourceUpdated = true,
            };

            if (!produtoSelecionado.stat_unidade_fracionavel.EhVerdadeiro())
            {
                bindingDeCampo.StringFormat = "{0:n0}";
            }
            else
            {
                bindingDeCampo.StringFormat = "{0:n4}";
            }

            this.quantidadeTextBox.SetBinding(TextBox.TextProperty, bindingDeCampo);

            // The quantity starts at 0 after a choice from the list, so the total is also 0 until
            // a quantity is typed.
            this.ItemAtual.qtde_devolucao_produto = 0;

            this.ItemAtual.valo_total = this.ItemAtual.valo_unitario * this.ItemAtual.qtde_devolucao_produto;
            if (this.Venda != null)
                this.VerificaQuantidadeDisponivel(this.ItemAtual.valo_unitario);

            // Focus goes to the grade combo when it has more than one entry, and to the quantity
            // otherwise.
            if (this.combinacaoGradeComboBox.Items != null &&  this.combinacaoGradeComboBox.Items.Count > 1)
                this.combinacaoGradeComboBox.Focus();
            else
                this.quantidadeTextBox.Focus();
        }

        private void CarregarGradesProduto(int codigoProduto)
        {
            // Without a sale, the grades come from the product's full combination list through the
            // loader shared with the point-of-sale selection.
            if (this.Venda == null)
            {
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(this.Contexto, codigoProduto), this.combinacaoGradeComboBox);
            }
            else
            {
                var grades = new List<ItemCaixaCombinacao>();
                // With a sale, the list holds each distinct grade code used by the sale's items,
                // skipping null and zero. Each code's name is looked up in the context, and a
                // blank name is shown as a single space.
                this.Venda.ralritor_venda_item.GroupBy(p => new { p.codi_combinacao_grade })
                                            .Select(p => p.First())
                                            .ToList()
                                            .ForEach(p =>
                                            {
                                                if (!GerenciadorObjetos.EstaNuloOuZero(p.codi_combinacao_grade))
                                                {
                                                    var nomeCombinacao = this.Contexto.ralritor_combinacao_grade.First(q => q.codi_combinacao_grade == p.codi_combinacao_grade.Value).nome_combinacao_grade;
                                                    grades.Add(new ItemCaixaCombinacao
                                                    {
                                                        chaveNumerica = p.codi_combinacao_grade.Value,
                                                        texto = string.IsNullOrEmpty(nomeCombinacao) ? " " : nomeCombinacao
                                                    });
                                                }
                                            });
                SelecaoItemVendaPdv.CarregarGradesCombinacoes(grades, this.combinacaoGradeComboBox);
            }
        }

        private void QuantidadeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The check covers the event firing before the field is assigned.
            if (this.quantidadeTextBox == null) return;

            var qtde = 0m;
            // The same "." to "," parsing as calculaValorTotal_LostFocus, repeated on every
            // keystroke, so the total follows the typed quantity. For example, typing 3 at a unit
            // price of 4.50 gives 13.50.
            var valorQtde = this.quantidadeTextBox.Text.Replace(".", ",");

            decimal.TryParse(valorQtde, out qtde);

            this.ItemAtual.qtde_devolucao_produto = qtde;

            this.ItemAtual.valo_total = this.ItemAtual.qtde_devolucao_produto * this.ItemAtual.valo_unitario;
        }

        #endregion
        private void CombinacaoGradeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.combinacaoGradeComboBox != null && this.combinacaoGradeComboBox.SelectedValue != null)
            {
                // A new grade changes availability, so with a sale the panel is refreshed before
                // focus moves to the quantity.
                if (this.Venda != null)
                    this.VerificaQuantidadeDisponivel(this.ItemAtual.valo_unitario);
                this.quantidadeTextBox.Focus();
            }
        }
    }
}
