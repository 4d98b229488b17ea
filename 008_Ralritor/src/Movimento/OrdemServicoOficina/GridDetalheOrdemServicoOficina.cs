/*
 * Handles the detail grid events of a workshop service order held in View.CurrentItem: printing
 * its ticket, editing order and item discounts, adding registered and unregistered items,
 * replacing installments and committing item cell edits. All handlers share that order and the
 * entity context Contexto. Item changes move stock through GerenciadorEstoqueProdutos, then
 * AtualizaTotais recomputes the order totals and the parent DetalheBase writes the record with
 * GravaRegistro. Confirming an added item first deletes the order's installments. Both inclusion
 * handlers run the same chain of checks, stopping at the first that fails, before their dialog
 * opens.
 */
#region

using MouseKeyboardLibrary;
using Ralritor.Movimento.Estoque;
using Ralritor.Utilitarios;
using Ralritor.Movimento.OrdemServicoOficina.Relatorios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public partial class GridDetalheOrdemServicoOficina : IDetalheGrid
    {
        /// <summary>
        /// Prints the current order in the layout chosen by PontoDeAcesso.layo_ticket. Null or 0
        /// builds a report from a single ticket object, and 1 hands the order and context to the
        /// ticket generator. Any other value prints nothing.
        /// </summary>
        private void ticketButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Totals are recomputed and pending changes saved first, so the ticket reads the order
            // as it now stands.
            AtualizaTotais();
            Contexto.SaveChanges();

            var layoutTicket = PontoDeAcesso.layo_ticket ?? 0;

            if (layoutTicket == 0)
            {
                var relatorioOsOficina = new RelatorioBase("Ticket/Espelho de O.S.", "", new EspelhoOsOficina())
                {
                    FonteDeDadosLocal = true
                };

                // The report reads a list even though it holds one order, and its item list comes
                // from that same ticket object.
                var espelhoOsOficina = new List<TicketOrdemServicoOficina>
                {
                    new TicketOrdemServicoOficina(View.CurrentItem as ralritor_o_s_oficina, "")
                };

                // Table 0 takes the order header and table 1 its items, so the order of the tables
                // in the report decides which source fits which.
                relatorioOsOficina.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoOsOficina);
                relatorioOsOficina.ClasseRelatorio.Database.Tables[1].SetDataSource(
                    espelhoOsOficina[0].EspelhoOrdemServicoOficinaItemLista);

                // The footer text comes from the registered company's ticket footer parameter.
                relatorioOsOficina.DefineParametro("msgRodape",
                    GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));

                new Report(relatorioOsOficina);
            }

            if (layoutTicket == 1)
            {
                var osOficina = View.CurrentItem as ralritor_o_s_oficina;
                var imprimeTicket = new GeradorTicketOrdemServicoOficina(osOficina, Contexto);

                imprimeTicket.ImprimeTicket(1);
            }
        }

        /// <summary>
        /// Delete is marked handled in every case, which keeps the grid's own row deletion from
        /// running. Only when the selected cell is not being edited does it go through the item
        /// exclusion handler, which is called with null arguments.
        /// </summary>
        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;

                if (!itensVendaDataGrid.CelulaSelecionada.IsEditing)
                    excluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// A typed percentage becomes the order's money discount. Text that does not parse or
        /// exceeds 100 is replaced by the stored percentage, and focus is sent back to the box.
        /// </summary>
        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            var percDesconto = 0m;

            if (!decimal.TryParse(percDescontoVendaTextBox.Text, out percDesconto) || (percDesconto > 100))
            {
                percDescontoVendaTextBox.Text = $"{osOficina.perc_desconto:n2}";
                percDescontoVendaTextBox.Focus();
            }
            else
            {
                // Rounded to cents: a gross of 250.00 at 10 gives a discount of 25.00.
                osOficina.valo_desconto = Math.Round((osOficina.valo_bruto * percDesconto) / 100, 2);

                // Columns 3 to 6 of the item grid are locked while the order carries a discount
                // and unlocked when it is zero, so item values cannot be edited under an
                // order-level discount.
                for (var i = 3; i <= 6; i++)
                    itensVendaDataGrid.Columns[i].IsReadOnly = osOficina.valo_desconto > 0;
            }
        }

        /// <summary>
        /// The value must parse and may not exceed the gross value; otherwise the stored discount
        /// is written back and focus returns to the box.
        /// </summary>
        private void valorDescontoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            var desconto = 0m;

            if (!decimal.TryParse(valorDescontoVendaTextBox.Text, out desconto) || (desconto > osOficina.valo_bruto))
            {
                valorDescontoVendaTextBox.Text = $"{osOficina.valo_desconto:n2}";
                valorDescontoVendaTextBox.Focus();
            }

            else
            {
                // The zero-gross guard avoids dividing by zero, and an unchanged value leaves the
                // stored percentage as it was. Example: a discount of 30 on a gross of 200 gives
                // 15.00 percent.
                if (osOficina.valo_bruto != 0 && osOficina.valo_desconto != desconto)
                {
                    osOficina.valo_desconto = desconto;
                    osOficina.perc_desconto = Math.Round((osOficina.valo_desconto / (osOficina.valo_bruto)) * 100, 2);
                }

                for (int i = 3; i <= 6; i++)
                    itensVendaDataGrid.Columns[i].IsReadOnly = (osOficina.valo_desconto > 0);

                // Unlike the percentage box, this path recomputes the totals at once.
                AtualizaTotais();
            }
        }

        /// <summary>
        /// Opens the installments detail only when its button is enabled, so a double click obeys
        /// the same gating as the button.
        /// </summary>
        private void ParcelasDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (detalharParcelasButton.IsEnabled)
                DetalharParcelasButton_OnClick(null, null);
        }

        /// <summary>
        /// Adds registered products or services through a selection dialog. It stops at the first
        /// failed check: permission, an order already turned into a sale, a status other than A, no
        /// seller, an invalid form, a changed date or an unknown payment method.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoCadastradoTL,
                TipoPermissao.Incluir, Window.GetWindow(this)))
                return;
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, essa Ordem de Serviço já virou venda. Seus itens não podem ser alterados.",
                    CorFundo.Vermelha);

                return;
            }

            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, esta O.S. não está EM ANDAMENTO.",
                    CorFundo.Vermelha);

                return;
            }

            if (vendedorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, Informe o VENDEDOR antes de se inserir novos produtos.",
                    CorFundo.Vermelha);

                vendedorTextBox.Focus();

                return;
            }

            var formValido = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!formValido)
            {
                vendedorComboBox.Focus();
                return;
            }

            var codiFormaPagamento = itemAtual.codi_forma_pagamento;

            // When the view is adding a new order or ItemAlterado has no date, ItemAlterado takes
            // the current date so the comparison below passes. Otherwise items cannot be added
            // while the date differs from the one held in ItemAlterado.
            if (ItemAlterado != null)
            {
                if (View.IsAddingNew || ItemAlterado.data_ordem_servico_oficina == null)
                    ItemAlterado.data_ordem_servico_oficina = itemAtual.data_ordem_servico_oficina;

                if ((ItemAlterado.data_ordem_servico_oficina != itemAtual.data_ordem_servico_oficina))
                {
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.",
                        CorFundo.Vermelha);

                    return;
                }
            }

            if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, selecione corretamente a FORMA DE PAGAMENTO.",
                    CorFundo.Vermelha);

                formaPagamentoComboBox.Focus();
                return;
            }

            // The Any check above guarantees First finds the payment method here.
            var formaPagamentoPorCodigo =
                Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);
            // An order with no client, or client 0, falls back to the payment method's default
            // client, or to 0 when it has none.
            if (itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                itemAtual.codi_relacionamento_cliente = 1;
                itemAtual.codi_relacionamento_cliente = formaPagamentoPorCodigo.codi_cliente_padrao ??
                                                  0;
            }

            // The cast of the order date requires the order to have a date.
            var selecao = new SelecaoItemOSOficina(formaPagamentoPorCodigo,
                itemAtual.codi_relacionamento_cliente ?? 0,
                (DateTime) itemAtual.data_ordem_servico_oficina, itemAtual, false)
            {Owner = Window.GetWindow(this)};

            selecao.SelecaoSucesso += (o, v) =>
            {
                // Each confirmed item deletes all installments of the order from the context, as
                // the total they were made for is about to change.
                var parcelasParaRemover = itemAtual.ralritor_o_s_oficina_parcela.ToList();

                if (parcelasParaRemover.Any())
                {
                    foreach (var parcela in itemAtual.ralritor_o_s_oficina_parcela.ToList())
                        Contexto.ralritor_o_s_oficina_parcela.DeleteObject(parcela);
                }

                // The selection screen is cleared for the next item only when the item was posted
                // and the record saved. The grid then scrolls to its last row.
                if (LancaItemIncluido(itemAtual, selecao.ItemAtual)) selecao.LimparTela();
                barraRolagemItemFinal();
            };

            selecao.ShowDialog();

            // Focus passes through the date box first. The else belongs to the inner if, so with
            // no items focus stays on the date box. With items it goes to the discount box, or to
            // the payment method when that box cannot take focus.
            dataVendaTextBox.Focus();

            if (itensVendaDataGrid.Items.Count > 0)
                if (percDescontoVendaTextBox.Focusable)
                    percDescontoVendaTextBox.Focus();
                else
                    formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// Runs the same checks as the registered-item inclusion under its own permission, but
        /// confirmed items go to the unregistered-item collection and move no stock.
        /// </summary>
        private void incluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoNaoCadastradoTL,
                TipoPermissao.Incluir, Window.GetWindow(this)))
                return;

            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, essa Ordem de Serviço já virou venda. Seus itens não podem ser alterados.",
                    CorFundo.Vermelha);

                return;
            }

            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, esta O.S. não está EM ANDAMENTO.",
                    CorFundo.Vermelha);

                return;
            }

            if (vendedorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, Informe o VENDEDOR antes de se inserir novos produtos.",
                    CorFundo.Vermelha);

                vendedorTextBox.Focus();

                return;
            }

            var formValido = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!formValido)
            {
                vendedorComboBox.Focus();
                return;
            }

            var codiFormaPagamento = itemAtual.codi_forma_pagamento;

            if (ItemAlterado != null)
            {
                if (View.IsAddingNew || ItemAlterado.data_ordem_servico_oficina == null)
                    ItemAlterado.data_ordem_servico_oficina = itemAtual.data_ordem_servico_oficina;

                if ((ItemAlterado.data_ordem_servico_oficina != itemAtual.data_ordem_servico_oficina))
                {
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.",
                        CorFundo.Vermelha);

                    return;
                }
            }

            if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, selecione corretamente a FORMA DE PAGAMENTO.",
                    CorFundo.Vermelha);

                formaPagamentoComboBox.Focus();
                return;
            }

            var formaPagamentoPorCodigo =
                Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);
            if (itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                itemAtual.codi_relacionamento_cliente = 1;
                itemAtual.codi_relacionamento_cliente = formaPagamentoPorCodigo.codi_cliente_padrao ??
                                                  0;
            }

            var selecao = new SelecaoItemNaoCadOSOficina(itemAtual) {Owner = Window.GetWindow(this)};

            selecao.SelecaoSucesso += (o, v) =>
            {
                var parcelasParaRemover = itemAtual.ralritor_o_s_oficina_parcela.ToList();

                if (parcelasParaRemover.Any())
                {
                    foreach (var parcela in itemAtual.ralritor_o_s_oficina_parcela.ToList())
                        Contexto.ralritor_o_s_oficina_parcela.DeleteObject(parcela);
                }

                // Here the item is added, the totals are redone and the record is written directly
                // rather than through LancaItemIncluido. The screen is cleared only after a
                // successful save.
                itemAtual.ralritor_o_s_oficina_item_nao_cad.Add(selecao.ItemAtualOSOficinaNaoCad);
                AtualizaTotais();
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) selecao.LimparTela();
            };

            selecao.ShowDialog();

            dataVendaTextBox.Focus();

            // Focus follows the same dangling-else rule as above, but counts the rows of the
            // unregistered-item grid.
            if (itensNaoCadVendaDataGrid.Items.Count > 0)
                if (percDescontoVendaTextBox.Focusable)
                    percDescontoVendaTextBox.Focus();
                else
                    formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// The aircraft field wins when both panels are visible; with neither visible, focus does
        /// not move.
        /// </summary>
        private void FocarAeronaveVeiculoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (aeronaveStackPanel.Visibility == Visibility.Visible)
                aeronaveComboBox.Focus();
            else if (veiculoStackPanel.Visibility == Visibility.Visible)
                veiculoComboBox.Focus();
        }

        private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// Edits installments in a dialog and copies its result back into the order's collection
        /// when it closes.
        /// </summary>
        private void DetalharParcelasButton_OnClick(object sender, RoutedEventArgs e)
        {
            var selecaoParcela = new SelecaoParcelas((ralritor_o_s_oficina) View.CurrentItem, Contexto);

            // Closed runs before ShowDialog returns, so the collection is rebuilt before the
            // refresh below. Existing installments are removed one by one through a copied list,
            // so the collection is never enumerated while it changes.
            selecaoParcela.Closed += (o, v) =>
            {
                List<ralritor_o_s_oficina_parcela> parcelas = ((ralritor_o_s_oficina)View.CurrentItem).ralritor_o_s_oficina_parcela.ToList();
                while (parcelas.Any())
                {
                    ((ralritor_o_s_oficina)View.CurrentItem).ralritor_o_s_oficina_parcela.Remove(parcelas.First());
                    parcelas.RemoveAt(0);
                }
                // Each returned installment replaces any entry with the same code before being
                // added, so no code appears twice.
                foreach (var parcela in selecaoParcela.Parcelas.ToList())
                {
                    ralritor_o_s_oficina_parcela parcelaRemover = ((ralritor_o_s_oficina)View.CurrentItem).ralritor_o_s_oficina_parcela.FirstOrDefault(p => p.codi_ordem_servico_oficina_parcela == parcela.codi_ordem_servico_oficina_parcela);
                    if (parcelaRemover != null)
                        ((ralritor_o_s_oficina)View.CurrentItem).ralritor_o_s_oficina_parcela.Remove(parcelaRemover);
                    ((ralritor_o_s_oficina)View.CurrentItem).ralritor_o_s_oficina_parcela.Add(parcela);
                }
            };

            selecaoParcela.Owner = Window.GetWindow(this);

            selecaoParcela.ShowDialog();

            // StoreWins reloads the installment entities from the database, so their stored values
            // replace unsaved changes to those entities.
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins,
                (View.CurrentItem as ralritor_o_s_oficina).ralritor_o_s_oficina_parcela);
        }

        /// <summary>
        /// Any value the installments grid writes back to its source recomputes the totals.
        /// </summary>
        private void ParcelasDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotais();
        }

        /// <summary>
        /// Clears every discount on the items and on the order, then recomputes the totals. Each
        /// item total goes back to unit price times quantity, so 3 at 12.50 gives 37.50.
        /// </summary>
        private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
        {
            foreach (var item in (View.CurrentItem as ralritor_o_s_oficina).ralritor_o_s_oficina_item)
            {
                item.valo_desconto = 0;
                item.perc_desconto = 0;
                item.valo_total = item.valo_unitario * item.qtde_produto;
            }

            (View.CurrentItem as ralritor_o_s_oficina).perc_desconto = 0;
            (View.CurrentItem as ralritor_o_s_oficina).valo_desconto = 0;

            AtualizaTotais();
        }

        /// <summary>
        /// Adds an item that a selection window confirmed, as the sale adds its items: the item
        /// goes on the order, its quantity leaves stock (in base units when given in the
        /// package) as its deletion puts it back, the totals are redone and the order is written.
        /// </summary>
        private bool LancaItemIncluido(ralritor_o_s_oficina itemAtual, ralritor_o_s_oficina_item itemProduto)
        {
            // First throws when the product is not found. The item is attached to the order before
            // stock and totals change.
            var produto = Contexto.ralritor_produto.First(p => p.codi_produto == itemProduto.codi_produto);
            itemAtual.ralritor_o_s_oficina_item.Add(itemProduto);
            // Quantities in the package unit are converted to base units, so 2 packages of 12
            // remove 24 from stock. Any other unit removes the quantity itself.
            var qtdeBaixa = itemProduto.qtde_produto * (itemProduto.codi_unidade_medida == produto.codi_unidade_medida_embalagem ? produto.qtde_unidade_embalagem : 1);
            // Quantity and cost are passed negated as a write-off under PREVENDA. Company 0 is
            // used when stock is not kept per company.
            GerenciadorEstoqueProdutos.AtualizaEstoque(produto, itemProduto.codi_combinacao_grade ?? 0, itemProduto.data_baixa_estoque.Value,
                -qtdeBaixa, -itemProduto.cust_total, "PREVENDA", (SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");
            AtualizaTotais();
            // The caller uses this save result to decide whether to clear the selection screen.
            return TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// With fewer than 8 rows nothing scrolls. Otherwise the last row is brought into view, and
        /// UpdateLayout applies the scroll at once.
        /// </summary>
        private void barraRolagemItemFinal()
        {
            if (itensVendaDataGrid.Items.Count < 8)
                return;

            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
        }

        /// <summary>
        /// Validates and applies an edited item cell, and recomputes the item's unit price,
        /// discount and total for the column edited. It moves stock when the quantity changed, then
        /// recomputes the order totals and saves. Setting e.Cancel rejects the typed value.
        /// </summary>
        private void ItensVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoCadastradoTL,
                    TipoPermissao.Alterar, Window.GetWindow(this)))
                return;

            // The row comes from the first selected cell, and a row that is not an order item
            // cancels the edit.
            var itemEditado = itensVendaDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_item;

            if (itemEditado == null)
            {
                e.Cancel = true;
                return;
            }

            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            // Items of an order already turned into a sale are rejected without a message.
            if (itemAtual.codi_venda != 0)
            {
                e.Cancel = true;
                return;
            }

            // Items that match a service to execute by product code can only be changed through
            // the services grid.
            if (itemAtual.ralritor_o_s_oficina_servico_executar.Any(p => p.codi_produto == itemEditado.codi_produto))
            {
                e.Cancel = true;
                MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, a Quantidade e Valor desse SERVIÇO só pode ser alterado através da Grade de Serviços a Executar !",
                    CorFundo.Laranja);
                return;
            }

            if (itemEditado.stat_somente_custo == true)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, esse item foi lançado SOMENTE como CUSTO da O.S.\n" +
                    "É possível alterá-lo na Grade de Custo da O.S.",
                    CorFundo.Vermelha);

                e.Cancel = true;
                // Besides cancelling, an Escape key press is simulated so the cell also leaves
                // edit mode.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }

            var empresa = (View.CurrentItem as ralritor_o_s_oficina).codi_empresa;
            var conteudo = 0m;

            // The editing element is taken as a TextBox, and text that is not a number cancels the
            // edit.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out conteudo))
            {
                e.Cancel = true;
                return;
            }

            // The header text picks the branch below, so headers must match these strings exactly.
            // Any other header changes no value but still recomputes totals and saves.
            var coluna = e.Column.Header.ToString();

            // Negative values are rejected in every column, and a quantity must also be above
            // zero.
            if ((conteudo < 0) ||
                ((coluna == "Quantidade") && (conteudo <= 0)) ||
                ((coluna == "Valor Unitário") && (conteudo < 0)) ||
                ((coluna == "Valor Total") && (conteudo < 0)))
            {
                e.Cancel = true;
                return;
            }

            // Without permission to change unit prices, a price below the table price for the
            // item's unit and payment method is reset to the table price and the edit is
            // cancelled. With a table price of 25, typing 20 leaves 25.
            if (coluna == "Valor Unitário" && !PermiteAlterarPrecoUnitario)
            {
                var forma = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);

                var precoTabela = GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto,
                                                                itemEditado.codi_unidade_medida,
                                                                forma);
                if (conteudo < precoTabela)
                {
                    itemEditado.valo_unitario = precoTabela;
                    e.Cancel = true;
                    return;
                }
            }

            // qtdeDepois only changes in the Quantidade branch and novoValor only in Valor Total,
            // so stock moves only after a quantity edit.
            var qtdeDepois = itemEditado.qtde_produto;
            var qtdeAntes = itemEditado.qtde_produto;
            var valorAntes = itemEditado.valo_total;
            var novoValor = itemEditado.valo_total;
            var precoUnitario = 0m;
            var quantidade = 0m;
            var desconto = 0m;
            var percDesconto = 0m;

            switch (coluna)
            {
                case "Quantidade":
                    // Products not marked fractional get whole quantities, and a result of 0
                    // becomes 1, so 0.4 rounds to 0 and is stored as 1. Math.Round rounds halves
                    // to even, so 2.5 gives 2.
                    if (!TrataBooleano.EhVerdadeiro(itemEditado.ralritor_produto.stat_unidade_fracionavel))
                    {
                        conteudo = Math.Round(conteudo);
                        if (conteudo == 0)
                            conteudo = 1;
                    }
                    precoUnitario = itemEditado.valo_unitario;
                    quantidade = itemEditado.qtde_produto = conteudo;
                    // The money discount stays fixed and the percentage follows: unit 10, quantity
                    // 3 and discount 6 give 20 percent and a total of 24.
                    desconto = itemEditado.valo_desconto;
                    itemEditado.perc_desconto = desconto == 0 ? 0 : desconto * 100 / (precoUnitario * quantidade);
                    itemEditado.valo_total = (precoUnitario * quantidade) - desconto;
                    qtdeDepois = itemEditado.qtde_produto;

                    break;

                case "Valor Unitário":
                    // Unit prices above 100000, or ones whose gross would fall below the current
                    // discount, are rejected.
                    if (conteudo > 100000 || ((conteudo * itemEditado.qtde_produto) - itemEditado.valo_desconto) < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_unitario = precoUnitario = conteudo;
                    quantidade = itemEditado.qtde_produto;
                    desconto = itemEditado.valo_desconto;
                    // Same rule as for quantity: the money discount stays fixed and the percentage
                    // follows the new unit price.
                    itemEditado.perc_desconto = desconto == 0 ? 0 : desconto * 100 / (precoUnitario * quantidade);
                    itemEditado.valo_total = (precoUnitario * quantidade) - desconto;

                    break;

                case "Desconto (R$)":
                    precoUnitario = itemEditado.valo_unitario;
                    quantidade = itemEditado.qtde_produto;
                    // A discount larger than the gross value is rejected. Example: unit 50,
                    // quantity 2 and a discount of 10 give 10 percent and a total of 90.
                    if (((precoUnitario * quantidade) - conteudo) < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    desconto = itemEditado.valo_desconto = conteudo;
                    itemEditado.perc_desconto = desconto == 0 ? 0 : desconto * 100 / (precoUnitario * quantidade);
                    itemEditado.valo_total = (precoUnitario * quantidade) - desconto;

                    break;

                case "Desconto (%)":
                    precoUnitario = itemEditado.valo_unitario;
                    quantidade = itemEditado.qtde_produto;
                    // A percentage over 100 is rejected, and the money discount is not rounded: 15
                    // percent on 2 at 50 gives 15 and a total of 85.
                    if (conteudo > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    percDesconto = itemEditado.perc_desconto = conteudo;
                    itemEditado.valo_desconto = precoUnitario * quantidade * (conteudo / 100);
                    itemEditado.valo_total = (precoUnitario * quantidade) - itemEditado.valo_desconto;
                    break;

                case "Valor Total":
                    // The unit price implied by the new total may not exceed 100000.
                    if (conteudo / itemEditado.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    novoValor = itemEditado.valo_total = conteudo;
                    quantidade = itemEditado.qtde_produto;
                    var diferenca = novoValor - valorAntes;
                    // A higher total keeps the discount and raises the unit price by the
                    // difference per unit, so a total going from 80 to 100 on 4 units adds 5 to
                    // each.
                    if (diferenca > 0)
                        itemEditado.valo_unitario += (diferenca / quantidade);
                    else if (diferenca < 0)
                    {
                        // Example: quantity 4 at a table price of 25 and a new total of 90 give a
                        // line discount of 10. The discount is measured against the table price for
                        // the payment method, so a unit price changed before goes back to it; a total
                        // still at or above the table value keeps no discount and sets the unit price.
                        var forma = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);
                        itemEditado.valo_desconto = Math.Max(GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto,
                                                                        itemEditado.codi_unidade_medida,
                                                                        forma) * quantidade - novoValor, 0);
                        // Here percDesconto holds the money discount. In the example of 4 at 25
                        // with a discount of 10, the unit price is (90 + 10) / 4 = 25 and the
                        // percentage is 10 * 100 / 100 = 10.
                        percDesconto = itemEditado.valo_desconto;
                        itemEditado.valo_unitario = (novoValor + percDesconto) / quantidade;
                        itemEditado.perc_desconto = percDesconto == 0 ? 0 : percDesconto * 100 / (itemEditado.valo_unitario * quantidade);
                    }

                    break;
            }

            // Stock is compared in base units, with packages multiplied by their unit count.
            // Before minus after returns stock when the quantity drops, so 5 to 3 gives back 2,
            // and takes more out when it rises. The cost argument works out to 0, because
            // novoValor is unchanged whenever the quantity changed.
            if (qtdeAntes != qtdeDepois)
            {
                var qtdeEstoqueAntes = qtdeAntes;
                var qtdeEstoqueDepois = qtdeDepois;

                if (itemEditado.codi_unidade_medida == itemEditado.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    qtdeEstoqueAntes = qtdeAntes * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                    qtdeEstoqueDepois = qtdeDepois * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                }

                if (qtdeEstoqueAntes != qtdeEstoqueDepois)
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemEditado.ralritor_produto, itemEditado.codi_combinacao_grade ?? 0, itemEditado.data_baixa_estoque.Value, (qtdeEstoqueAntes - qtdeEstoqueDepois), (novoValor - valorAntes), "PREVENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? empresa : 0).Value, false, "B");
            }

            AtualizaTotais();

            // After the totals, an order-level money discount is turned back into a percentage of
            // the new gross, rounded to two places: 20 on 400 gives 5.00.
            if ((View.CurrentItem as ralritor_o_s_oficina).valo_desconto > 0)
                (View.CurrentItem as ralritor_o_s_oficina).perc_desconto =
                    Math.Round(100*((View.CurrentItem as ralritor_o_s_oficina).valo_desconto /
                                    (View.CurrentItem as ralritor_o_s_oficina).valo_bruto), 2);

            // The save result is not used here.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }
    }
}
