/*
 * Handles edits made in the sale detail screen after the sale is loaded. When the aircraft, animal
 * or payment form is picked, it copies the linked customer and name onto the current sale. When a
 * cell in either item grid is edited, it checks the new value and recalculates quantity, unit
 * price, discount and total. It also zeroes discounts and opens the installment and search popups.
 * Nearly every path works on View.CurrentItem as the sale and ends in AtualizaTotais so the sale
 * totals follow the items; the item-grid edits also save through the parent DetalheBase.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using MensagemAlerta = Titanium.Controles.MensagemAlerta;
using TextBox = Titanium.Controles.TextBox;
using Titanium.Controles;
using Ralritor.Movimento;
using Titanium;
using Titanium.Utilitarios;

// ReSharper disable RedundantExtendsListEntry

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : IDetalheGrid
    {
        private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            formaPagamentoComboBox.Focus();
        }

        private void FocarAeronaveButton_OnClick(object sender, RoutedEventArgs e)
        {
            aeronaveComboBox.Focus();
        }
        private void aeronaveComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs when the binding writes the chosen aircraft code into the sale. It copies the
            // aircraft's linked customer and that customer's name, cut to 45 characters, onto the
            // sale. An empty or zero code changes nothing.
            var itemAtual = View.CurrentItem as ralritor_venda;
            if (itemAtual == null) return;

            var codigoAeronave = itemAtual.codi_aeronave;

            if (codigoAeronave.EstaNuloOuZero()) return;

            // First throws if the code is not in ralritor_aircraft, so the combo must only hold
            // existing codes.
            var aeronave = Contexto.ralritor_aeronave.First(p => p.codi_aeronave == codigoAeronave);

            // An aircraft with no linked customer clears the sale's customer to 0 but leaves
            // nome_consumidor as it was.
            if (aeronave.codi_relacionamento.EstaNuloOuZero())
            {
                itemAtual.codi_relacionamento_cliente = 0;
                return;
            }

            itemAtual.codi_relacionamento_cliente = aeronave.codi_relacionamento;
            itemAtual.nome_consumidor = aeronave.geral_relacionamento.nome_razao_social.Trunca(45);
        }
        
        private void aeronave_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Leaving the combo for any TitaniumButton sends focus to clienteTextBox rather than
            // to the button.
            if (e.NewFocus is TitaniumButton) clienteTextBox.Focus();
        }

        private void AeronavePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the aircraft list as a modal popup and gives it aeronaveComboBox and the
            // AeronaveItem type as the return target for the pick.
            var listaAeronaves = new Ralritor.Cadastro.Aeronaves.ListaAeronaves(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = aeronaveComboBox,
                    TipoComboBoxItem = typeof(Ralritor.Utilitarios.AeronaveItem)
                }
            };

            new Popup(listaAeronaves, Window.GetWindow(this)).ShowDialog();
        }
        
        private void focarAnimalPetVetButton_OnClick(object sender, RoutedEventArgs e)
        {
            animalPetVetComboBox.Focus();
        }

        private void animalPetVetComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Follows the same steps as the aircraft handler, keyed on codi_animal. First throws
            // if the code has no row in ralritor_animal.
            var itemAtual = View.CurrentItem as ralritor_venda;
            if (itemAtual == null) return;

            var codigoanimalPetVet = itemAtual.codi_animal;

            if (codigoanimalPetVet.EstaNuloOuZero()) return;

            var animalPetVet = Contexto.ralritor_animal.First(p => p.codi_animal == codigoanimalPetVet);

            // An animal with no linked customer clears the sale's customer to 0 and keeps the
            // existing consumer name.
            if (animalPetVet.codi_relacionamento.EstaNuloOuZero())
            {
                itemAtual.codi_relacionamento_cliente = 0;
                return;
            }

            itemAtual.codi_relacionamento_cliente = animalPetVet.codi_relacionamento;
            itemAtual.nome_consumidor = animalPetVet.geral_relacionamento.nome_razao_social.Trunca(45);
        }
        
        private void animalPetVet_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Focus that moves from the animal combo to a TitaniumButton is sent on to
            // clienteTextBox.
            if (e.NewFocus is TitaniumButton) clienteTextBox.Focus();
        }
        private void animalPetVetPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Shows the animal list as a modal popup, with animalPetVetComboBox and
            // AnimalPetVetItem as the return target.
            var listaAnimalPetVet = new Ralritor.Cadastro.PetVet.Animal.ListaAnimal(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = animalPetVetComboBox,
                    TipoComboBoxItem = typeof(Ralritor.Utilitarios.AnimalPetVetItem)
                }
            };

            new Popup(listaAnimalPetVet, Window.GetWindow(this)).ShowDialog();
        }

        private void DetalharParcelasButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda;

            // A sale with no installments gets a simulated F9 key press instead of the selection
            // dialog.
            if (!itemAtual.ralritor_venda_parcela.Any())
            {
                KeyboardSimulator.KeyPress(Keys.F9);
            }
            else
            {
                var selecaoParcelas = new SelecaoParcelas((ralritor_venda)View.CurrentItem, Contexto)
                {
                    Owner = Window.GetWindow(this)
                };
                
                // When the dialog closes, the sale's timestamp is set to the current time whatever
                // the dialog did.
                selecaoParcelas.Closed += delegate (object remetente, EventArgs eventArgs)
                {
                    itemAtual.timestamp = DateTime.Now;
                };
                selecaoParcelas.ShowDialog();
                // After the modal dialog returns, a simulated Tab moves focus on from the button.
                KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }
        
        private void ParcelasDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Any change written through the installment grid recomputes the sale totals.
            AtualizaTotais(View.CurrentItem as ralritor_venda);
        }

        private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda;
            // Each item loses its discount and gets total = unit price × quantity rounded to 2
            // places. For example, 10.555 × 2 = 21.11. The sale-level discount is then cleared
            // before totals are recomputed.
            foreach (var ralritor_venda_item in itemAtual.ralritor_venda_item)
            {
                ralritor_venda_item.valo_desconto = 0;
                ralritor_venda_item.perc_desconto = 0;
                ralritor_venda_item.valo_total = Math.Round((decimal) (ralritor_venda_item.valo_unitario * ralritor_venda_item.qtde_produto), 2);
            }

            itemAtual.perc_desconto = 0;
            itemAtual.valo_desconto = 0;

            AtualizaTotais(itemAtual);
        }

        private void barraRolagemItemFinal()
        {
            // Grids with fewer than 9 rows are not scrolled.
            if (itensVendaDataGrid.Items.Count < 9) return;

            // Brings the last row into view. UpdateLayout then runs the layout pass at once so the
            // scroll takes effect before further code runs.
            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
        }

        /// <summary>
        /// Validates the edited cell of a registered item and recalculates the item by column, as
        /// the pre-sale does; a change of quantity moves the stock by the difference, then the
        /// sale's totals are updated and the sale is written.
        /// </summary>
        private void ItensVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The edited row comes from the first selected cell, so a non-item row yields null and
            // the edit is cancelled below.
            var itemEditado = itensVendaDataGrid.SelectedCells.First().Item as ralritor_venda_item;
            var itemVenda = View.CurrentItem as ralritor_venda;
            decimal valorNovo;
            // The column header text chooses the rule. A header that matches no case reaches
            // default and returns without cancelling, so the grid commits the typed value with no
            // recalculation.
            var coluna = e.Column.Header.ToString();
            // Rejects the edit for a sale in status "F", for text that does not parse as a decimal
            // in the current culture, for a negative value, and for a quantity of zero.
            if (itemEditado == null || itemVenda.situ_venda == "F" || !decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out valorNovo) ||
                valorNovo < 0 || (coluna == "Quantidade" && valorNovo <= 0))
            {
                e.Cancel = true;
                return;
            }

            // Without PermiteAlterarPrecoUnitario, the unit price may not go below the product's
            // original price for this unit and payment form. Raising it is still allowed.
            if (coluna == "Valor Unitário" && !PermiteAlterarPrecoUnitario &&
                valorNovo < Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, itemEditado.codi_unidade_medida, itemVenda.cash_forma_pagamento))
            {
                e.Cancel = true;
                return;
            }

            // Null fields count as 0. qtde starts at the old quantity so the other columns are
            // checked against the current quantity.
            decimal totalAnterior = itemEditado.valo_total ?? 0, qtdeAntiga = itemEditado.qtde_produto ?? 0;
            decimal valorUnitario = itemEditado.valo_unitario ?? 0, qtde = qtdeAntiga, desconto = itemEditado.valo_desconto ?? 0;
            switch (coluna)
            {
                case "Quantidade":
                    // A product whose unit is not fractional rejects values such as 2.5, while 3
                    // or 3.0 pass.
                    if (!TrataBooleano.EhVerdadeiro(itemEditado.ralritor_produto.stat_unidade_fracionavel) && valorNovo != Math.Truncate(valorNovo))
                    {
                        e.Cancel = true;
                        return;
                    }
                    qtde = valorNovo;
                    break;
                case "Valor Unitário":
                    // The price is capped at 100000, and the new gross must still cover the
                    // existing discount. For example, quantity 2 with discount 5 rejects a price
                    // of 2, since 4 − 5 < 0.
                    if (valorNovo > 100000 || valorNovo * qtde - desconto < 0) { e.Cancel = true; return; }
                    valorUnitario = valorNovo;
                    break;
                case "Desconto (R$)":
                    // A money discount larger than unit price × quantity is refused.
                    if (valorUnitario * qtde - valorNovo < 0) { e.Cancel = true; return; }
                    desconto = valorNovo;
                    break;
                case "Desconto (%)":
                    if (valorNovo > 100) { e.Cancel = true; return; }
                    // For example, unit 10, quantity 3 and 10% give a discount of 3.
                    desconto = valorUnitario * qtde * (valorNovo / 100);
                    break;
                case "Valor Total":
                    // Refuses a total whose per-unit value would exceed 100000.
                    if (valorNovo / qtde > 100000) { e.Cancel = true; return; }
                    // A raised total goes into the unit price, a lowered one into the discount.
                    if (valorNovo > totalAnterior) valorUnitario += (valorNovo - totalAnterior) / qtde;
                    else desconto += totalAnterior - valorNovo;
                    break;
                default:
                    return;
            }
            // All five fields are written back from the locals, including the ones not edited.
            itemEditado.qtde_produto = qtde;
            itemEditado.valo_unitario = valorUnitario;
            itemEditado.valo_desconto = desconto;
            // A zero discount gives 0% directly, which avoids dividing by a gross that may be
            // zero.
            itemEditado.perc_desconto = desconto == 0 ? 0 : desconto * 100 / (valorUnitario * qtde);
            // Only the gross is rounded. For example, unit 10, quantity 3, discount 5 gives a
            // total of 25 and a percentage of 16.67%.
            itemEditado.valo_total = Math.Round(valorUnitario * qtde, 2) - desconto;

            // Stock moves only when the quantity changed, by the old quantity minus the new. The
            // amount is positive when the quantity drops and negative when it rises.
            if (qtde != qtdeAntiga)
            {
                // If the item is sold in the product's package unit, the movement is multiplied by
                // units per package. For example, going from 1 to 2 packages of 12 moves −12.
                var fator = itemEditado.codi_unidade_medida == itemEditado.ralritor_produto.codi_unidade_medida_embalagem ? itemEditado.ralritor_produto.qtde_unidade_embalagem : 1;
                // The cost moved is unit cost × quantity change × factor, rounded to 2 places. The
                // company code is passed only when stock is kept per company, otherwise 0.
                Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(itemEditado.ralritor_produto, itemEditado.codi_combinacao_grade ?? 0, itemVenda.data_venda.Value.Date,
                    (qtdeAntiga - qtde) * fator, Math.Round((itemEditado.cust_unitario ?? 0) * (qtdeAntiga - qtde) * fator, 2), "VENDA",
                    Titanium.Login.SeparaEstoquePorEmpresa ? itemVenda.codi_empresa ?? 0 : 0);
            }
            AtualizaTotais(itemVenda);
            // The sale is saved immediately after every accepted item edit.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        private void ItensNaoCadVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Applies the same edits to the grid of non-registered items, which have non-nullable
            // value fields and no stock movement.
            var itemAtual = itensNaoCadVendaDataGrid.SelectedCells.First().Item as ralritor_venda_item_nao_cad;
            
            var itemVenda = View.CurrentItem as ralritor_venda;
            // The null or "F"-status branch only sets Cancel. The else block holds the rest, so
            // nothing after it runs.
            if(itemAtual == null || itemVenda.situ_venda == "F")
            { 
                e.Cancel = true;
            }
            else
            {
                var valorNovo = 0M;
                
                if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out valorNovo))
                {
                    e.Cancel = true;
                   return;
                }

                var headerDataGrid = e.Column.Header.ToString();

                if (valorNovo < 0 ||
                   (headerDataGrid == "Quantidade" && valorNovo <= 0) ||
                   (headerDataGrid == "Valor Unitário" && valorNovo < 0) ||
                    (headerDataGrid == "Valor Total" && valorNovo < 0))
                {
                    e.Cancel = true;
                    return;
                }

                // Holds the total before the edit, which the "Valor Total" case uses to work out
                // the difference.
                var anterior = itemAtual.valo_total;
                var atual = itemAtual.valo_total;
                var valoUnit = 0M;
                var qttdProduto = 0M;
                var valorDesconto = 0M;
                
                switch (headerDataGrid)
                {
                    case "Quantidade" :
                        valoUnit = itemAtual.valo_unitario;
                        // The new quantity is stored on the item and in the local at once. The
                        // discount percentage and total are then rebuilt from it.
                        qttdProduto = itemAtual.qtde_produto = valorNovo;
                        valorDesconto = itemAtual.valo_desconto;
                        itemAtual.perc_desconto = valorDesconto != 0 ? valorDesconto * 100 / (valoUnit * qttdProduto) : 0;
                        itemAtual.valo_total = Math.Round(valoUnit * qttdProduto, 2) - valorDesconto;
                        break;

                    case "Valor Unitário" :
                        // Uses the same 100000 cap and the same check that the gross covers the
                        // existing discount as the registered-item grid.
                        if (valorNovo > 100000 || valorNovo * itemAtual.qtde_produto - itemAtual.valo_desconto < 0)
                        {
                            e.Cancel = true;
                            return;
                        }
                        itemAtual.valo_unitario = valoUnit = valorNovo;
                        qttdProduto = itemAtual.qtde_produto;
                        valorDesconto = itemAtual.valo_desconto;
                        itemAtual.perc_desconto = valorDesconto != 0 ? valorDesconto * 100 / (valoUnit * qttdProduto) : 0;
                        itemAtual.valo_total = Math.Round(valoUnit * qttdProduto, 2) - valorDesconto;
                        break;

                    case "Desconto (R$)":
                        valoUnit = itemAtual.valo_unitario;
                        qttdProduto = itemAtual.qtde_produto;
                        // Refuses a discount above unit price × quantity, so the total cannot go
                        // negative.
                        if (valoUnit * qttdProduto - valorNovo < 0)
                        {
                            e.Cancel = true;
                            return;
                        }
                            
                        itemAtual.valo_desconto = valorDesconto = valorNovo;
                        itemAtual.perc_desconto = valorDesconto != 0 ? valorDesconto * 100 / (valoUnit * qttdProduto) : 0;
                        itemAtual.valo_total = Math.Round(valoUnit * qttdProduto, 2) - valorDesconto;
                        break;

                    case "Desconto (%)":
                        valoUnit = itemAtual.valo_unitario;
                        qttdProduto = itemAtual.qtde_produto;
                        if (valorNovo > 100)
                        {
                            e.Cancel = true;
                            return;
                        }
                        
                        var percentual = 0M;
                        
                        itemAtual.perc_desconto = percentual = valorNovo;
                        // For example, unit 8, quantity 5 and 25% give a discount of 10 and a
                        // total of 30.
                        itemAtual.valo_desconto = valoUnit * qttdProduto * (percentual / 100);
                        itemAtual.valo_total = Math.Round(valoUnit * qttdProduto, 2) - itemAtual.valo_desconto;
                        break;

                    case "Valor Total":
                        if (valorNovo/itemAtual.qtde_produto > 100000)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // The typed total is stored as is. A rise is added to the unit price and a
                        // drop to the discount. For example, 40 → 50 on quantity 5 adds 2 per
                        // unit, and 40 → 30 adds 10 of discount.
                        atual = itemAtual.valo_total = valorNovo;
                        qttdProduto = itemAtual.qtde_produto;
                        var desconto = atual - anterior;

                        if (desconto > 0)
                            itemAtual.valo_unitario += (desconto) / qttdProduto;
                        
                        else if (desconto < 0)
                        {
                            itemAtual.valo_desconto += (-desconto);
                            valorDesconto = itemAtual.valo_desconto;
                            // After a drop, the percentage is recomputed from the new discount
                            // over unit price × quantity.
                            itemAtual.perc_desconto = valorDesconto != 0 ? valorDesconto * 100 / (itemAtual.valo_unitario * qttdProduto) : 0;
                       }
                        break;
                }
                
                // Once the item totals are updated, a sale that carries a discount gets its
                // percentage reset from the new gross. For example, 10 on 200 gives 5.00.
                AtualizaTotais(itemVenda);

                if (itemVenda.valo_desconto > 0)
                {
                    itemVenda.perc_desconto = Math.Round((decimal) (100 * (itemVenda.valo_desconto / itemVenda.valo_bruto)), 2);
                }
                
                // As with registered items, each accepted edit is saved at once.
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }
        }

        private void ItensNaoCadVendaDataGrid_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Delete is marked handled so the grid does not remove the row itself. The row is
            // removed through the exclude button's handler with null arguments instead.
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                e.Handled = true;
                if (!itensNaoCadVendaDataGrid.CelulaSelecionada.IsEditing)  // O botão deletar item não funciona enquanto edita a célula, por isso precisa do if
                {
                    excluirItemNaoCadButton_OnClick(null, null);
                }
            }
        }

        public void itensVendaDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Cell focus handling for the item grid is passed to the shared DataGridEditavel
            // handlers.
            DataGridEditavel.ItensDataGridCell_GotFocus(sender, e);
        }

        public void itensVendaDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            DataGridEditavel.ItensDataGridCell_LostFocus(sender, e);
        }

        private void formaPagamentoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Does nothing when the company parameter for a predefined walk-in customer is "S" or
            // the login works with real-estate buying and selling.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_CLIENTE_VENDA_AVULSA_PREDEFINIDO_SN) == "S" || Titanium.Login.AtividadeImobiliariaCompraVenda) return;

            var itemAtual = View.CurrentItem as ralritor_venda;

            // Returns for statuses contained in "FC".
            if ("FC".Contains(itemAtual.situ_venda)) return;

            if (itemAtual.codi_forma_pagamento.EstaNuloOuZero()) return;

            var codigoFormaPagamento = itemAtual.codi_forma_pagamento;

            // First throws if the chosen code has no row in cash_forma_pagamento.
            var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

            var clientePadrao = Contexto.geral_relacionamento
                                        .FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

            // Aplica o cliente padrão da forma de pagamento, se existir, somente se o cliente atual seja CF ou " " (vazio)
            if (clientePadrao == null || Contexto.cash_forma_pagamento.Any(p => p.codi_cliente_padrao == itemAtual.codi_relacionamento_cliente) || clientePadrao.nume_codigo_reduzido < 11)
            {

                // A payment form with no default customer sets customer 1 when its modality is 1,
                // and 0 otherwise.
                if (formaPagamento.codi_cliente_padrao.EstaNuloOuZero())
                    itemAtual.codi_relacionamento_cliente = formaPagamento.codi_modalidade_venda == 1 ? (short)1 : (short)0;
                else
                    itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao;
            }
            // The name is taken from the customer now set on the sale.
            var clienteAtual = Contexto.geral_relacionamento
                                       .FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
            // The consumer name is filled only when still empty, so a typed name is kept.
            if (string.IsNullOrEmpty(itemAtual.nome_consumidor) && clienteAtual != null)
                itemAtual.nome_consumidor = clienteAtual.nome_razao_social.Trunca(45);

            // Verificando se todas as formas de pagamento são com percentua 0 e se o itemAtual tem itens
            var itensSemPercentual = !itemAtual.ralritor_venda_item.Any() || !Contexto.cash_forma_pagamento.Any(p => (p.nume_preco_base > 1 || p.perc_auto_acrescimo > 0));

            if (itensSemPercentual)
                return;

            // The question is asked only when the parameter is "S", the sale has a codi_orcamento,
            // and that record's payment form differs from the sale's. Answering Não keeps the
            // current prices.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_PERGUNTA_SE_ATUALIZA_PRECOS_AO_MUDAR_FORMA_DE_PAGAMENTO_SN) == "S" && !itemAtual.codi_orcamento.EstaNuloOuZero())
            {
                var orcamento = Contexto.ralritor_orcamento.FirstOrDefault(p => p.codi_orcamento == itemAtual.codi_orcamento);

                if (orcamento != null && orcamento.codi_forma_pagamento != itemAtual.codi_forma_pagamento &&
                    MensagemAlerta.Pergunta("A Forma de Pagamento mudou, posso atualizar os Preços ?", CorFundo.Amarelo, BotoesVisiveis.SimNao, 0) == BotaoSelecao.Nao)
                    return;
            }

            var dataHoraAtual = DateTime.Now;

            //Flag indicando se existe alguma promoção em aberto em produtos do itemAtual
            // ReSharper disable once PossibleInvalidOperationException// Possibilidades negativas tratadas no código
            var existePromocaoEmProdutos = Contexto.ralritor_promocao_produto.Any
                (
                    p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual
                );

            // Holds the item discount sum so that a change after repricing can be detected.
            var descontoAnterior = itemAtual.ralritor_venda_item.Sum(p => p.valo_desconto);

            // Iterates a list copy of the items, so the loop does not enumerate the live
            // collection while prices and promotions are applied.
            foreach (var sitem in itemAtual.ralritor_venda_item.ToList())
            {
                // Não atualiza o preço do item se manual
                // Removendo desconto para depois replicar o acrescimo na função AplicaRegraPrecoPromocao
                if (Titanium.Utilitarios.TrataBooleano.EhVerdadeiro(sitem.stat_preco_manual))
                    continue;

                // Items without a manual price lose their discount and take the product's original
                // price for their unit and the new payment form.
                sitem.valo_desconto = 0;
                sitem.perc_desconto = 0;

                sitem.valo_unitario = Ralritor.Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(sitem.ralritor_produto, sitem.codi_unidade_medida ?? 0, formaPagamento);
                // A positive piece length multiplies the price. For example, 20 × 2.5 gives 50.
                if (sitem.comp_peca_metro > 0)
                    sitem.valo_unitario = sitem.valo_unitario * sitem.comp_peca_metro;

                sitem.valo_total = Math.Round((decimal)(sitem.valo_unitario * sitem.qtde_produto), 2) - sitem.valo_desconto;
                
                // Promotions are applied per item using the sale date, or today when the date is
                // null or the minimum value.
                if (existePromocaoEmProdutos)
                    AplicaRegraPrecoPromocao(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente.GetValueOrDefault(), !itemAtual.data_venda.EstaNullOuMinValue() ? itemAtual.data_venda.Value.Date : DateTime.Today, sitem.codi_produto ?? 0, sitem);                
            }
           
            // If repricing changed the sum of item discounts, the sale-level discount and its
            // percentage are cleared before the totals are recomputed.
            if(descontoAnterior != itemAtual.ralritor_venda_item.Sum(p => p.valo_desconto))
            {
                itemAtual.valo_desconto = 0;
                itemAtual.perc_desconto = 0;
            }

            AtualizaTotais(itemAtual);
        }
    }
}
