/*
 * Sets up the product detail form when it loads, deciding which panels, buttons and labels the
 * user sees. Visibility is driven by company parameters read through GerenciadorParametros, by
 * flags on ListaProduto and by the item currently selected in View. For an existing product it
 * also fills the previous-price labels, the stock summary and, if enabled, the last purchase and
 * last sale taken from Contexto. Several change handlers are called directly with null arguments
 * so that dependent fields are brought up to date without waiting for user input. The later steps
 * build on the visibility set earlier: the initial-stock and grade panels are checked near the
 * end, after the earlier parameter checks have already shown or hidden them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    /// <summary>
    /// Interaction logic for <c>GridDetalheProduto</c>
    /// </summary>
    public partial class GridDetalheProduto : IDetalheGrid
    {
        /// <summary>
        /// Runs on the Loaded event, so every parameter is read again each time the control is
        /// loaded. Each parameter is compared with "S", and any other value, including a missing
        /// one, counts as off.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!ListaProduto.UtilizaDescricaoProduto) descricaoAplicacaoStackPanel.Visibility = Visibility.Collapsed;
            if (!ListaProduto.UtilizaInfoAdicionais) informacoesAdicionaisStackPanel.Visibility = Visibility.Collapsed;
            // The fuel section appears if the login has the fuel-station activity or the ANP-code
            // parameter is on. Inclusion and edition have separate panels, and the matching NCM
            // text box is narrowed to 190 in each case, presumably to leave room for the fuel
            // fields beside it.
            if (Login.AtividadePostoCombustivel ||
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CODIGO_ANP_NO_CADASTRO_DE_PRODUTOS_COMBUSTIVEIS_SN) == "S")
            {
                if (View.IsAddingNew)
                {
                    InformacoesCombustivelInclusaoStackPanel.Visibility = Visibility.Visible;
                    nomeNcmInclusaoTextBox.Width = 190;
                }
                else
                {
                    InformacoesCombustivelEdicaoStackPanel.Visibility = Visibility.Visible;
                    nomeNcmEdicaoTextBox.Width = 190;
                }
            }
            // When the commercial and taxed units must be the same, the chained assignment hides
            // both the NF-e unit panel and its checkbox panel. Otherwise, only the unit panel is
            // shown here; the checkbox panel is handled later for existing items.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_UNIDADE_DE_MEDIDA_COMERCIAL_DIFERENTE_DA_TRIBUTADA_SN) != "S")
            {
                unidadeMedidaNfeStackPanel.Visibility = possuiUnidadeNfeStackPanel.Visibility = Visibility.Collapsed;
            }
            else unidadeMedidaNfeStackPanel.Visibility = Visibility.Visible;
            // Turning off the main grade parameter hides the whole grade panel, while each option
            // below (colour, size, lot, expiry) hides only its own label and checkbox. A
            // sub-option can therefore stay visible inside a panel that is already collapsed.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) != "S")
                painelGradeProduto.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN) != "S")
            {
                gradeCorLabel.Visibility = Visibility.Collapsed;
                gradeCorCheckBox.Visibility = Visibility.Collapsed;
            }
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN) != "S")
                gradeTamanhoLabel.Visibility = gradeTamanhoCheckBox.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN) != "S")
                gradeLoteLabel.Visibility = gradeLoteCheckBox.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN) != "S")
                gradeVencimentoLabel.Visibility = gradeVencimentoCheckBox.Visibility = Visibility.Collapsed;
            // The scale panel is hidden only when both scale-load parameters are off; either one
            // being "S" keeps it visible.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) != "S" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) != "S")
                produtoBalancaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_FICHA_PARA_RETIRADA_DE_PRODUTO_VENDIDOS_SN) != "S")
                fichaRetiradaStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_IMPRESSAO_DE_PRODUTO_EM_BEBIDA_BAR_SN) != "S")
                pedidoBebidaBarStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_IMPRESSAO_DE_PRODUTO_EM_COZINHA_SN) != "S")
                pedidoCozinhaStackPanel.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_FRACIONADO_SN) != "S")
                aceitaUnidadeFracionadaStackPanel.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AUTOMOTIVA_SN) != "S")
                proximaTrocaOleoPecaStackPanel.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S")
                vendaPorMetroLinearStackPanel.Visibility = Visibility.Collapsed;
            // Stored in a property so that later code can use it; this method reads it again when
            // hiding the previous packaging prices.
            VendeProdutoPorEmbalagem =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            if (!UtilizaControleDeEstoque)
            {
                tipoControleEstoqueStackPanel.Margin = new Thickness(0);
                estoqueMinimoStackPanel.Visibility = Visibility.Collapsed;
            }
            // The initial-stock panel needs both stock control and its own parameter; if either is
            // missing, it stays collapsed here and in the later checks.
            if (!UtilizaControleDeEstoque || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_INFORMAR_ESTOQUE_INICIAL_NO_CADASTRO_DO_PRODUTO_SN) != "S")
                estoqueInicialStackPanel.Visibility = Visibility.Collapsed;
            UtilizaSpedContribuicoes =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S";
            // Starts collapsed on every load, and nothing later in this method shows it again.
            informacaoEmbalagemStackPanel.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_EMBALAGEM_PRODUTO_ENTRADA_SAIDA_SN) == "S")
            {
                possuiUnidadeEmbalagemStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                // Hides the packaging option and clears the checkbox. The unchecked handler is
                // then called directly because WPF raises Unchecked only when IsChecked actually
                // changes, and the box may already be false.
                possuiUnidadeEmbalagemStackPanel.Visibility = Visibility.Collapsed;
                possuiUnidadeEmbalagemCheckBox.IsChecked = false;
                PossuiUnidadeEmbalagemCheckBox_OnUnchecked(null, null);
            }

            pesoUnidadeStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_PESO_POR_UNIDADE_NO_CADASTRO_DE_PRODUTOS_SN) == "S"
                ? Visibility.Visible
                : Visibility.Collapsed;
            tipoControleEstoqueStackPanel.Visibility = GerenciadorParametros.ObterParametro(
                Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_CONTROLE_DE_PRODUTO_EM_EXPOSICAO_SN) != "S"
                ? Visibility.Collapsed
                : Visibility.Visible;
            atendimentoPetVetStackPanel.Visibility = GerenciadorParametros.ObterParametro(
                Login.EmpresaRegistrada,
                Titanium.Parametros.E_UTILIZA_ATENDIMENTO_PETVET_SN) != "S"
                ? Visibility.Collapsed
                : Visibility.Visible;
            procedimentoMedicoStackPanel.Visibility = GerenciadorParametros.ObterParametro(
                Login.EmpresaRegistrada,
                Titanium.Parametros.E_UTILIZA_PROCEDIMENTOS_MEDICOS_SN) != "S"
                ? Visibility.Collapsed
                : Visibility.Visible;
            // The label button is visible unless automatic label printing is on and the access
            // point has a label layout. For example, parameter "S" with layout 0 shows it, and
            // parameter "S" with layout 3 hides it.
            etiquetaButton.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.E_IMPRIMIR_ETIQUETA_AUTOMATICAMENTE_APOS_CADASTRAR_PRODUTO_SN) !=
                    "S" ||
                Login.PontoDeAcesso.layo_etiqueta_cod_barras <= 0
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            precoMinimoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRECO_MINIMO_DE_VENDA_SN) == "S" ? Visibility.Visible: Visibility.Collapsed;
            
            // Unit and packaging price labels start with the same three descriptions. For an
            // existing product that has a packaging unit, the packaging labels are later
            // overwritten with that unit's name.
            descricaoPrecoUn1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoUn2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoUn3Label.Content = ListaProduto.DescricaoPreco3;
            descricaoPrecoEmb1Label.Content = ListaProduto.DescricaoPreco1;
            descricaoPrecoEmb2Label.Content = ListaProduto.DescricaoPreco2;
            descricaoPrecoEmb3Label.Content = ListaProduto.DescricaoPreco3;

            // Without a third price, every control in the unit and packaging price-3 groups is
            // collapsed. Otherwise, their SourceUpdated handlers run with null arguments so that
            // the related fields match the loaded values.
            if (!ListaProduto.Usa3precos)
            {
                descricaoPrecoUn3Label.Visibility = precoAnteriorUn3Label.Visibility =
                    precoUnitario3MCPLabel.Visibility = precoUnitario3MCRLabel.Visibility =
                    precoVendaUnitario3TextBox.Visibility = percentualPrecoUnitario3TextBox.Visibility =
                    descricaoPrecoEmb3Label.Visibility = precoAnteriorEmb3Label.Visibility =
                    precoEmbalagem3MCPLabel.Visibility = precoEmbalagem3MCRLabel.Visibility =
                    precoVendaEmbalagem3TextBox.Visibility = percentualPrecoEmbalagem3TextBox.Visibility =
                        Visibility.Collapsed;
            }
            else
            {
                precoUnitario3TextBox_SourceUpdated(null,null);
                precoVendaEmbalagem3TextBox_SourceUpdated(null,null);
            }

            // The same rule applies to price 2. Usa2precos and Usa3precos are checked
            // independently, so price 3 can stay visible while price 2 is hidden.
            if (!ListaProduto.Usa2precos)
            {
                descricaoPrecoUn2Label.Visibility = precoAnteriorUn2Label.Visibility =
                    precoUnitario2MCPLabel.Visibility = precoUnitario2MCRLabel.Visibility =
                    precoVendaUnitario2TextBox.Visibility = percentualPrecoUnitario2TextBox.Visibility =
                    descricaoPrecoEmb2Label.Visibility = precoAnteriorEmb2Label.Visibility =
                    precoEmbalagem2MCPLabel.Visibility = precoEmbalagem2MCRLabel.Visibility =
                    precoVendaEmbalagem2TextBox.Visibility = percentualPrecoEmbalagem2TextBox.Visibility =
                        Visibility.Collapsed;
            }
            else
            {
                precoUnitario2TextBox_SourceUpdated(null, null);
                precoVendaEmbalagem2TextBox_SourceUpdated(null, null);
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CUBICAGEM_PRODUTO_SN) != "S")
                cubicagemStackPanel.Visibility = Visibility.Collapsed;
            painelFornecedor.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_POR_FORNECEDOR_SN) == "S"
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Price 1 and the packaging quantity have no flag, so their handlers always run to
            // refresh the dependent fields.
            qtdeUnidadeEmbalagemTextBox_SourceUpdated(null, null);
            precoUnitario1TextBox_SourceUpdated(null, null);
            precoVendaEmbalagem1TextBox_SourceUpdated(null, null);
            custoUnitarioStackPanel.Visibility = Visibility.Visible;
            // The unit-cost panel is forced visible first, and only the other cost-related panels
            // and the purchase-price button are hidden for users without cost permission.
            if (!ListaProduto.UsuarioVisualizaCusto)
                precoCustoBorderTickness.Visibility = precoCompraButton.Visibility =
                    compraECustoUnitarioStackPanel.Visibility = custoEmbalagemStackPanel.Visibility =
                        Visibility.Collapsed;

            // Null if there is no current item or if it is not a ralritor_produto; every later use
            // either checks for null or uses ?.
            var itemAtual = View.CurrentItem as ralritor_produto;
            // The composition button needs the kit/combo parameter, a current item and a
            // tipo_produto found in "PS", such as "P" or "S". Failing any of these hides it.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) != "S" || itemAtual == null || !"PS".Contains(itemAtual.tipo_produto))
                composicaoProdutoButton.Visibility = Visibility.Collapsed;
            // The block below fills fields only when an existing record is being edited; while
            // adding, the new item has no history to show.
            if (itemAtual != null && !View.IsAddingNew)
            {
                if (itemAtual.geral_unidade_medida_embalagem == null)
                {
                    possuiUnidadeEmbalagemCheckBox.IsChecked = false;
                    PossuiUnidadeEmbalagemCheckBox_OnUnchecked(null, null);
                }
                else
                {
                    possuiUnidadeEmbalagemCheckBox.IsChecked = true;
                    descricaoPrecoEmb1Label.Content = descricaoPrecoEmb2Label.Content =
                        descricaoPrecoEmb3Label.Content = itemAtual.geral_unidade_medida_embalagem.unid_medida;
                }

                if (itemAtual.geral_unidade_medida_nfe == null ||
                    itemAtual.geral_unidade_medida_unitaria == itemAtual.geral_unidade_medida_nfe)
                {
                    possuiUnidadeNfeCheckBox.IsChecked = false;
                    PossuiUnidadeNfeCheckBox_OnUnchecked(null, null);
                }
                else
                {
                    possuiUnidadeNfeCheckBox.IsChecked = true;
                    possuiUnidadeNfeStackPanel.Visibility = Visibility.Visible;
                }
                // Service-type flags and composition items are handled separately. A product
                // marked for grooming, a medical procedure or an aesthetic or laser session loses
                // the composition button; otherwise, if it already has composition items, the
                // pet-care panel is hidden.
                if (itemAtual.stat_banho_petvet || itemAtual.stat_tosa_petvet || itemAtual.stat_procedimento_medico || itemAtual.stat_sessao_estetica || itemAtual.stat_sessao_laser)
                {
                    composicaoProdutoButton.Visibility = Visibility.Collapsed;
                }
                else if (itemAtual.ralritor_produto_composicao_item.Any())
                {
                    atendimentoPetVetStackPanel.Visibility = Visibility.Collapsed;
                }
                // Purchase price uses four decimals and sale prices two, and the separators follow
                // the current culture. For example, 12.3456 shows as "12,3456" under a Brazilian
                // culture.
                precoCompraAntUnLabel.Content = $"{itemAtual.prec_compra:n4}";
                precoAnteriorUn1Label.Content = $"{itemAtual.prec_unitario1:n2}";
                precoAnteriorEmb1Label.Content = $"{itemAtual.prec_embalagem1:n2}";
                // When products are not sold by packaging, the previous packaging prices and
                // packaging percentage fields are hidden for all three price levels, even though
                // their contents were just set.
                if (!VendeProdutoPorEmbalagem)
                    precoAnteriorEmb1Label.Visibility = precoAnteriorEmb2Label.Visibility =
                        precoAnteriorEmb3Label.Visibility = percentualPrecoEmbalagem1TextBox.Visibility =
                            percentualPrecoEmbalagem2TextBox.Visibility =
                                percentualPrecoEmbalagem3TextBox.Visibility = Visibility.Collapsed;
                // The second previous-price label is shown when either the second or the third
                // price is in use, because price 3 implies that a price-2 column exists in the
                // layout.
                if (ListaProduto.Usa2precos || ListaProduto.Usa3precos)
                {
                    precoAnteriorUn2Label.Visibility = Visibility.Visible;
                    precoAnteriorUn2Label.Content = $"{itemAtual.prec_unitario2:n2}";
                    precoAnteriorEmb2Label.Content = $"{itemAtual.prec_embalagem2:n2}";
                }
                if (ListaProduto.Usa3precos)
                {
                    precoAnteriorUn3Label.Visibility = Visibility.Visible;
                    precoAnteriorUn3Label.Content = $"{itemAtual.prec_unitario3:n2}";
                    precoAnteriorEmb3Label.Content = $"{itemAtual.prec_embalagem3:n2}";
                }
                // Services have no stock, so the summary is built only for other product types. It
                // shows the counter quantity and, when deposit stock is in use, appends the
                // deposit quantity and the total in the form "X + Depósito: Y = TOTAL: Z".
                if (UtilizaControleDeEstoque && itemAtual.tipo_produto != "S")
                {
                    estoqueTotalUltimoMovimento.Text =
                        $@"{ListaProduto.DescricaoBalcao} : {TrataString.FormataDecimais(itemAtual.qtde_estoque_balcao, 9, 9)}";
                    if (ListaProduto.UtilizaEstoqueDeposito)
                    {
                        estoqueTotalUltimoMovimento.Text +=
                            $@" + Depósito: {TrataString.FormataDecimais(itemAtual.qtde_estoque_deposito, 9, 9)} = TOTAL: {TrataString.FormataDecimais(itemAtual.qtde_estoque_total, 9, 9)}";
                    }
                }
                if (GerenciadorParametros.ObterParametro(
                        Login.EmpresaRegistrada,
                        Parametros.E_EXIBE_ULTIMA_COMPRA_E_ULTIMA_VENDA_NA_FICHA_CADASTRAL_DO_PRODUTO_SN) == "S")
                {
                    // The first query only checks whether the product has any entry. The second
                    // takes the purchase entries (tipo_entrada "C") with the highest
                    // codi_entrada_item as the latest, so a product whose entries are all of other
                    // types appends nothing.
                    if (Contexto.ralritor_entrada_produto_item.Any(p => p.codi_produto == itemAtual.codi_produto))
                    {
                        var ultimaCompra =
                            Contexto.ralritor_entrada_produto_item.Where(
                                p => p.codi_produto == itemAtual.codi_produto &&
                                     p.ralritor_entrada_produto.tipo_entrada == "C")
                                .OrderByDescending(p => p.codi_entrada_item)
                                .Select(
                                    p =>
                                        new { p.ralritor_entrada_produto.data_entrada , NomeFornecedor = p.ralritor_entrada_produto.geral_relacionamento != null ? p.ralritor_entrada_produto.geral_relacionamento.nome_razao_social : "", p.valo_unitario })
                                .FirstOrDefault();
                        // The supplier name falls back to "" when the entry has no relationship,
                        // then goes through Trunca(30). The unit price is added only for users
                        // allowed to see cost.
                        if (ultimaCompra != null)
                        {
                            dataUltimoMovimento.Text += @"Entrada: " +
                                                        ultimaCompra.data_entrada.Value.ToShortDateString() +
                                                        @"   " + ultimaCompra.NomeFornecedor.Trunca(30);
                            if (ListaProduto.UsuarioVisualizaCusto)
                                dataUltimoMovimento.Text += @" - Preço Un: R$ " +
                                                            TrataString.FormataDecimais(ultimaCompra.valo_unitario, 2, 9);
                        }
                    }
                    else
                    {
                        dataUltimoMovimento.Text += @"Entrada: Não Localizada";
                    }
                    // The verbatim string begins with a line break, so the sale always appears on
                    // its own line under the entry text. It keeps "Não localizada" unless a sale
                    // is found.
                    string textoUltimaVenda = @"
Venda  : Não localizada";
                    // Sales whose situ_venda is "C" are excluded. The latest remaining item, by
                    // highest codi_venda_item, supplies the date, the consumer name and the unit
                    // price, and a null unit price is shown as 0.
                    if (Contexto.ralritor_venda_item.Any(p => p.codi_produto == itemAtual.codi_produto & p.ralritor_venda.situ_venda != "C"))
                    {
                        var ultimaVenda =
                            Contexto.ralritor_venda_item.Where(p => p.codi_produto == itemAtual.codi_produto & p.ralritor_venda.situ_venda != "C").OrderByDescending(p => p.codi_venda_item).Select(
                                    p =>
                                        new
                                        {
                                            p.ralritor_venda.data_venda,
                                            NomeConsumidor = p.ralritor_venda.nome_consumidor,
                                            p.valo_unitario
                                        })
                                .FirstOrDefault();
                        if (ultimaVenda != null)
                        {
                            textoUltimaVenda = @"
Venda  : " + ultimaVenda.data_venda.Value.ToShortDateString() +
                                  @"   " + ultimaVenda.NomeConsumidor.Trunca(30) +
                                  @" - Preço Un: R$ " +
                                  TrataString.FormataDecimais(ultimaVenda.valo_unitario ?? 0, 2, 9);
                        }
                    }
                    dataUltimoMovimento.Text += textoUltimaVenda;
                }
                // The unit label keeps its previous content if the product has no unit of sale.
                if (itemAtual.geral_unidade_medida_unitaria != null)
                    unidadeUnitariaLabel.Content = itemAtual.geral_unidade_medida_unitaria.unid_medida;
            }
            // A null item or a null stat_cubicagem both leave the box unchecked. Because the value
            // is always true or false, the .Value reads below never see null, and the four
            // dimension fields follow the checkbox.
            aceitaCubicagemCheckBox.IsChecked = itemAtual?.stat_cubicagem == true;
            larguraTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            comprimentoTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            alturaTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;
            totalMetroCubicoTextBox.IsEnabled = aceitaCubicagemCheckBox.IsChecked.Value;

            // Only the first cubicagem row is read. Each dimension is written as text and then
            // passed to the handler that field uses on losing focus, in the order height, length,
            // width, as if the user had typed each value and left the field.
            if (itemAtual != null && itemAtual.ralritor_cubicagem_produto.Any())
            {
                alturaTextBox.Text =
                    $"{itemAtual.ralritor_cubicagem_produto.First().altu_peca_metro:###,###,##0.00}";
                cubicagemAlturaProduto_LostFocus(null, null);
                comprimentoTextBox.Text =
                    $"{(View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().comp_peca_metro:###,###,##0.00}";
                cubicagemProduto_LostFocus(null, null);
                larguraTextBox.Text =
                    $"{(View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().larg_peca_metro:###,###,##0.00}";
                cubicagemLarguraProduto_LostFocus(null, null);
            }
            // Rebuilds the supplier list on every load while keeping the current selection. A
            // selected value that does not parse as a short leaves codiFornecedorAnterior at 0.
            // The new list holds active relationships whose type contains "F", plus an entry
            // labelled "Nenhum".
            if (fornecedorComboBox.Visibility == Visibility.Visible)
            {
                short codiFornecedorAnterior = 0;
                if(fornecedorComboBox.SelectedValue != null)
                    short.TryParse(fornecedorComboBox.SelectedValue.ToString(), out codiFornecedorAnterior);
                List<ItemCaixaCombinacao> relacionamentosList =
                    new RelacionamentosItem((p) =>
                        p.tipo_relacionamento.Contains("F") & p.stat_ativo,
                        "Nenhum").ListaItens;
                fornecedorComboBox.ItemsSource = relacionamentosList;
                fornecedorComboBox.SelectedValue = codiFornecedorAnterior;
            }

            // A service has no tax combination, NCM, packaging, NF-e unit or stock. Those panels
            // are collapsed and the tax combo and search button are disabled, and the wider combo
            // boxes and new captions adapt the form to a service.
            if (itemAtual?.tipo_produto == "S")
            {
                combinacaoTributariaComboBox.IsEnabled =
                    combinacaoTributariaPesquisaButton.IsEnabled = false;
                estoqueInicialStackPanel.Visibility = referenciaFabricaStackPanel.Visibility = 
                    NcmInclusaoStackPanel.Visibility = NcmEdicaoStackPanel.Visibility = 
                    combinacaoTributariaStackPanel.Visibility = informacaoEmbalagemStackPanel.Visibility = 
                    unidadeMedidaNfeStackPanel.Visibility = estoqueMinimoStackPanel.Visibility = Visibility.Collapsed;
                codigoProdutoServicoLabel.Content = "Código do Serviço";
                departamentoProdutoComboBox.Width = 370;
                SecaoProdutoComboBox.Width = 365;
                precoCompraButton.Titulo = "Preço de Custo";
            }
            else
            {
                // For goods, these panels are shown again in case an earlier load for a service
                // collapsed them, since the same control instance can be loaded more than once.
                referenciaFabricaStackPanel.Visibility = produtoInativoStackPanel.Visibility = 
                    NcmEdicaoStackPanel.Visibility = combinacaoTributariaStackPanel.Visibility =  Visibility.Visible;
                // The initial-stock editing check runs only when the panel survived the earlier
                // parameter checks and the grade panel is not visible.
                if (estoqueInicialStackPanel.Visibility == Visibility.Visible &&
                    painelGradeProduto.Visibility != Visibility.Visible)
                {
                    // Initial stock can be edited only for an existing product with no entry,
                    // exit, sale or pre-sale items in Contexto; a single movement of any kind
                    // locks it. The button is then disabled regardless, and only VisivelAoAlterar
                    // carries the result.
                    estoqueInicialButton.VisivelAoAlterar = qtdeEstoqueInicialTextBox.IsEnabled =
                        !View.IsAddingNew
                        && itemAtual != null
                        && !Contexto.ralritor_entrada_produto_item.Any(
                            p => p.codi_produto == itemAtual.codi_produto)
                        && !Contexto.ralritor_saida_produto_item.Any(
                            p => p.codi_produto == itemAtual.codi_produto)
                        && !Contexto.ralritor_venda_item.Any(
                            p => p.codi_produto == itemAtual.codi_produto)
                        && !Contexto.ralritor_prevenda_item.Any(
                            p => p.codi_produto == itemAtual.codi_produto);
                    estoqueInicialButton.IsEnabled = false;
                }

                NcmInclusaoStackPanel.Visibility = View.IsAddingNew ? Visibility.Visible : Visibility.Collapsed;
                NcmEdicaoStackPanel.Visibility = View.IsAddingNew ? Visibility.Collapsed : Visibility.Visible;
            }

            // Runs the tax-combination focus-loss handler once so that whatever it derives from
            // the combo's current value is in place before the user starts editing.
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
            if (itemAtual != null)
            {
                // Records the initial stock as loaded, along with its value at purchase price, so
                // that later code can compare. For example, prec_compra 2.50 and
                // qtde_estoque_inicial 10 give 25.00.
                QtdeEstoqueInicialAnterior = itemAtual.qtde_estoque_inicial;
                ValorEstoqueInicialAnterior = itemAtual.prec_compra * itemAtual.qtde_estoque_inicial;
            }
            // The inactivate button appears only when the system name is "RALRITOR", compared
            // without case.
            if (Login.NomeSistema.ToUpper() != "RALRITOR") inativarProdutoButton.Visibility = Visibility.Collapsed;
        }
    }
}
