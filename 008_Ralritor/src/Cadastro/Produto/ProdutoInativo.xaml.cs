/*
 * Backs the detail panel for one inactive product: a WPF user control bound to the current
 * ralritor_produto_inativo of a shared collection view. The constructor binds the current row, and
 * Loaded then shows or hides panels from company parameters and ListaProdutoInativo flags, sets
 * the price-level labels and writes a summary of stock, last entry and last sale. After that, the
 * pricing handlers feed each other. A purchase-price change recomputes cost, then
 * atualizarPrecoButton_Click reruns all six percentage handlers, and each of those calls its
 * margin handler. Every handler rereads View.CurrentItem and shares the flags that Loaded sets, so
 * Loaded must run before they do.
 */
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.DepartamentoProduto;
using Ralritor.Cadastro.SecaoProduto;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
  /// <summary>
  /// Interação lógica para ProdutoInativo.xaml
  /// </summary>
  public partial class GridDetalheProdutoInativo : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Backing list for ErrosValidacao. The constructor sets it to a new empty list, and no
        /// method in this class adds to it.
        /// </summary>
        private List<string> errosValidacao;

        /// <summary>
        /// Taken from DetalheProdutoInativo.View in the constructor. All handlers call CurrentItem
        /// on this same view to find the row they act on.
        /// </summary>
        public BindingListCollectionView View;
        /// <summary>
        /// Entity context passed in by the caller. It is used for the last entry and sale lookups,
        /// the movement checks on initial stock, NCM and tax-combination lookups, and reactivation,
        /// and it is handed to the lookup popups.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Both flags are filled in Loaded from company parameters, and they stay false until then.
        /// VendeProdutoPorEmbalagem decides whether package price columns appear, in Loaded,
        /// PossuiUnidadeEmbalagemCheckBox_OnChecked and mostraPrecoAnterior.
        /// UtilizaControleDeEstoque gates the stock panels and the stock summary text.
        /// </summary>
        public bool VendeProdutoPorEmbalagem, UtilizaControleDeEstoque;
        /// <summary>
        /// Snapshot taken as the last step of Loaded: the initial stock quantity, and that quantity
        /// times prec_compra. For example, a quantity of 10 at a purchase price of 2.50 gives
        /// 25.00. No method in this class reads either value afterwards.
        /// </summary>
        public decimal QtdeEstoqueInicialAnterior, ValorEstoqueInicialAnterior;
        /// <summary>
        /// Static, so one value is shared by every instance of this control. categoriaProduto_Click
        /// sets it to true, and nothing in this class sets it back to false.
        /// </summary>
        public static bool EstaAlterandoCategoria = false;
        /// <summary>
        /// Permission key reported for this screen. CombTributariaButton_Click checks the same key
        /// with the Alterar level before it unlocks the tax combination.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ProdutoTL; }
        }
        public List<string> ErrosValidacao
        {
            get { return errosValidacao; }
            set { errosValidacao = value; }
        }

        /// <summary>
        /// Returns the same view object as the public View field.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        /// <summary>
        /// Exposes the camposGrid panel that holds the bound input controls.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Returns the barcode text box as the first input element.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return codigoBarrasTextBox; }
        }

        /// <summary>
        /// Binds the screen to the row current in DetalheProdutoInativo.View when built; every handler
        /// below rereads View.CurrentItem, so they all act on the row selected when the screen was
        /// built unless the view's current position moves.
        /// </summary>
        public GridDetalheProdutoInativo(RalritorEntidades contexto)
        {
            InitializeComponent();
            // DetalheProdutoInativo.View is read once here. If the list screen has not set it, the
            // next line throws, because CurrentItem is read on a null reference.
            View = DetalheProdutoInativo.View;
            Contexto = contexto;
            // The as-cast yields null when the current item is not a ralritor_produto_inativo. In
            // that case DataContext is null and every binding in the XAML shows empty.
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            DataContext = itemAtual;
            ErrosValidacao = new List<string>();
        }
        /// <summary>
        /// Runs once the control is loaded. The order matters: visibility is decided first, then
        /// the margin handlers run and read the state of custoUnitarioStackPanel, and the summary
        /// and snapshots read the current row last.
        /// </summary>
        private void ProdutoInativo_Loaded(object sender, RoutedEventArgs e)
        {
            // These switches come from static flags on ListaProdutoInativo, not from
            // GerenciadorParametros.
            if (!ListaProdutoInativo.UtilizaDescricaoProduto)
                descricaoAplicacaoStackPanel.Visibility = Visibility.Collapsed;

            if (!ListaProdutoInativo.UtilizaInfoAdicionais)
                informacoesAdicionaisStackPanel.Visibility = Visibility.Collapsed;

            #region App Gasolina

            // The fuel panel appears when either the fuel-station activity flag or the matching
            // parameter is "S". The NCM name box is narrowed to 425 so that both fit on the row.
            if (Login.AtividadePostoCombustivel || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CODIGO_ANP_NO_CADASTRO_DE_PRODUTOS_COMBUSTIVEIS_SN) == "S")
            {
                InformacoesCombustivelStackPanel.Visibility = Visibility.Visible;
                nomeNcmTextBox.Width = 425;
            }
            #endregion App Gasolina

            // When the parameter is off, the NFe unit panel and its checkbox panel are both
            // collapsed. When it is on, the unit panel is only Hidden, which keeps its space.
            // PossuiUnidadeNfeCheckBox_OnChecked later makes it Visible.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_UNIDADE_DE_MEDIDA_COMERCIAL_DIFERENTE_DA_TRIBUTADA_SN) != "S")
                unidadeMedidaNfeStackPanel.Visibility = possuiUnidadeNfeStackPanel.Visibility = Visibility.Collapsed;
            else
            {
                unidadeMedidaNfeStackPanel.Visibility = Visibility.Hidden;
            }

            // The grid panel and each of its four options (colour, size, lot, expiry) are
            // controlled by separate parameters. An option can therefore stay visible inside a
            // collapsed grid panel.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) != "S")
                painelGradeProduto.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN) != "S")
            {
                gradeCorLabel.Visibility = Visibility.Collapsed;
                gradeCorCheckBox.Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN) != "S")
            {
                gradeTamanhoLabel.Visibility = gradeTamanhoCheckBox.Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN) != "S")
            {
                gradeLoteLabel.Visibility = gradeLoteCheckBox.Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN) != "S")
            {
                gradeVencimentoLabel.Visibility = gradeVencimentoCheckBox.Visibility = Visibility.Collapsed;
            }

            // The scale panel is collapsed only when neither of the two scale-load parameters is
            // "S". One of them is enough to keep it visible.
            if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) != "S" &&
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) != "S")
                produtoBalancaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_FICHA_PARA_RETIRADA_DE_PRODUTO_VENDIDOS_SN) != "S")
                fichaRetiradaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_IMPRESSAO_DE_PRODUTO_EM_BEBIDA_BAR_SN) != "S")
                pedidoBebidaBarStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_IMPRESSAO_DE_PRODUTO_EM_COZINHA_SN) != "S")
                pedidoCozinhaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_FRACIONADO_SN) != "S")
                aceitaUnidadeFracionadaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AUTOMOTIVA_SN) !=
                "S")
                proximaTrocaOleoPecaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) !=
                "S")
                vendaPorMetroLinearStackPanel.Visibility = Visibility.Collapsed;

            // Cached in a field because the checkbox handler and mostraPrecoAnterior read it after
            // Loaded has finished.
            VendeProdutoPorEmbalagem =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";

            UtilizaControleDeEstoque =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";

            if (!UtilizaControleDeEstoque)
            {
                tipoControleEstoqueStackPanel.Margin = new Thickness(0);
                estoqueMinimoStackPanel.Visibility = Visibility.Collapsed;
            }

            // Initial stock needs both stock control and its own parameter. For products whose
            // tipo_produto is not "S", the else branch near the end decides whether the field can
            // be edited.
            if (!UtilizaControleDeEstoque ||
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_INFORMAR_ESTOQUE_INICIAL_NO_CADASTRO_DO_PRODUTO_SN) != "S")
                estoqueInicialStackPanel.Visibility = Visibility.Collapsed;

            // Always collapsed here. PossuiUnidadeEmbalagemCheckBox_OnChecked is the only shown
            // code that makes it visible again.
            informacaoEmbalagemStackPanel.Visibility = Visibility.Collapsed;

            // When the package parameter is off, the box is unchecked and the unchecked handler is
            // called directly. The direct call makes the panels collapse and clears
            // codi_unidade_medida_embalagem to null even if the box was already unchecked and no
            // Unchecked event fires.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_EMBALAGEM_PRODUTO_ENTRADA_SAIDA_SN) == "S")
            {
                possuiUnidadeEmbalagemStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                possuiUnidadeEmbalagemStackPanel.Visibility = Visibility.Collapsed;
                possuiUnidadeEmbalagemCheckBox.IsChecked = false;
                PossuiUnidadeEmbalagemCheckBox_OnUnchecked(null, null);
            }

            pesoUnidadeStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PESO_POR_UNIDADE_NO_CADASTRO_DE_PRODUTOS_SN) == "S"
                ? Visibility.Visible
                : Visibility.Collapsed;

            // This replaces whatever visibility the panel had before. Only the parameter on
            // product-in-display control decides it here.
            tipoControleEstoqueStackPanel.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CONTROLE_DE_PRODUTO_EM_EXPOSICAO_SN) != "S"
                    ? Visibility.Collapsed
                    : Visibility.Visible;

            atendimentoPetVetStackPanel.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Titanium.Parametros.E_UTILIZA_ATENDIMENTO_PETVET_SN) != "S"
                    ? Visibility.Collapsed
                    : Visibility.Visible;

            procedimentoMedicoStackPanel.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Titanium.Parametros.E_UTILIZA_PROCEDIMENTOS_MEDICOS_SN) != "S"
                    ? Visibility.Collapsed
                    : Visibility.Visible;

            precoMinimoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRECO_MINIMO_DE_VENDA_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;

            // The unit and package columns share the same three price-level captions from
            // ListaProdutoInativo.
            descricaoPrecoUn1Label.Content = ListaProdutoInativo.DescricaoPreco1;
            descricaoPrecoUn2Label.Content = ListaProdutoInativo.DescricaoPreco2;
            descricaoPrecoUn3Label.Content = ListaProdutoInativo.DescricaoPreco3;

            descricaoPrecoEmb1Label.Content = ListaProdutoInativo.DescricaoPreco1;
            descricaoPrecoEmb2Label.Content = ListaProdutoInativo.DescricaoPreco2;
            descricaoPrecoEmb3Label.Content = ListaProdutoInativo.DescricaoPreco3;

            // Without a third price level, every level-3 control is collapsed. With it, the
            // level-3 margins are recomputed by calling the SourceUpdated handlers with null
            // arguments, which those handlers allow because they only read the current row.
            if (!ListaProdutoInativo.Usa3precos)
            {
                descricaoPrecoUn3Label.Visibility = descricaoPrecoEmb3Label.Visibility
                    = percentualPrecoUnitario3TextBox.Visibility = percentualPrecoEmbalagem3TextBox.Visibility
                        = precoVendaUnitario3TextBox.Visibility = precoVendaEmbalagem3TextBox.Visibility =
                          precoUnitario3MCRLabel.Visibility = precoEmbalagem3MCRLabel.Visibility
                    = precoUnitario3MCPLabel.Visibility = precoEmbalagem3MCPLabel.Visibility = precoAnteriorUn3Label.Visibility
                    = precoAnteriorEmb3Label.Visibility
                    = Visibility.Collapsed;
            }
            else
            {
                precoUnitario3TextBox_SourceUpdated(null, null);
                precoVendaEmbalagem3TextBox_SourceUpdated(null, null);
            }

            // Level 2 is collapsed whenever Usa2precos is false, even if Usa3precos is true. Later
            // code shows some level-2 labels again when either flag is set.
            if (!ListaProdutoInativo.Usa2precos)
            {
                descricaoPrecoUn2Label.Visibility = descricaoPrecoEmb2Label.Visibility
                    = percentualPrecoUnitario2TextBox.Visibility = percentualPrecoEmbalagem2TextBox.Visibility
                            = precoVendaUnitario2TextBox.Visibility = precoVendaEmbalagem2TextBox.Visibility =
                              precoUnitario2MCRLabel.Visibility = precoEmbalagem2MCRLabel.Visibility
                        = precoUnitario2MCPLabel.Visibility = precoEmbalagem2MCPLabel.Visibility
                        = precoAnteriorUn2Label.Visibility = precoAnteriorEmb2Label.Visibility
                        = Visibility.Collapsed;

            }
            else
            {
                precoUnitario2TextBox_SourceUpdated(null, null);
                precoVendaEmbalagem2TextBox_SourceUpdated(null, null);
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CUBICAGEM_PRODUTO_SN) != "S")
                cubicagemStackPanel.Visibility = Visibility.Collapsed;

            painelFornecedor.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_POR_FORNECEDOR_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;

            qtdeUnidadeEmbalagemTextBox_SourceUpdated(null, null);
            precoUnitario1TextBox_SourceUpdated(null, null);
            precoVendaEmbalagem1TextBox_SourceUpdated(null, null);

            // From this point the margin handlers add federal tax, ICMS, ISSQN and commission
            // percentages to cost. A user without cost visibility loses the purchase and cost
            // controls, but this panel stays visible.
            custoUnitarioStackPanel.Visibility = Visibility.Visible;
            if (!ListaProdutoInativo.UsuarioVisualizaCusto)
            {
                precoCustoBorderTickness.Visibility = precoCompraButton.Visibility = compraECustoUnitarioStackPanel.Visibility =
                    custoEmbalagemStackPanel.Visibility = Visibility.Collapsed;
            }

            #region Mostraa o último movimento o produto
            // The movement summary and previous prices are filled only for an existing row. A row
            // being added gets neither.
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual != null && !View.IsAddingNew)
            {
                #region Preco anterior
                // Previous prices are shown for comparison while editing. The purchase price uses
                // 4 decimals and the sale prices use 2.
                precoCompraAntUnLabel.Content = string.Format("{0:n4}", itemAtual.prec_compra);
                precoAnteriorUn1Label.Content = string.Format("{0:n2}", itemAtual.prec_unitario1);
                precoAnteriorEmb1Label.Content = string.Format("{0:n2}", itemAtual.prec_embalagem1);

                // Without package sales, the previous package prices and package percentage boxes
                // of all three levels are hidden, whatever the price-level flags say.
                if (!VendeProdutoPorEmbalagem)
                {
                    precoAnteriorEmb1Label.Visibility = precoAnteriorEmb2Label.Visibility = precoAnteriorEmb3Label.Visibility
                              = percentualPrecoEmbalagem1TextBox.Visibility = percentualPrecoEmbalagem2TextBox.Visibility
                              = percentualPrecoEmbalagem3TextBox.Visibility
                        = Visibility.Collapsed;
                }

                // Level 2 is shown when either Usa2precos or Usa3precos is set, so a third level
                // always brings the second with it.
                if (ListaProdutoInativo.Usa2precos || ListaProdutoInativo.Usa3precos)
                {
                    precoAnteriorUn2Label.Visibility = Visibility.Visible;

                    precoAnteriorUn2Label.Content = string.Format("{0:n2}", itemAtual.prec_unitario2);
                    precoAnteriorEmb2Label.Content = string.Format("{0:n2}", itemAtual.prec_embalagem2);
                }

                if (ListaProdutoInativo.Usa3precos)
                {
                    precoAnteriorUn3Label.Visibility = Visibility.Visible;
                    precoAnteriorUn3Label.Content = string.Format("{0:n2}", itemAtual.prec_unitario3);
                    precoAnteriorEmb3Label.Content = string.Format("{0:n2}", itemAtual.prec_embalagem3);
                }
                #endregion Preco anterior


                // Stock quantities are shown only with stock control on and for products whose
                // tipo_produto is not "S". The text is DescricaoBalcao followed by the counter
                // quantity, plus deposit and total when deposit stock is in use.
                if (UtilizaControleDeEstoque &&
                    itemAtual.tipo_produto != "S")
                {
                    estoqueTotalUltimoMovimento.Text =
                    ListaProdutoInativo.DescricaoBalcao + " : " + TrataString.FormataDecimais(itemAtual.qtde_estoque_balcao, 9, 9);

                    if (ListaProdutoInativo.UtilizaEstoqueDeposito)
                    {
                        estoqueTotalUltimoMovimento.Text +=
                        " + Depósito: " + TrataString.FormataDecimais(itemAtual.qtde_estoque_deposito, 9, 9) +
                        " = TOTAL: " + TrataString.FormataDecimais(itemAtual.qtde_estoque_total, 9, 9);
                    }
                }

                // Finds the entry item with the highest codi_entrada_item for this product whose
                // parent entry has tipo_entrada "C". The is-var pattern binds the result and
                // null-checks it in one expression. The query goes to the database each time the
                // screen loads. The line reads data_entrada.Value, so it relies on that entry
                // having a date.
                if (Contexto.ralritor_entrada_produto_item.OrderByDescending(p => p.codi_entrada_item).FirstOrDefault(
                    p => p.codi_produto == itemAtual.codi_produto && p.ralritor_entrada_produto.tipo_entrada == "C")
                    is var ultimaEntrada && ultimaEntrada != null)
                {
                    // The supplier name is cut to 30 characters, and an entry without a linked
                    // relationship shows an empty name.
                    estoqueTotalUltimoMovimento.Text += "       Entrada: " +
                        ultimaEntrada.ralritor_entrada_produto.data_entrada.Value.ToShortDateString() +
                        "   " + (ultimaEntrada.ralritor_entrada_produto.geral_relacionamento == null
                                ? ""
                                : TrataString.Trunca(ultimaEntrada.ralritor_entrada_produto.geral_relacionamento.nome_razao_social, 30));
                    // The entry's unit price is appended only for users allowed to see cost.
                    if (ListaProdutoInativo.UsuarioVisualizaCusto)
                    {
                        estoqueTotalUltimoMovimento.Text +=
                        " - Preço Un: R$ " + TrataString.FormataDecimais(ultimaEntrada.valo_unitario, 2, 9);
                    }
                }

                // Finds the sale item with the highest codi_venda_item for this product, skipping
                // sales whose situ_venda is "C". A null valo_unitario is printed as 0.
                if (Contexto.ralritor_venda_item.OrderByDescending(p => p.codi_venda_item).FirstOrDefault(
                    p => p.codi_produto == itemAtual.codi_produto && p.ralritor_venda.situ_venda != "C") is var ultimaVenda && ultimaVenda != null)
                {
                    // The line break puts the sale on a second line under the stock and entry
                    // text.
                    estoqueTotalUltimoMovimento.Text += "\nVenda  : " +
                                                        ultimaVenda.ralritor_venda.data_venda.Value.ToShortDateString() +
                                                        "   " + TrataString.Trunca(ultimaVenda.ralritor_venda.nome_consumidor, 30);
                    estoqueTotalUltimoMovimento.Text +=
                        " - Preço Un: R$ " + TrataString.FormataDecimais(ultimaVenda.valo_unitario ?? 0, 2, 9);
                }
            }
            #endregion

            #region Cubicagem
            // A null stat_cubicagem, or no current row, leaves the box unchecked. The four
            // dimension boxes follow the check state. Setting IsChecked can also raise the
            // checkbox's Checked or Unchecked handlers, which toggle three of the boxes but not
            // totalMetroCubicoTextBox.
            aceitaCubicagemCheckBox.IsChecked = (itemAtual != null && itemAtual.stat_cubicagem.GetValueOrDefault());
            larguraTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            comprimentoTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            alturaTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            totalMetroCubicoTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            #endregion Cubicagem

            // Reloads the supplier list with the active relationships whose tipo_relacionamento
            // contains "F", plus a "Nenhum" entry, and then restores the previous selection. A
            // selection that does not parse as a short is restored as 0.
            if (fornecedorComboBox.Visibility == Visibility.Visible)
            {
                short codigoFornecedor = 0;
                if (fornecedorComboBox.SelectedValue != null)
                    short.TryParse(fornecedorComboBox.SelectedValue.ToString(), out codigoFornecedor);

                var listaItens = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") &&
                                                              p.stat_ativo, "Nenhum").ListaItens;

                fornecedorComboBox.ItemsSource = listaItens;

                fornecedorComboBox.SelectedValue = codigoFornecedor;
            }

            // itemAtual is dereferenced here without the null check used above, so this method
            // assumes the view always has a current ralritor_produto_inativo.
            if (itemAtual.tipo_produto == "S")
            {
                // For tipo_produto "S" the tax combination is locked and the fiscal, packaging and
                // stock panels are collapsed. The code label becomes "Código do Serviço", and the
                // department and section combos are widened to use the freed space.
                combinacaoTributariaComboBox.IsEnabled = combinacaoTributariaPesquisaButton.IsEnabled = false;
                estoqueInicialStackPanel.Visibility = referenciaFabricaStackPanel.Visibility = NcmStackPanel.Visibility
                    = combinacaoTributariaStackPanel.Visibility = informacaoEmbalagemStackPanel.Visibility =
                        unidadeMedidaNfeStackPanel.Visibility = estoqueMinimoStackPanel.Visibility = Visibility.Collapsed;
                codigoProdutoServicoLabel.Content = "Código do Serviço";
                departamentoProdutoComboBox.Width = 370;
                SecaoProdutoComboBox.Width = 365;
                precoCompraButton.Titulo = "Preço de Custo";
            }
            else
            {
                // For any other type, the reference, NCM and tax combination panels are shown
                // again, because an earlier row may have collapsed them.
                referenciaFabricaStackPanel.Visibility = produtoInativoStackPanel.Visibility =
                NcmStackPanel.Visibility = combinacaoTributariaStackPanel.Visibility = Visibility.Visible;

                //nao deixa alterar estoque inicial se ja foram realizadas alguma movimentacao
                if (estoqueInicialStackPanel.Visibility == Visibility.Visible && painelGradeProduto.Visibility != Visibility.Visible)
                {
                    // For a new row, IsAddingNew short-circuits and none of the four Any queries
                    // runs. For an existing row, the field can be edited only if the product has
                    // no entry, exit, sale or pre-sale items. estoqueInicialButton is disabled in
                    // both cases. When the grid panel is visible, this block is skipped entirely.
                    estoqueInicialButton.VisivelAoAlterar = qtdeEstoqueInicialTextBox.IsEnabled =
                       View.IsAddingNew || (!Contexto.ralritor_entrada_produto_item.Any(p => p.codi_produto == itemAtual.codi_produto)
                           && !Contexto.ralritor_saida_produto_item.Any(p => p.codi_produto == itemAtual.codi_produto)
                           && !Contexto.ralritor_venda_item.Any(p => p.codi_produto == itemAtual.codi_produto)
                               && !Contexto.ralritor_prevenda_item.Any(p => p.codi_produto == itemAtual.codi_produto));
                    estoqueInicialButton.IsEnabled = false;
                }
            }
            
            // Shows or hides the revenue-nature panel for the combination already on the row.
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
            // The snapshots are taken last, after every earlier step has read the row. For
            // example, prec_compra 3.00 and qtde_estoque_inicial 4 give 4 and 12.00.
            QtdeEstoqueInicialAnterior = itemAtual.qtde_estoque_inicial;
            ValorEstoqueInicialAnterior = itemAtual.prec_compra * itemAtual.qtde_estoque_inicial;            
        }

        /// <summary>
        /// IDetalheGrid hook with no work to do here.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {

        }

        /// <summary>
        /// The save and cancel hooks all return true, so this control never blocks saving,
        /// cancelling or entering edit mode.
        /// </summary>
        public bool AntesDeGravar()
        {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// IDetalheGrid hook for when an edit ends. It does nothing here.
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Lookup popup pattern, shared by the button handlers below. The list opens as a modal
        /// popup owned by the containing window, and the chosen row is written back into the named
        /// combo box as the given item type. ShowDialog blocks until the popup closes.
        /// </summary>
        private void SecaoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaSecaoProduto(Contexto);

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = SecaoProdutoComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(SecaoProdutoItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void departamentoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaDepartamentoProduto(Contexto);

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = departamentoProdutoComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(DepartamentoProdutoItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void UnidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            // The unit-of-measure list is built without the entity context, unlike the section and
            // department lists.
            var popup = new ListaUnidadeMedida();

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = UnidadeMedidaUnitariaComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(UnidadeMedidaItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void UnidadeMedidaEmbalagemButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaUnidadeMedida();

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = UnidadeMedidaEmbalagemComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(UnidadeMedidaItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void UnidadeMedidaNfeButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaUnidadeMedida();

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = UnidadeMedidaNfeComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(UnidadeMedidaItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same lookup pattern as above, for the brand/manufacturer combo.
        /// </summary>
        private void marcaFabricanteButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaMarcasFabricantes();

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = marcaFabricanteComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(MarcasFabricantesItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Recomputes cost when the purchase price changes. With the cost panel visible, the add-on
        /// percentages are applied to the purchase price and ICMS credit is subtracted. For
        /// example, a price of 10 with IPI 10, freight 5, ICMS credit 12 and the others 0 gives 10
        /// + 1 + 0.5 − 1.2 = 10.3000. With a package quantity of 6, the package cost label shows
        /// 61.80.
        /// </summary>
        private void precoCompraUnitarioTextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;

            short qtdeUnidadeEmbalagem = itemAtual.qtde_unidade_embalagem;
            decimal precoCompra = itemAtual.prec_compra;

            // When the cost panel is not visible, current cost is just the purchase price rounded
            // to 4 decimals.
            itemAtual.prec_custo_atual_unitario = Math.Round(precoCompra, 4);

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                itemAtual.prec_custo_atual_unitario = Math.Round(precoCompra
                                                                 + precoCompra * (itemAtual.perc_ipi / 100)
                                                                 + precoCompra * (itemAtual.perc_frete / 100)
                                                                 + precoCompra * (itemAtual.perc_seguros / 100)
                                                                 + precoCompra * (itemAtual.perc_outras / 100)
                                                                 + precoCompra * (itemAtual.perc_custo_fixo / 100)
                                                                 + precoCompra * (itemAtual.perc_icms_st / 100)
                                                                 - precoCompra * (itemAtual.perc_icms_credito / 100), 4);

            // Average cost is overwritten with the current cost, so both labels always show the
            // same figure after this handler runs.
            itemAtual.prec_custo_medio_unitario = itemAtual.prec_custo_atual_unitario;
            precoMedioUnitarioLabel.Content = string.Format("{0:n4}", itemAtual.prec_custo_medio_unitario);

            // These labels use n2 here, while qtdeUnidadeEmbalagemTextBox_SourceUpdated writes the
            // same labels in currency format.
            precoCompraEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * itemAtual.prec_compra);
            precoCustoAtualEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * itemAtual.prec_custo_atual_unitario);
            precoCustoMedioEmbalagemLabel.Content = string.Format("{0:n2}", qtdeUnidadeEmbalagem * itemAtual.prec_custo_medio_unitario);

            // Because this call passes null senders, each percentage handler takes its
            // programmatic path. The auto-update parameter then decides whether sale prices follow
            // the new cost or keep their value.
            atualizarPrecoButton_Click();
        }

        /// <summary>
        /// Runs on package quantity changes and directly from Loaded. It only warns; the value is
        /// kept, and the three package totals are rewritten as quantity times unit cost.
        /// </summary>
        private void qtdeUnidadeEmbalagemTextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            // The warning applies only when a package unit is set, it differs from the sale unit,
            // and the quantity is 1 or less. For example, a box unit with quantity 1 warns, while
            // the same unit as the sale unit does not.
            if ((itemAtual.codi_unidade_medida_embalagem != itemAtual.codi_unidade_medida_unitaria)
                && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_unidade_medida_embalagem) &&
                (itemAtual.qtde_unidade_embalagem <= 1))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade de unidades por embalagem DEVE SER MAIOR que 1.",
                    CorFundo.Vermelho);
            }

            precoCompraEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_compra);
            precoCustoAtualEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_custo_atual_unitario);
            precoCustoMedioEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_custo_medio_unitario);
        }

        /// <summary>
        /// Keeps price and percentage in step for sale level 1. When called from code (sender is
        /// not this box) and the auto-update parameter is not "S", the price is kept and the
        /// percentage is derived: price 15 on cost 10.30 gives about 45.63. Otherwise the
        /// percentage is kept and the price is derived: 40 on cost 10.30 gives 14.42. A zero cost
        /// returns early, before any division.
        /// </summary>
        private void percentualPrecoUnitario1TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0)
                return;

            // The `> 0` test sends a negative cost to the else branch, which always recomputes the
            // price instead of dividing by it.
            if (sender != percentualPrecoUnitario1TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario1 = ((itemAtual.prec_unitario1 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                var percAumentoReal = (itemAtual.perc_preco_unitario1 / 100) + 1;
                itemAtual.prec_unitario1 = Math.Round(itemAtual.prec_custo_atual_unitario * percAumentoReal, 2);
            }
            // Refreshes the level-1 margin labels, which also recompute perc_preco_unitario1 from
            // the final price.
            precoUnitario1TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Same two-way rule as level 1, applied to prec_unitario2 and perc_preco_unitario2.
        /// </summary>
        private void percentualPrecoUnitario2TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0)
                return;

            if (sender != percentualPrecoUnitario2TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario2 =
                    ((itemAtual.prec_unitario2 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                var percAumentoReal = (itemAtual.perc_preco_unitario2 / 100) + 1;
                itemAtual.prec_unitario2 = Math.Round(itemAtual.prec_custo_atual_unitario * percAumentoReal, 2);
            }
            precoUnitario2TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Same two-way rule as level 1, applied to prec_unitario3 and perc_preco_unitario3.
        /// </summary>
        private void percentualPrecoUnitario3TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0)
                return;

            if (sender != percentualPrecoUnitario3TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario3 =
                    ((itemAtual.prec_unitario3 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                var percAumentoReal = (itemAtual.perc_preco_unitario3 / 100) + 1;
                itemAtual.prec_unitario3 = Math.Round(itemAtual.prec_custo_atual_unitario * percAumentoReal, 2);
            }
            precoUnitario3TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Package variant for level 1. The price is unit cost times package quantity times (1 +
        /// percentage/100): cost 10.30, quantity 6 and 40 percent give 86.52. A zero quantity
        /// returns early along with a zero cost.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0)
                return;

            // This branch compares the package price with unit cost.
            // precoVendaEmbalagem1TextBox_SourceUpdated, called right after, then replaces
            // perc_preco_embalagem1 with a value based on cost times quantity whenever that
            // product is positive.
            if (sender != percentualPrecoEmbalagem1TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_embalagem1 =
                    ((itemAtual.prec_embalagem1 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                var percAumentoReal = (itemAtual.perc_preco_embalagem1 / 100) + 1;
                itemAtual.prec_embalagem1 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * percAumentoReal, 2);
            }

            precoVendaEmbalagem1TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Same rule as the level-1 package, applied to prec_embalagem2 and perc_preco_embalagem2.
        /// </summary>
        private void percentualPrecoEmbalagem2TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0)
                return;

            if (sender != percentualPrecoEmbalagem2TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_embalagem2 =
                    ((itemAtual.prec_embalagem2 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                var percAumentoReal = (itemAtual.perc_preco_embalagem2 / 100) + 1;
                itemAtual.prec_embalagem2 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * percAumentoReal, 2);
            }
            precoVendaEmbalagem2TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Same rule as the level-1 package, applied to prec_embalagem3 and perc_preco_embalagem3.
        /// </summary>
        private void percentualPrecoEmbalagem3TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0)
                return;

            if (sender != percentualPrecoEmbalagem3TextBox && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_embalagem3 =
                    ((itemAtual.prec_embalagem3 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
            else
            {
                // Only this level treats a null percentage as 0, so a new row with no level-3
                // package percentage gets a price equal to cost times quantity.
                var percAumentoReal = ((itemAtual.perc_preco_embalagem3 ?? 0) / 100) + 1;
                itemAtual.prec_embalagem3 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * percAumentoReal, 2);
            }

            precoVendaEmbalagem3TextBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Writes the level-1 contribution margin. With the cost panel visible, the sale-side
        /// percentages are applied to the price and added to cost. For example, price 14.42 and
        /// cost 10.30 with federal 4, ICMS 18 and commission 3 give cost 13.905, a margin of 0.52
        /// and 3.57%. A price of 0 or less leaves both labels as they were.
        /// </summary>
        private void precoUnitario1TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            decimal precoUnitario = itemAtual.prec_unitario1;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoUnitario1MCRLabel.Content = string.Format("{0:n2}", (precoUnitario - custoUnitario));
                precoUnitario1MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            // The zero-margin price applies the same percentages to cost rather than to price,
            // whatever the panel's visibility. Cost 10.30 with 25 percent in total gives 12.88.
            // Only level 1 shows this figure.
            var precoUnitarioMargemZero = itemAtual.prec_custo_atual_unitario +
                                          ((itemAtual.prec_custo_atual_unitario * (itemAtual.perc_imposto_federal / 100)) +
                                           (itemAtual.prec_custo_atual_unitario * (itemAtual.perc_icms_venda / 100)) +
                                           (itemAtual.prec_custo_atual_unitario * (itemAtual.perc_issqn / 100)) +
                                           (itemAtual.prec_custo_atual_unitario * (itemAtual.perc_comissao_venda / 100)));

            precoUnitarioMargemZeroLabel.Content = string.Format("{0:n2}", precoUnitarioMargemZero);

            // Recomputes the markup over plain cost, without taxes: 14.42 on 10.30 gives 40. This
            // overwrites any percentage set by the percentage handler that called it.
            if (itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario1 = ((precoUnitario - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
        }

        /// <summary>
        /// Same margin and markup computation as level 1, for prec_unitario2, without a zero-margin
        /// label.
        /// </summary>
        private void precoUnitario2TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            var precoUnitario = itemAtual.prec_unitario2;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoUnitario2MCRLabel.Content = string.Format("{0:n2}", (precoUnitario - custoUnitario));
                precoUnitario2MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            if (itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario2 =
                    ((precoUnitario - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
        }

        /// <summary>
        /// Same margin and markup computation as level 1, for prec_unitario3, without a zero-margin
        /// label.
        /// </summary>
        private void precoUnitario3TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            var precoUnitario = itemAtual.prec_unitario3;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoUnitario3MCRLabel.Content = string.Format("{0:n2}", (precoUnitario - custoUnitario));
                precoUnitario3MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            if (itemAtual.prec_custo_atual_unitario > 0)
                itemAtual.perc_preco_unitario3 = ((precoUnitario - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario) * 100;
        }

        /// <summary>
        /// Package margin for level 1. The base cost is unit cost times package quantity, and taxes
        /// are applied to the package price. The margin amount is shown as currency, unlike the n2
        /// used for unit prices.
        /// </summary>
        private void precoVendaEmbalagem1TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            var precoUnitario = itemAtual.prec_embalagem1;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoEmbalagem1MCRLabel.Content = string.Format("{0:c2}", (precoUnitario - custoUnitario));
                precoEmbalagem1MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            // Markup over package cost. For example, a package price of 86.52 on 10.30 × 6 = 61.80
            // gives 40. The test skips the division when the package cost is 0.
            if (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem > 0)
                itemAtual.perc_preco_embalagem1 = (((precoUnitario) - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) / (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) * 100;
        }

        /// <summary>
        /// Same package margin and markup computation as level 1, for prec_embalagem2.
        /// </summary>
        private void precoVendaEmbalagem2TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            var precoUnitario = itemAtual.prec_embalagem2;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoEmbalagem2MCRLabel.Content = string.Format("{0:c2}", (precoUnitario - custoUnitario));
                precoEmbalagem2MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            if (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem > 0)
                itemAtual.perc_preco_embalagem2 = (((precoUnitario) - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) / (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) * 100;
        }

        /// <summary>
        /// Same package margin and markup computation as level 1, for prec_embalagem3.
        /// </summary>
        private void precoVendaEmbalagem3TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null)
                return;

            var precoUnitario = itemAtual.prec_embalagem3;
            decimal custoUnitario = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;

            if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
                custoUnitario += ((precoUnitario * (itemAtual.perc_imposto_federal / 100)) +
                                            (precoUnitario * (itemAtual.perc_icms_venda / 100)) +
                                            (precoUnitario * (itemAtual.perc_issqn / 100)) +
                                            (precoUnitario * (itemAtual.perc_comissao_venda / 100)));

            if (precoUnitario > 0)
            {
                precoEmbalagem3MCRLabel.Content = string.Format("{0:c2}", (precoUnitario - custoUnitario));
                precoEmbalagem3MCPLabel.Content = string.Format("{0:p}", (precoUnitario - custoUnitario) / precoUnitario);
            }

            if (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem > 0)
                itemAtual.perc_preco_embalagem3 = (((precoUnitario) - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) / (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem)) * 100;

        }

        /// <summary>
        /// Applies the department defaults as soon as the binding writes the new department to the
        /// row.
        /// </summary>
        private void departamentoProdutoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            departamentoProdutoComboBox_LostKeyboardFocus(null, null);
        }

        /// <summary>
        /// NCM search returns the chosen nume_codigo_ncm into the NCM text box instead of into a
        /// combo box.
        /// </summary>
        private void ncmPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaNcm(Contexto);

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.TextBoxRetornoPesquisa = numeroNcmTextBox;
            popup.ListaBaseTela.NomeCampoRetornoPesquisa = "nume_codigo_ncm";

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Showing package data brings back the package info and package cost labels and unlocks
        /// the package unit. The package price columns reappear only with package sales, following
        /// the same level rules as Loaded. The unit combo gets focus only on a new row.
        /// </summary>
        private void PossuiUnidadeEmbalagemCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            informacaoEmbalagemStackPanel.Visibility = precoEmbalagemLabel.Visibility = precoCompraEmbalagemLabel.Visibility =
                precoCustoMedioEmbalagemLabel.Visibility = precoCustoAtualEmbalagemLabel.Visibility = Visibility.Visible;

            UnidadeMedidaEmbalagemComboBox.defineEditavel(true);
            UnidadeMedidaEmbalagemPesquisaButton.defineEditavel(true);

            if (VendeProdutoPorEmbalagem)
            {
                descricaoPrecoEmb1Label.Visibility = precoAnteriorEmb1Label.Visibility = percentualPrecoEmbalagem1TextBox.Visibility =
                    precoVendaEmbalagem1TextBox.Visibility = precoEmbalagem1MCRLabel.Visibility = precoEmbalagem1MCPLabel.Visibility =
                        Visibility.Visible;

                if (ListaProdutoInativo.Usa3precos)
                {
                    descricaoPrecoEmb3Label.Visibility = precoAnteriorEmb3Label.Visibility =
                        precoEmbalagem3MCRLabel.Visibility = precoEmbalagem3MCPLabel.Visibility =
                            percentualPrecoEmbalagem3TextBox.Visibility = precoVendaEmbalagem3TextBox.Visibility = Visibility.Visible;
                }

                if (ListaProdutoInativo.Usa2precos || ListaProdutoInativo.Usa3precos)
                {
                    descricaoPrecoEmb2Label.Visibility = precoAnteriorEmb2Label.Visibility =
                        precoEmbalagem2MCRLabel.Visibility = precoEmbalagem2MCPLabel.Visibility =
                            percentualPrecoEmbalagem2TextBox.Visibility = precoVendaEmbalagem2TextBox.Visibility = Visibility.Visible;
                }

                if (View.IsAddingNew)
                    UnidadeMedidaEmbalagemComboBox.Focus();
            }
            else
            {
                // Without package sales, the sale-price border is set to width 410 and every
                // package price control is collapsed, even though the package unit stays editable.
                bordaPrecoVenda.Width = 410;

                descricaoPrecoEmb1Label.Visibility = descricaoPrecoEmb2Label.Visibility = descricaoPrecoEmb3Label.Visibility
                    = precoAnteriorEmb1Label.Visibility = precoAnteriorEmb2Label.Visibility = precoAnteriorEmb3Label.Visibility
                        = percentualPrecoEmbalagem1TextBox.Visibility
                            = precoVendaEmbalagem1TextBox.Visibility
                                = precoEmbalagem1MCRLabel.Visibility
                                    = precoEmbalagem1MCPLabel.Visibility
                                        = percentualPrecoEmbalagem2TextBox.Visibility
                                            = precoVendaEmbalagem2TextBox.Visibility
                                                = precoEmbalagem2MCRLabel.Visibility
                                                    = precoEmbalagem2MCPLabel.Visibility
                                                        = percentualPrecoEmbalagem3TextBox.Visibility
                                                            = precoVendaEmbalagem3TextBox.Visibility
                                                                = precoEmbalagem3MCRLabel.Visibility
                                                                    = precoEmbalagem3MCPLabel.Visibility
                            = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Collapses every package control and clears codi_unidade_medida_embalagem. Loaded also
        /// calls it with null arguments, which is why it never reads sender or e.
        /// </summary>
        private void PossuiUnidadeEmbalagemCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            bordaPrecoVenda.Width = 410;

            informacaoEmbalagemStackPanel.Visibility = precoEmbalagemLabel.Visibility = precoCompraEmbalagemLabel.Visibility =
                precoCustoMedioEmbalagemLabel.Visibility = precoCustoAtualEmbalagemLabel.Visibility =
                    descricaoPrecoEmb1Label.Visibility = descricaoPrecoEmb2Label.Visibility = descricaoPrecoEmb3Label.Visibility
                        = precoAnteriorEmb1Label.Visibility = precoAnteriorEmb2Label.Visibility = precoAnteriorEmb3Label.Visibility
                            = percentualPrecoEmbalagem1TextBox.Visibility
                                = precoVendaEmbalagem1TextBox.Visibility
                                    = precoEmbalagem1MCRLabel.Visibility
                                        = precoEmbalagem1MCPLabel.Visibility
                                            = percentualPrecoEmbalagem2TextBox.Visibility
                                                = precoVendaEmbalagem2TextBox.Visibility
                                                    = precoEmbalagem2MCRLabel.Visibility
                                                        = precoEmbalagem2MCPLabel.Visibility
                                                            = percentualPrecoEmbalagem3TextBox.Visibility
                                                                = precoVendaEmbalagem3TextBox.Visibility
                                                                    = precoEmbalagem3MCRLabel.Visibility
                                                                        = precoEmbalagem3MCPLabel.Visibility
                = Visibility.Collapsed;

            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual != null)
                itemAtual.codi_unidade_medida_embalagem = null;
        }

        /// <summary>
        /// The null checks let this run even when the dimension fields are not yet assigned. Unlike
        /// Loaded, it does not enable totalMetroCubicoTextBox.
        /// </summary>
        private void aceitaCubicagemCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;

            if (larguraTextBox != null)
                larguraTextBox.IsEnabled = true;

            if (comprimentoTextBox != null)
                comprimentoTextBox.IsEnabled = true;

            if (alturaTextBox != null)
                alturaTextBox.IsEnabled = true;
        }

        /// <summary>
        /// Disables only the three dimension boxes. The total box keeps whatever state Loaded gave
        /// it.
        /// </summary>
        private void aceitaCubicagemCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            larguraTextBox.IsEnabled = false;
            comprimentoTextBox.IsEnabled = false;
            alturaTextBox.IsEnabled = false;
        }

        /// <summary>
        /// Shows the NFe unit selector once the product is marked as having its own NFe unit.
        /// </summary>
        private void PossuiUnidadeNfeCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            unidadeMedidaNfeStackPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the selector only if it is Visible, so a Collapsed panel (parameter off) stays
        /// collapsed. The row then goes back to no NFe unit and a conversion factor of 1.
        /// </summary>
        private void PossuiUnidadeNfeCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible)
                unidadeMedidaNfeStackPanel.Visibility = Visibility.Hidden;

            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual == null) return;

            itemAtual.codi_unidade_medida_nfe = null;
            itemAtual.qtde_unidade_nfe = 1;
        }

        /// <summary>
        /// Each dimension is read with '.' replaced by ',' and '-' replaced by a space, then parsed
        /// in the current culture. "-2" parses as 2, and unparsable text becomes 0. The product of
        /// the three is shown with 4 decimals: 0.5, 2 and 1.5 give 1.5000.
        /// </summary>
        private void cubicagemProduto_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal.TryParse(alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);

            decimal totalMetroCubico = (largura * altura * comprimento);

            alturaTextBox.Text = string.Format("{0:n2}", altura);
            larguraTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);

            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", totalMetroCubico);
        }

        /// <summary>
        /// Same computation as cubicagemProduto_LostFocus, with every dimension rewritten to 2
        /// decimals.
        /// </summary>
        private void cubicagemLarguraProduto_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal.TryParse(alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);

            decimal totalMetroCubico = (largura * altura * comprimento);

            alturaTextBox.Text = string.Format("{0:n2}", altura);
            larguraTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);

            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", totalMetroCubico);
        }

        /// <summary>
        /// This variant rewrites height and width with 3 decimals and length with 2. The total
        /// still uses 4.
        /// </summary>
        private void cubicagemAlturaProduto_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal.TryParse(alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);

            decimal totalMetroCubico = (largura * altura * comprimento);

            alturaTextBox.Text = string.Format("{0:n3}", altura);
            larguraTextBox.Text = string.Format("{0:n3}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);

            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", totalMetroCubico);
        }

        /// <summary>
        /// Same lookup pattern, writing the chosen tax combination back into its combo box.
        /// </summary>
        private void combinacaoTributariaButton_Click(object sender, RoutedEventArgs e)
        {
            var popup = new ListaCombinacaoTributaria(Contexto);

            popup.ListaBaseTela.AbertaComoPopup = true;
            popup.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoTributariaComboBox;
            popup.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoTributariaItem);

            new Popup(popup, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// WPF reports F10 as Key.System with SystemKey F10. It is marked handled so the window
        /// menu does not take it, and the NCM search opens instead.
        /// </summary>
        private void numeroNcmTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                ncmPesquisaButton_Click(null, null);
            }
        }

        /// <summary>
        /// A factor of 0 or less raises a warning but is still stored. Text that does not parse is
        /// stored as 0.
        /// </summary>
        private void qtdeUnidadeNfeTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal.TryParse(qtdeUnidadeNfeTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal qtdeNfe);

            if (qtdeNfe <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O fator de conversão para Unidade de Medida da NFe deve ser Maior que 0.",
                    CorFundo.Amarelo);
            }

            var itemAtual = View.CurrentItem as ralritor_produto_inativo;

            if (itemAtual != null)
                itemAtual.qtde_unidade_nfe = qtdeNfe;
        }

        /// <summary>
        /// 1 to 7 characters only warn that the NCM is incomplete. The database check runs only
        /// when the text is not in that range, is not empty, and focus is moving to another
        /// TextBox. Focus leaving for a button or combo skips the check.
        /// </summary>
        private void numeroNcmTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (numeroNcmTextBox.Text.Length > 0 && numeroNcmTextBox.Text.Length < 8)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você informou apenas o Capítulo/Posição do NCM." +
                                                                            "\nÉ necessário informar o NCM completo com 8 Dígitos.", CorFundo.Vermelho);
            }
            else if (e.NewFocus is System.Windows.Controls.TextBox && !string.IsNullOrEmpty(numeroNcmTextBox.Text))
            {
                // A code not found in fiscal_ncm triggers the alert and pulls focus back, so the
                // user cannot tab on to another text box with it.
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == numeroNcmTextBox.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NCM não localizado na base de dados."
                        , CorFundo.Vermelho);
                    numeroNcmTextBox.Focus();
                }
            }
        }
        /// <summary>
        /// Rebinds the initial stock quantity with 3 decimals for fractional products. The
        /// unchecked handler restores 0 decimals. Both bindings set NotifyOnSourceUpdated so
        /// SourceUpdated events still fire.
        /// </summary>
        private void AceitaUnidadeFracionadaCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            if (qtdeEstoqueInicialTextBox != null)
            {
                var binding = new Binding("qtde_estoque_inicial")
                {
                    NotifyOnSourceUpdated = true,
                    StringFormat = "{0:n3}"
                };
                qtdeEstoqueInicialTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
            }
        }

        private void AceitaUnidadeFracionadaCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            var binding = new Binding("qtde_estoque_inicial")
            {
                NotifyOnSourceUpdated = true,
                StringFormat = "{0:n0}"
            };
            qtdeEstoqueInicialTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
        }

        /// <summary>
        /// The barcode is normalised through a long: "000789" becomes "789", and text that is not a
        /// number becomes "0". Empty text is left alone.
        /// </summary>
        private void codigoBarrasTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(codigoBarrasTextBox.Text))
            {
                long.TryParse(codigoBarrasTextBox.Text, out long codigoBarras);
                codigoBarrasTextBox.Text = codigoBarras.ToString();
            }
        }

        /// <summary>
        /// Puts the parent DetalheBase into edit mode by hand, swapping the alter button for save,
        /// then unlocks the product type combo and sets the static EstaAlterandoCategoria flag.
        /// </summary>
        private void categoriaProduto_Click(object sender, RoutedEventArgs e)
        {
            var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            detalheBase.gravarButton.Visibility = Visibility.Visible;
            detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            detalheBase.EstaEditando = true;

            tipoProdutoComboBox.IsEnabled = true;
            tipoProdutoComboBox.defineEditavel(true);
            EstaAlterandoCategoria = true;
            tipoProdutoComboBox.Focus();
        }

        /// <summary>
        /// When the level-1 package price is still 0, its percentage starts from the unit
        /// percentage, so a blank package price follows the unit markup.
        /// </summary>
        private void percentualPrecoEmbalagem1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual.prec_embalagem1 == 0)
            {
                itemAtual.perc_preco_embalagem1 = itemAtual.perc_preco_unitario1;
            }
        }

        /// <summary>
        /// Same prefill for level 2.
        /// </summary>
        private void percentualPrecoEmbalagem2TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual.prec_embalagem2 == 0)
            {
                itemAtual.perc_preco_embalagem2 = itemAtual.perc_preco_unitario2;
            }
        }

        /// <summary>
        /// Same prefill for level 3.
        /// </summary>
        private void percentualPrecoEmbalagem3TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (itemAtual.prec_embalagem3 == 0)
            {
                itemAtual.perc_preco_embalagem3 = itemAtual.perc_preco_unitario3;
            }
        }

        /// <summary>
        /// Runs all six percentage handlers in order, with a null sender so each takes its
        /// programmatic path, and then shows the previous-price panels. Only
        /// precoCompraUnitarioTextBox_SourceUpdated calls it here.
        /// </summary>
        private void atualizarPrecoButton_Click()
        {
            percentualPrecoUnitario1TextBox_OnSourceUpdated(null, null);
            percentualPrecoUnitario2TextBox_OnSourceUpdated(null, null);
            percentualPrecoUnitario3TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem1TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem2TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem3TextBox_OnSourceUpdated(null, null);

            painelPrecoAntCompra.Visibility = painelPrecoAntVenda.Visibility = precoAnteriorUn1Label.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// After the supplier popup closes, the list is rebuilt from active relationships
        /// containing "F" and the value chosen in the popup is put back. This lets a supplier
        /// created in the popup appear.
        /// </summary>
        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('F');

            listaRelacionamentos.ListaBaseTela.AbertaComoPopup = true;
            listaRelacionamentos.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            listaRelacionamentos.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            new Popup(listaRelacionamentos, System.Windows.Window.GetWindow(this)).ShowDialog();

            var codModeloVenda = fornecedorComboBox.SelectedValue;

            var listaItens = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") &&
                                                          p.stat_ativo, "Nenhum").ListaItens;

            fornecedorComboBox.ItemsSource = listaItens;

            fornecedorComboBox.SelectedValue = codModeloVenda;
        }

        /// <summary>
        /// The revenue-nature panel is hidden first and stays hidden unless SPED contribuições is
        /// used and a combination is selected and found. The PIS output situation code must also
        /// parse to a number between 4 and 9: "06" shows it, while "01" or non-numeric text hides
        /// it.
        /// </summary>
        private void combinacaoTributariaComboBox_LosKeyBoardFocus(object sender,
            System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;
            if (!ListaProdutoInativo.UtilizaSpedContribuicoes || combinacaoTributariaComboBox == null ||
                combinacaoTributariaComboBox.SelectedValue == null)
                return;

            short codigoCombinacao;
            short.TryParse(combinacaoTributariaComboBox.SelectedValue.ToString(), out codigoCombinacao);

            fiscal_st_combinacao combinacao =
                Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacao);

            if (combinacao == null)
                return;

            short codigoSituacaoTributaria;
            short.TryParse(combinacao.fiscal_st_pis_saida.codi_situacao_tributaria,
                out codigoSituacaoTributaria);

            if (codigoSituacaoTributaria < 4 || codigoSituacaoTributaria > 9)
                return;

            NaturezaReceitaStackPanel.Visibility = Visibility.Visible;

            short codigoNatureza = 0;
            if (naturezaReceitaComboBox.SelectedValue != null)
                short.TryParse(naturezaReceitaComboBox.SelectedValue.ToString(),
                    out codigoNatureza);

            // Lists only the natures whose PIS/COFINS situation matches the combination, then
            // restores the previous selection, or 0 when there was none.
            var listaItens = new Ralritor.Utilitarios.NaturezaReceitaPisCofinsItem(p =>
                            p.fiscal_st_pis_cofins.codi_situacao_tributaria ==
                            combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, "").ListaItens;
            naturezaReceitaComboBox.ItemsSource = listaItens;
            naturezaReceitaComboBox.SelectedValue = codigoNatureza;

            // The nature combo is unlocked only when the combination combo itself is not
            // read-only.
            if (!combinacaoTributariaComboBox.IsReadOnly)
            {
                naturezaReceitaComboBox.defineEditavel(true);
            }
        }

        /// <summary>
        /// Re-evaluates the revenue-nature panel when the selected combination is written to the
        /// row.
        /// </summary>
        private void combinacaoTributariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
        }

        /// <summary>
        /// Fills empty fiscal fields from the department. The row's department is used first, and
        /// the combo's selection only when the row has none.
        /// </summary>
        private void departamentoProdutoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null)
                return;

            var itemAtual = View.CurrentItem as ralritor_produto_inativo;

            #region Reseta código ncm para Departamento

            short? codigoDepartamentoProduto = itemAtual.codi_departamento_produto;
            if (codigoDepartamentoProduto == null)
            {
                if (departamentoProdutoComboBox.SelectedValue == null)
                    return;

                int.TryParse(departamentoProdutoComboBox.SelectedValue.ToString(),
                    out var codigoDepartamentoSelecionado);
                codigoDepartamentoProduto = (short)codigoDepartamentoSelecionado;
            }
            ralritor_departamento_produto departamentoProduto =
                Contexto.ralritor_departamento_produto.FirstOrDefault(p => p.codi_departamento_produto == codigoDepartamentoProduto);

            if (departamentoProduto == null)
                return;

            // Each default is copied only into a field that is null or zero. A user-entered NCM,
            // combination or revenue nature is never replaced when the department changes.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ncm) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_ncm_padrao))
                itemAtual.codi_ncm = departamentoProduto.codi_ncm_padrao;

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_combinacao_tributaria) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_combinacao_tributaria))
                itemAtual.codi_combinacao_tributaria = departamentoProduto.codi_combinacao_tributaria;

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_natureza_receita_pis_cofins) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_natureza_receita_pis_cofins))
                itemAtual.codi_natureza_receita_pis_cofins = departamentoProduto.codi_natureza_receita_pis_cofins;

            #endregion Reseta código ncm para Departamento
        }

        /// <summary>
        /// Makes the five pet service boxes mutually exclusive: checking one clears the other four.
        /// The null guard covers the time before all five fields are assigned.
        /// </summary>
        private void statAtendPetCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (statBanhoPetCheckBox == null || statTosaPetCheckBox == null || statClinicoPetCheckBox == null ||
                statVacinaPetCheckBox == null || statVermifugoPetCheckBox == null)
                return;

            if (sender == statBanhoPetCheckBox)
            {
                statTosaPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked =
                    statVacinaPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = false;
            }
            else if (sender == statTosaPetCheckBox)
            {
                statBanhoPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked =
                    statVacinaPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = false;
            }
            else if (sender == statClinicoPetCheckBox)
            {
                statBanhoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked =
                    statVacinaPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = false;
            }
            else if (sender == statVacinaPetCheckBox)
            {
                statBanhoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked =
                    statClinicoPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = false;
            }
            else if (sender == statVermifugoPetCheckBox)
            {
                statBanhoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked =
                    statClinicoPetCheckBox.IsChecked = statVacinaPetCheckBox.IsChecked = false;
            }
        }

        private void precoCompraTextFocus_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }

        /// <summary>
        /// Previous purchase and sale prices appear on focus. The previous package purchase price
        /// appears only with package sales.
        /// </summary>
        private void mostraPrecoAnterior()
        {
            painelPrecoAntCompra.Visibility = painelPrecoAntVenda.Visibility = Visibility.Visible;
            if (VendeProdutoPorEmbalagem)
                precoCompraAntEmbLabel.Visibility = Visibility.Visible;
        }

        private void percentualPrecoUnitario1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }

        private void precoUnitario1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }

        /// <summary>
        /// With no purchase price, the cost percentages have nothing to apply to. Level-1 markup is
        /// zeroed and focus jumps straight to it.
        /// </summary>
        private void percFreteTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((View.CurrentItem as ralritor_produto_inativo).prec_compra == 0)
            {
                (View.CurrentItem as ralritor_produto_inativo).perc_preco_unitario1 = 0;
                percentualPrecoUnitario1TextBox.Focus();
            }
        }

        /// <summary>
        /// Opens the price fields for editing if allowed, then starts at the purchase price.
        /// </summary>
        private void precoCompraButton_Click(object sender, RoutedEventArgs e)
        {
            if (AtivarPrecoCompraEVenda())
                precoCompraUnitarioTextBox.Focus();
        }

        /// <summary>
        /// Opens the price fields for editing if allowed, then starts at the level-1 markup.
        /// </summary>
        private void precoVendaButton_Click(object sender, RoutedEventArgs e)
        {
            if (AtivarPrecoCompraEVenda())
                percentualPrecoUnitario1TextBox.Focus();
        }

        /// <summary>
        /// Needs the cost-and-sale price permission at level Sim. Without it, nothing changes and
        /// false is returned. With it, the parent DetalheBase enters edit mode and every cost, tax
        /// and unit price field becomes editable. The package fields are unlocked only when the
        /// level-1 package price box is visible.
        /// </summary>
        private bool AtivarPrecoCompraEVenda()
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN,
                TipoPermissao.Sim))
                return false;

            var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            detalheBase.EstaEditando = true;
            if (detalheBase.gravarButton.Visibility != Visibility.Visible)
                detalheBase.gravarButton.Visibility = Visibility.Visible;
            if (detalheBase.alterarButton.Visibility == Visibility.Visible)
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;

            precoCompraUnitarioTextBox.defineEditavel(true);
            percFreteTextBox.defineEditavel(true);
            percSegurosTextBox.defineEditavel(true);
            percOutrasTextBox.defineEditavel(true);
            percIpiTextBox.defineEditavel(true);
            percIcmsStTextBox.defineEditavel(true);
            percCustoFixoTextBox.defineEditavel(true);
            percIcmsCreditoTextBox.defineEditavel(true);

            percentualPrecoUnitario1TextBox.defineEditavel(true);
            percentualPrecoUnitario2TextBox.defineEditavel(true);
            percentualPrecoUnitario3TextBox.defineEditavel(true);

            precoVendaUnitario1TextBox.defineEditavel(true);
            precoVendaUnitario2TextBox.defineEditavel(true);
            precoVendaUnitario3TextBox.defineEditavel(true);

            if (precoVendaEmbalagem1TextBox.Visibility == Visibility.Visible)
            {
                percentualPrecoEmbalagem1TextBox.defineEditavel(true);
                percentualPrecoEmbalagem2TextBox.defineEditavel(true);
                percentualPrecoEmbalagem3TextBox.defineEditavel(true);

                precoVendaEmbalagem1TextBox.defineEditavel(true);
                precoVendaEmbalagem2TextBox.defineEditavel(true);
                precoVendaEmbalagem3TextBox.defineEditavel(true);
            }

            percImpostoFederalTextBox.defineEditavel(true);
            percComissaoTextBox.defineEditavel(true);
            percIcmsVendaTextBox.defineEditavel(true);
            percIssqnTextBox.defineEditavel(true);

            return true;
        }

        /// <summary>
        /// Takes the unit's first two characters, left-padded with '?': "KG" stays "KG", "L"
        /// becomes "?L", an empty combo gives "??", and "CX10" gives "CX".
        /// </summary>
        private void pesoKgUnidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var unidadeMedidaUnitaria = UnidadeMedidaUnitariaComboBox.Text.PadLeft(2, '?').Substring(0, 2);
            pesoUnidadeLabel.Content = "Peso (Kg por " + unidadeMedidaUnitaria + ") ";
        }

        /// <summary>
        /// Lets a user with alter permission on this screen change only the tax combination. It
        /// switches the parent into edit mode and focuses the combo.
        /// </summary>
        private void CombTributariaButton_Click(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL,
                TipoPermissao.Alterar))
                return;

            var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            detalheBase.EstaEditando = true;

            if (detalheBase.gravarButton.Visibility != Visibility.Visible)
                detalheBase.gravarButton.Visibility = Visibility.Visible;
            if (detalheBase.alterarButton.Visibility == Visibility.Visible)
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;

            combinacaoTributariaComboBox.defineEditavel(true);
            combinacaoTributariaPesquisaButton.defineEditavel(true);

            combinacaoTributariaComboBox.Focus();
        }

        /// <summary>
        /// While the NFe unit panel is Visible and the own-NFe-unit box is unchecked, the NFe unit
        /// follows the sale unit with a factor of 1.
        /// </summary>
        private void UnidadeMedidaUnitariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;

            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible &&
                possuiUnidadeNfeCheckBox.IsChecked == false)
            {
                itemAtual.codi_unidade_medida_nfe = itemAtual.codi_unidade_medida_unitaria;
                itemAtual.qtde_unidade_nfe = 1;
                unidadeUnitariaLabel.Content = UnidadeMedidaUnitariaComboBox.Text;
            }
        }

        /// <summary>
        /// Builds the conversion caption from the NFe unit text and the sale unit, for example
        /// "Qtde de CX por UN (fator de Conversão)".
        /// </summary>
        private void unidadeMedidaNfeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || qtdeUnidadeNfeLabel == null || UnidadeMedidaNfeComboBox.SelectedItem == null)
                return;

            qtdeUnidadeNfeLabel.Content = "Qtde de " + ((ItemCaixaCombinacao)UnidadeMedidaNfeComboBox.SelectedItem).texto + " por " + UnidadeMedidaUnitariaComboBox.Text + " (fator de Conversão)";
        }


        /// <summary>
        /// Asks for confirmation and passes the current row to
        /// GerenciadorProdutoInativo.ReativarProduto. It then sends Escape and then F5 as simulated
        /// key presses, and the controls that receive them decide what those keys do.
        /// </summary>
        private void reativarProdutoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto_inativo;
            if (MensagemAlerta.Pergunta("Deseja mesmo reativar esse produto?", CorFundo.Azul) ==
                BotaoSelecao.NAO)
            {
                return;
            }

            GerenciadorProdutoInativo.ReativarProduto(Contexto,itemAtual);
            MensagemAlerta.Exibe("O produto foi reativado com sucesso!", CorFundo.VerdeSucesso);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
        }
    }
}
