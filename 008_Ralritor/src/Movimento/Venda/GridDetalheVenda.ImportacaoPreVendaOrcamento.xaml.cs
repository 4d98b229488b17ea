/*
 * Imports a chosen pre-sale or quote into the sale that is the view's current item, and handles
 * the confirm buttons next to the pre-sale, service-order and quote pickers. Before copying, each
 * import handler clears the other linked sources by zeroing their keys and rerunning their
 * handlers, so each source can undo its own items. It then copies header fields and items from the
 * chosen record into the sale's entity collections in the shared Contexto. Of the code shown, only
 * the quote handler calls AtualizaEstoque: it puts back stock for items it removes and takes out
 * stock for items it adds, including composition ingredients. Both imports give a new sale
 * (situ_venda "N") the next per-company number and status "A", then recompute totals with
 * AtualizaTotais. The confirm buttons run their click logic when focus arrives from a combo box's
 * editable text, then move focus on or simulate an F7 key press.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Estoque;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Syncs the sale with the pre-sale key. A positive key replaces the sale's items with the
        /// pre-sale's items; a zero or missing key removes the items that came from a pre-sale. The
        /// handler is also called directly with null arguments from the quote handler, so it must
        /// not use sender or e.
        /// </summary>
        private void prevendaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The view's current item must be a sale; any other object gives null here and the
            // next line throws.
            var itemAtual = View.CurrentItem as ralritor_venda;
            if (itemAtual.codi_prevenda > 0)
            {
                // Any linked quote or service order is cleared first, and its handler is rerun so
                // it can undo its own items and stock before the pre-sale's data is copied in. The
                // pre-sale key is zeroed during the call and restored after it. The orcamento handler
                // then sees no pre-sale to clear, which stops the two handlers calling each other forever.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_orcamento))
                {
                    // The chosen key is kept because the orcamento handler must see a zero
                    // pre-sale key, or it would call back into this handler.
                    var codiPrevendaSelecionada = itemAtual.codi_prevenda;
                    itemAtual.codi_orcamento = 0;
                    itemAtual.codi_prevenda = 0;
                    orcamentoComboBox_LostKeyboardFocus(null, null);
                    itemAtual.codi_prevenda = codiPrevendaSelecionada;
                }
                // Clearing the service order runs its handler with a zero key before the pre-sale
                // data is copied over it.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ordem_servico_oficina))
                {
                    itemAtual.codi_ordem_servico_oficina = 0;
                    ordemServicoOficinaComboBox_LostKeyboardFocus(null, null);
                }

                // If no pre-sale has this key, the header and items stay as they are, but the
                // numbering and locking below still run.
                var itemSelecionado = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);
                if (itemSelecionado != null)
                {
                    // The header is overwritten field by field, so values typed on the sale before
                    // the import are lost.
                    itemAtual.codi_relacionamento_cliente = itemSelecionado.codi_relacionamento_cliente;
                    itemAtual.codi_forma_pagamento = itemSelecionado.codi_forma_pagamento;
                    itemAtual.nome_consumidor = itemSelecionado.nome_consumidor;
                    itemAtual.nume_cpf_cnpj = itemSelecionado.nume_cpf_cnpj;
                    itemAtual.codi_funcionario_vendedor = itemSelecionado.codi_funcionario_vendedor;
                    itemAtual.valo_bruto = itemSelecionado.valo_bruto;
                    itemAtual.valo_custo_venda = itemSelecionado.valo_custo_prevenda;
                    itemAtual.valo_desconto = itemSelecionado.valo_desconto;
                    itemAtual.perc_desconto = itemSelecionado.perc_desconto;
                    itemAtual.valo_liquido = itemSelecionado.valo_liquido;
                    itemAtual.obse_venda = itemSelecionado.obse_prevenda;
                    itemAtual.nume_contrato = itemSelecionado.nume_contrato;
                    itemAtual.form_pagto_contrato = itemSelecionado.form_pagto_contrato;
                    itemAtual.desc_valor_total_contrato = itemSelecionado.desc_valor_total_contrato;
                    itemAtual.valo_total_contrato = itemSelecionado.valo_total_contrato;

                    if (itemAtual.ralritor_venda_item.Count > 0)
                    {
                        foreach (var itemProduto in itemAtual.ralritor_venda_item.ToList())
                        {
                            // Items linked to a fueling reading are kept; every other item is
                            // deleted, including quote and manual items. ToList takes a copy so
                            // deleting does not change the collection being looped over.
                            if (itemProduto.codi_leitura_abastecimento > 0) continue;
                            Contexto.ralritor_venda_item.DeleteObject(itemProduto);
                        }
                    }

                    // Pre-sale items are added without any stock movement and without an
                    // orig_lancamento mark, unlike quote items.
                    var listaItensPrevenda = itemSelecionado.ralritor_prevenda_item.ToList();
                    foreach (var itemProdutoPrevenda in listaItensPrevenda)
                    {
                        var novoItemVenda = new ralritor_venda_item();

                        novoItemVenda.codi_combinacao_grade = itemProdutoPrevenda.codi_combinacao_grade;
                        novoItemVenda.codi_produto = itemProdutoPrevenda.codi_produto;
                        novoItemVenda.info_adicionais = itemProdutoPrevenda.info_adicionais;
                        novoItemVenda.codi_unidade_medida = itemProdutoPrevenda.codi_unidade_medida;
                        novoItemVenda.cust_unitario = itemProdutoPrevenda.cust_unitario;
                        novoItemVenda.geral_unidade_medida = itemProdutoPrevenda.geral_unidade_medida;
                        novoItemVenda.perc_desconto = itemProdutoPrevenda.perc_desconto;
                        novoItemVenda.qtde_produto = itemProdutoPrevenda.qtde_produto;
                        novoItemVenda.ralritor_produto = itemProdutoPrevenda.ralritor_produto;
                        novoItemVenda.valo_desconto = itemProdutoPrevenda.valo_desconto;
                        novoItemVenda.valo_total = itemProdutoPrevenda.valo_total;
                        novoItemVenda.valo_unitario = itemProdutoPrevenda.valo_unitario;
                        novoItemVenda.stat_preco_manual = itemProdutoPrevenda.stat_preco_manual;
                        // The unit cost ends up as the product's current cost, not the pre-sale's
                        // stored cost.
                        novoItemVenda.cust_unitario = itemProdutoPrevenda.ralritor_produto.prec_custo_atual_unitario;
                        // Sale charges are the sum of four product percentages, e.g. ICMS 18 +
                        // federal 4 + ISSQN 5 + commission 3 = 30.
                        novoItemVenda.perc_encargos_sobre_venda = itemProdutoPrevenda.ralritor_produto.perc_icms_venda
                                                    + itemProdutoPrevenda.ralritor_produto.perc_imposto_federal
                                                    + itemProdutoPrevenda.ralritor_produto.perc_issqn
                                                    + itemProdutoPrevenda.ralritor_produto.perc_comissao_venda;

                        itemAtual.ralritor_venda_item.Add(novoItemVenda);
                    }
                }

                // Only a new sale gets a number, so importing again into a saved sale keeps its
                // number.
                if (itemAtual.situ_venda == "N")
                {
                    itemAtual.situ_venda = "A";
                    // Next number is the company's highest sale number plus one, e.g. 41 gives 42;
                    // with no sales yet Max returns null, which becomes 0, giving 1.
                    itemAtual.nume_venda_empresa = (Contexto.ralritor_venda.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).Max(q => (int?)q.nume_venda_empresa) ?? 0) + 1;
                }
            }
            else
            {
                // With no pre-sale linked, items from a fueling reading and items marked "O"
                // (quote) or "M" stay; only the rest, which includes pre-sale copies, are deleted.
                if (itemAtual.ralritor_venda_item.Count > 0)
                {
                    foreach (var itemProduto in itemAtual.ralritor_venda_item.ToList())
                    {
                        if (itemProduto.codi_leitura_abastecimento > 0) continue;
                        // Quote items are marked "O" when imported, so they survive here when the
                        // pre-sale link is cleared from within the quote handler.
                        if (itemProduto.orig_lancamento == "O" || itemProduto.orig_lancamento == "M") continue;
                        Contexto.ralritor_venda_item.DeleteObject(itemProduto);
                    }
                }
            }

            // When this company parameter is "S", every editable control is locked while a
            // pre-sale is linked, e.g. key 15 gives defineEditavel(false), and unlocked again when
            // the key is zero.
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_ALTERACAO_EM_VENDA_PROVENIENTE_DE_PRE_VENDA_SN) == "S")
            {
                foreach (var c in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    c.defineEditavel(GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                foreach (var c in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(this))
                    c.defineEditavel(GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                foreach (var c in TreeHelper.FindChildren<Titanium.Controles.CheckBox>(this))
                    c.defineEditavel(GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                foreach (var c in TreeHelper.FindChildren<TitaniumButton>(this))
                {
                    c.defineEditavel(GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                }
                zerarDescontosButton.defineEditavel(GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
            }
            // The pre-sale combo and its search button are re-enabled after the loops above, which
            // would otherwise lock them and leave no way to unlink the pre-sale.
            this.preVendaComboBox.defineEditavel(true);
            this.preVendaPesquisaButton.defineEditavel(true);
            // Totals are recomputed on every path, including when the pre-sale was not found.
            AtualizaTotais(itemAtual);
        }

        /// <summary>
        /// Syncs the sale with the quote key. It reverses stock for items that no longer belong,
        /// adds the quote's missing items with a stock withdrawal, and saves the sale. It is also
        /// called directly with null arguments.
        /// </summary>
        private void orcamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda;
            var processou = false;
            // A zero key gives no quote, which the item loop below treats as clearing the quote.
            var itemSelecionado = itemAtual.codi_orcamento > 0 ? Contexto.ralritor_orcamento.FirstOrDefault(p => p.codi_orcamento == itemAtual.codi_orcamento) : null;

            // The other sources are cleared, and processou is set, only when the sale already has
            // items; a sale with items is saved even if none are removed.
            if (itemAtual.ralritor_venda_item.Count > 0)
            {
                processou = true;
                // The service order is cleared before stock is reversed, so its handler works on
                // the items as they were.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ordem_servico_oficina))
                {
                    itemAtual.codi_ordem_servico_oficina = 0;
                    ordemServicoOficinaComboBox_LostKeyboardFocus(null, null);
                }
                // With the pre-sale key zeroed, its handler takes the branch that only deletes
                // items and never calls back here; quote items marked "O" survive it.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda))
                {
                    itemAtual.codi_prevenda = 0;
                    prevendaComboBox_LostKeyboardFocus(null, null);
                }

                foreach (var itemProduto in itemAtual.ralritor_venda_item.ToList())
                {
                    // When the quote is cleared, only items marked "O" are reversed and deleted.
                    // When a quote is chosen, every item not tied to a fueling reading is
                    // considered, including manual and pre-sale items.
                    if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_orcamento) && itemProduto.orig_lancamento != "O") continue;
                    if (itemProduto.codi_leitura_abastecimento > 0) continue; //nunca deveria acontecer pois correspondem a varios orçamentos não foi programado
                    // Items that already belong to the chosen quote are neither reversed here nor
                    // added again below, e.g. switching to the same quote moves no stock.
                    if (itemSelecionado != null && itemSelecionado.ralritor_orcamento_item.Any(p => p.codi_orcamento_item == itemProduto.codi_orcamento_item)) continue;

                    decimal? qtde = itemProduto.qtde_produto;
                    // Items sold in the packaging unit are converted to base units, e.g. 3 boxes
                    // of 12 give 36.
                    if (itemProduto.codi_unidade_medida == itemProduto.ralritor_produto.codi_unidade_medida_embalagem)
                    {
                        qtde = itemProduto.qtde_produto * itemProduto.ralritor_produto.qtde_unidade_embalagem;
                    }

                    var valorCusto = itemProduto.cust_unitario ?? 0;
                    // Cost is unit cost times base quantity, rounded to two places, e.g. 2.50 × 36
                    // = 90.00. The positive quantity and cost passed next reverse the negative
                    // values used when adding. qtde_produto and data_venda must have values, since
                    // .Value is read.
                    decimal valorCustoTotalmenteAlocado = Math.Round((valorCusto * qtde) ?? 0, 2);
                    //Feito estorno do estoque desconsiderando o estorno do prod composição também
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto, itemProduto.codi_combinacao_grade ?? 0,
                                                                itemAtual.data_venda.Value.Date,
                                                                qtde.Value, valorCustoTotalmenteAlocado,
                                                                "VENDA", Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0 );

                    //Feito estorno da composição
                    if (UtilizaBaixaDeInsumosIngredientes && itemProduto.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        // Each ingredient is returned in proportion to the item, e.g. 36 units
                        // using 0.2 each return 7.2, always with grade combination 0.
                        foreach (var itemIngrediente in itemProduto.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            var itemProdutoIngrediente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            decimal valoCustoIngrediente = Math.Round(itemProdutoIngrediente.prec_custo_atual_unitario * itemIngrediente.qtde_produto, 2);
                            //Feito estorno do estoque desconsiderando o estorno do prod composição também
                            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProdutoIngrediente, 0,
                                                                        itemAtual.data_venda.Value.Date,
                                                                        qtde.Value * itemIngrediente.qtde_produto, valoCustoIngrediente,
                                                                        "VENDA", Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0);
                        }
                    }
                    // The item is deleted only after its stock and ingredients have been put back.
                    Contexto.ralritor_venda_item.DeleteObject(itemProduto);
                }
            }
            // The quote's header fields overwrite the sale's, and its items are merged in; items
            // reversed above are gone by now.
            if (itemSelecionado != null)
            {
                itemAtual.codi_relacionamento_cliente = itemSelecionado.codi_relacionamento_cliente;
                itemAtual.codi_forma_pagamento = itemSelecionado.codi_forma_pagamento;
                itemAtual.nome_consumidor = itemSelecionado.nome_consumidor;
                itemAtual.codi_funcionario_vendedor = itemSelecionado.codi_funcionario_vendedor;
                itemAtual.valo_bruto = itemSelecionado.valo_bruto;
                itemAtual.perc_desconto = itemSelecionado.perc_desconto;
                itemAtual.valo_desconto = itemSelecionado.valo_desconto;
                itemAtual.valo_liquido = itemSelecionado.valo_liquido;
                itemAtual.obse_venda = itemSelecionado.obse_orcamento;

                foreach (var itemProdutoOrcamento in itemSelecionado.ralritor_orcamento_item.ToList())
                {
                    // Quote items already on the sale are matched by codi_orcamento_item and
                    // skipped, so confirming the same quote twice neither duplicates items nor
                    // withdraws stock twice.
                    if (itemAtual.ralritor_venda_item.Any(p => p.codi_orcamento_item == itemProdutoOrcamento.codi_orcamento_item)) continue;

                    // orig_lancamento "O" marks the item as quote-sourced, which the clearing rule
                    // above and the pre-sale handler's else branch rely on.
                    var itemProduto = new ralritor_venda_item()
                    {
                        codi_combinacao_grade = itemProdutoOrcamento.codi_combinacao_grade,
                        codi_orcamento_item = itemProdutoOrcamento.codi_orcamento_item,
                        codi_produto = itemProdutoOrcamento.codi_produto,
                        codi_unidade_medida = itemProdutoOrcamento.codi_unidade_medida,
                        geral_unidade_medida = itemProdutoOrcamento.geral_unidade_medida,
                        perc_desconto = itemProdutoOrcamento.perc_desconto,
                        qtde_produto = itemProdutoOrcamento.qtde_produto,
                        ralritor_produto = itemProdutoOrcamento.ralritor_produto,
                        valo_desconto = itemProdutoOrcamento.valo_desconto,
                        valo_total = itemProdutoOrcamento.valo_total,
                        valo_unitario = itemProdutoOrcamento.valo_unitario,
                        stat_preco_manual = itemProdutoOrcamento.stat_preco_manual,
                        comp_peca_metro = itemProdutoOrcamento.comp_peca_metro,
                        orig_lancamento = "O",
                        info_adicionais = itemProdutoOrcamento.info_adicionais
                    };

                    // A missing quantity counts as 0 here, so such an item is added with no stock
                    // movement.
                    decimal? qtdeTotal = itemProdutoOrcamento.qtde_produto ?? 0;

                    if (itemProdutoOrcamento.codi_unidade_medida == itemProdutoOrcamento.ralritor_produto.codi_unidade_medida_embalagem)
                    {
                        qtdeTotal = (itemProdutoOrcamento.qtde_produto ?? 0) * itemProdutoOrcamento.ralritor_produto.qtde_unidade_embalagem;
                    }

                    // Cost comes from the product's current cost, not from the quote, and charges
                    // use the same four-percentage sum as the pre-sale import.
                    itemProduto.cust_unitario = itemProdutoOrcamento.ralritor_produto.prec_custo_atual_unitario;
                    itemProduto.perc_encargos_sobre_venda = itemProdutoOrcamento.ralritor_produto.perc_icms_venda
                                                            + itemProdutoOrcamento.ralritor_produto.perc_imposto_federal
                                                            + itemProdutoOrcamento.ralritor_produto.perc_issqn
                                                            + itemProdutoOrcamento.ralritor_produto.perc_comissao_venda;


                    var valorCusto = itemProduto.cust_unitario ?? 0;
                    decimal valorCustoTotalmenteAlocado = Math.Round(valorCusto * (qtdeTotal ?? 0), 2);

                    itemAtual.ralritor_venda_item.Add(itemProduto);

                    // Negative quantity and cost withdraw stock for the added item; the company is
                    // passed only when stock is kept per company, otherwise 0.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemProdutoOrcamento.ralritor_produto, itemProdutoOrcamento.codi_combinacao_grade ?? 0,
                                                                itemAtual.data_venda.Value.Date,
                                                                -qtdeTotal.Value, -valorCustoTotalmenteAlocado,
                                                                "VENDA", Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0);

                    // Ingredients are withdrawn only when ingredient deduction is enabled and the
                    // product has a composition.
                    if (UtilizaBaixaDeInsumosIngredientes && itemProdutoOrcamento.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        foreach (var itemIngrediente in itemProdutoOrcamento.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            var itemProdutoIngrediente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            // Ingredient quantity is the item's base quantity times the
                            // ingredient's quantity per unit, negated, e.g. 36 × 0.2 = -7.2.
                            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProdutoIngrediente, 0,
                                                                        itemAtual.data_venda.Value.Date,
                                                                        -qtdeTotal.Value * itemIngrediente.qtde_produto, -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtdeTotal.Value * itemIngrediente.qtde_produto),
                                                                        "VENDA", Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0);
                        }
                    }
                }

                // Items that are not registered products are copied without any stock movement.
                // They carry no link to the quote, so those already on the sale are removed first,
                // as the service-order handler does, and choosing the quote again adds none twice.
                foreach (var itemNaoCad in itemAtual.ralritor_venda_item_nao_cad.ToList())
                    Contexto.ralritor_venda_item_nao_cad.DeleteObject(itemNaoCad);
                var itensNaoConsiderados = itemSelecionado.ralritor_orcamento_item_nao_cad.ToList();
                foreach (var itemNaoConsiderado in itensNaoConsiderados)
                {
                    var novoItemNCad = new ralritor_venda_item_nao_cad()
                    {
                        desc_produto_servico = itemNaoConsiderado.desc_produto_servico,
                        codi_unidade_medida = itemNaoConsiderado.codi_unidade_medida,
                        geral_unidade_medida = itemNaoConsiderado.geral_unidade_medida,
                        perc_desconto = itemNaoConsiderado.perc_desconto,
                        qtde_produto = itemNaoConsiderado.qtde_produto,
                        valo_desconto = itemNaoConsiderado.valo_desconto,
                        valo_total = itemNaoConsiderado.valo_total,
                        valo_unitario = itemNaoConsiderado.valo_unitario
                    };
                    itemAtual.ralritor_venda_item_nao_cad.Add(novoItemNCad);
                }
                // Set even when the sale had no items, so the import is always saved.
                processou = true;
            }

            // Totals are recomputed before numbering and saving, so the saved sale carries them.
            AtualizaTotais(itemAtual);
            if (processou)
            {
                // Only a new sale is numbered, using the same highest-plus-one rule as the
                // pre-sale handler.
                if (itemAtual.situ_venda == "N")
                {
                    itemAtual.nume_venda_empresa = (Contexto.ralritor_venda.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).Max(q => (int?)q.nume_venda_empresa) ?? 0) + 1;
                    itemAtual.situ_venda = "A";
                }
                // The sale is saved through the nearest DetalheBase ancestor.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
            // Runs on every path, including when nothing changed.
            barraRolagemItemFinal();
        }
        #region "Traps the scan barcode event"
        /// <summary>
        /// Runs the click logic when focus comes from a TextBox named PART_EditableTextBox, the
        /// editable text part of a WPF combo box template, so leaving the service-order combo by
        /// keyboard confirms it. Focus from anything else is ignored.
        /// </summary>
        private void confirmarOrdemServicoOficinaButton_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox itemFocado = e.OldFocus as System.Windows.Controls.TextBox;
            if (itemFocado == null) return;
            if (itemFocado.Name == "PART_EditableTextBox")
                confirmarOrdemServicoOficinaButton_Click(null, null);
        }
        /// <summary>
        /// Takes sender and e as null when called from the focus handler, so they must not be used.
        /// </summary>
        private void confirmarOrdemServicoOficinaButton_Click(object sender, RoutedEventArgs e)
        {
            // When the ticket panel is shown, focus goes to the ticket box and nothing else
            // happens.
            if (ticketFrentistaStackPanel.Visibility == Visibility.Visible)
            {
                this.ticketFrentistaTextBox.Focus();
                return;
            }
            // No selection, or a selected item with key 0, counts as no choice and sends an F7 key
            // press; a real choice moves focus to the seller box.
            if (this.ordemServicoOficinaComboBox.SelectedValue == null || (this.ordemServicoOficinaComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira == 0)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
            else
                this.vendedorTextBox.Focus();
        }

        private void confirmarPreVendaButton_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox itemFocado = e.OldFocus as System.Windows.Controls.TextBox;
            if (itemFocado == null) return;
            if (itemFocado.Name == "PART_EditableTextBox")
                confirmarPreVendaButton_Click(null, null);
        }
        /// <summary>
        /// Saves a sale that is already under way before moving focus, so the imported items are
        /// stored and the grid shows their columns.
        /// </summary>
        private void confirmarPreVendaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda;
            // Unbinding the grid before saving and binding it again afterwards makes it read the
            // item collection afresh.
            if (itemAtual.situ_venda != "N") //significa que algum item já foi adicionado
            {
                itensVendaDataGrid.ItemsSource = null;
                //salvar as alterações do item atual debaixo
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                //serve para atualizar as colunas novas
                //refazer a ligação com os dados
                itensVendaDataGrid.ItemsSource = itemAtual.ralritor_venda_item;
            }
            if (ticketFrentistaStackPanel.Visibility == Visibility.Visible)
            {
                this.ticketFrentistaTextBox.Focus();
                return;
            }
            // Same rule as the service-order button: no choice or key 0 sends F7, otherwise focus
            // moves to the seller box.
            if (this.preVendaComboBox.SelectedValue == null || (this.preVendaComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira == 0)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
            else
                this.vendedorTextBox.Focus();
        }
        /// <summary>
        /// Same focus rule as the other confirm buttons: only focus arriving from a combo box's
        /// editable text runs the quote button's click logic.
        /// </summary>
        private void confirmarOrcamentoButton_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox itemFocado = e.OldFocus as System.Windows.Controls.TextBox;
            if (itemFocado == null) return;
            if (itemFocado.Name == "PART_EditableTextBox")
                confirmarOrcamentoButton_Click(null, null);
        }
        #endregion
    }
}
