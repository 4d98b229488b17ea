/*
 * Handles the end of a cell edit in the tab's item grid. It checks the typed value, recomputes the
 * item's quantity, price, discount and total, moves stock when the quantity changes, copies the
 * values to the linked sale line, and refreshes and saves the totals. The close-account button
 * checks the required fields, then creates or updates a sale from the current tab and opens the
 * installments dialog. After payment it opens the document dialog and deletes the tab. All
 * handlers read the current tab from View.CurrentItem and save through two contexts,
 * ContextoRalritor and Contexto.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using MouseKeyboardLibrary;
using System.Windows.Threading;
using System.Data.Objects;
using Titanium.Utilitarios;
using System.Data.Entity;
using Gourmet;
using Ralritor.Movimento.Venda;
using System.Data.Objects.DataClasses;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    /// Interação lógica para GridDetalheConsumoMesaComanda.xam
    /// </summary>
    public partial class GridDetalheConsumoMesaComanda : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        #region "Eventos do Datagrid"

        /// <summary>
        /// The header text of the edited column decides which field the typed value replaces. In
        /// WPF, setting e.Cancel in CellEditEnding keeps the cell in edit mode, so every early
        /// return below refuses the value rather than applying it.
        /// </summary>
        private void itensConsumoMesaComandaDataGrid_FinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var itemEditado = (this.itensConsumoMesaComandaDataGrid.SelectedCells.FirstOrDefault().Item as gourmet_mesa_controle_item);
            gourmet_mesa_controle itemAtual = (View.CurrentItem as gourmet_mesa_controle);

            // Tabs with status "F" refuse all edits, as do edits with no selected item or a column
            // without a header.
            if (itemEditado == null || e.Column.Header == null || itemAtual.stat_mesa_controle == "F")
            {
                e.Cancel = true;
                return;
            }

            ralritor_venda_item itemVendaEditado = null;
            // The sale item is matched by product code and the tab line's values before this edit,
            // so a product that appears more than once updates its own line; failing that, the
            // first line of the product receives the new values.
            ralritor_venda venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            if (venda != null)
                itemVendaEditado = venda.ralritor_venda_item.FirstOrDefault(p => p.codi_produto == itemEditado.codi_produto && p.qtde_produto == itemEditado.qtde_produto && p.valo_total == itemEditado.valo_total)
                                   ?? venda.ralritor_venda_item.FirstOrDefault(p => p.codi_produto == itemEditado.codi_produto);

            // The item's date is captured before any change and later passed to the stock
            // movement, where .Value requires it to be set.
            DateTime? dataLancamento = itemEditado.data_item;
            Decimal outValue = 0;

            #region ValidaPrecoItem
            // The editing element is treated as a TextBox, and text that decimal.TryParse cannot
            // read in the current culture cancels the edit.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out outValue))
            {
                e.Cancel = true;
                return;
            }

            var colunaEmEdicao = e.Column.Header.ToString();

            // Negative values are refused in every column. Zero is refused only for quantity, unit
            // price and total, so a zero discount is accepted.
            if (outValue < 0 || (colunaEmEdicao == "Quantidade" && outValue <= 0) || (colunaEmEdicao == "Valor Unitário" && outValue <= 0) || (colunaEmEdicao == "Valor Total" && outValue <= 0))
            {
                e.Cancel = true;
                return;
            }

            // When MapaDeMesas.PermiteAlterarPrecoUnitario is false, a new unit price may not go
            // below the product's price list. The list is chosen by the tab's payment form:
            // nume_preco_base 1 uses price 1. Otherwise price 2 is used if positive, else price 1.
            // Example: base 2, prec_unitario1 = 10, prec_unitario2 = 0 gives a minimum of 10.
            if (colunaEmEdicao == "Valor Unitário" && !MapaDeMesas.PermiteAlterarPrecoUnitario)
            {
                var itemDePara = ContextoRalritor.ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto);
                int codigoFormaPagamento = (View.CurrentItem as gourmet_mesa_controle).codi_forma_pagamento.Value;
                var dadosFormaPagamento = ContextoRalritor.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

                Decimal precoMinimo = 0;
                // The item's unit of measure picks unit or packaging prices. If it matches
                // neither, the minimum stays 0 and any positive price passes. If both match, the
                // packaging price wins because it is checked second.
                if (itemEditado.codi_unidade_medida == itemDePara.codi_unidade_medida_unitaria)
                    precoMinimo = (dadosFormaPagamento.nume_preco_base == 1 ? itemDePara.prec_unitario1 : (itemDePara.prec_unitario2 > 0 ? itemDePara.prec_unitario2 : itemDePara.prec_unitario1));

                if (itemEditado.codi_unidade_medida == itemDePara.codi_unidade_medida_embalagem)
                    precoMinimo = (dadosFormaPagamento.nume_preco_base == 1 ? itemDePara.prec_embalagem1 : (itemDePara.prec_embalagem2 > 0 ? itemDePara.prec_embalagem2 : itemDePara.prec_embalagem1));

                // A price below the minimum is not applied: the item's price is set to the minimum
                // and the edit is cancelled.
                if (outValue < precoMinimo)
                {
                    itemEditado.prec_unitario = precoMinimo;
                    e.Cancel = true;
                    return;
                }
            }
            #endregion

            // valorOriginal and quantidadeOriginal both start at the old quantity, and only the
            // quantity case updates valorOriginal, so the stock step below runs only after a
            // quantity edit. valorItemTotalAnterior changes only in the total case, so the value
            // difference it yields is zero elsewhere.
            Decimal valorOriginal = itemEditado.qtde_produto.Value;
            Decimal quantidadeOriginal = itemEditado.qtde_produto.Value;
            Decimal valorItemTotalAnterior = itemEditado.valo_total.Value;
            Decimal valorItemTotalAnteriorOriginal = itemEditado.valo_total.Value;
            Decimal valorItemUnitario = 0;
            Decimal valorItemUnitarioDesconto = 0;
            Decimal valorItemDescontoReais = 0;
            Decimal valorItemDescontoPercentual = 0;

            #region "ValidaAlteracaoQuantidade"
            switch (colunaEmEdicao)
            {
                case "Quantidade":
                    // Products without a fractional unit get a rounded quantity. Math.Round on
                    // decimal rounds halves to even, so 2.5 becomes 2, and a result of 0 (for
                    // example from 0.4) becomes 1.
                    if (!(ContextoRalritor.ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto).stat_unidade_fracionavel ?? false))
                        outValue = Math.Round(outValue) == 0 ? 1 : Math.Round(outValue);

                    valorItemUnitario = itemEditado.prec_unitario.Value;
                    // valorItemUnitarioDesconto holds the quantity here and in the cases below.
                    // The discount in money is kept and the percentage is recomputed from it.
                    // Example: price 10, quantity 3, discount 6 gives 6*100/30 = 20% and a total
                    // of 24.
                    itemEditado.qtde_produto = valorItemUnitarioDesconto = outValue;
                    valorItemDescontoReais = itemEditado.valo_desconto.Value;
                    itemEditado.perc_desconto = (valorItemDescontoReais == 0 ? 0 : valorItemDescontoReais * 100 / (valorItemUnitario * valorItemUnitarioDesconto));
                    itemEditado.valo_total = valorItemUnitario * valorItemUnitarioDesconto - valorItemDescontoReais;
                    valorOriginal = itemEditado.qtde_produto.Value;
                    break;

                case "Valor Unitário":
                    // Same arithmetic as the quantity case, with the new price and the unchanged
                    // quantity and money discount.
                    itemEditado.prec_unitario = valorItemUnitario = outValue;
                    valorItemUnitarioDesconto = itemEditado.qtde_produto.Value;
                    valorItemDescontoReais = itemEditado.valo_desconto.Value;
                    itemEditado.perc_desconto = (valorItemDescontoReais == 0 ? 0 : valorItemDescontoReais * 100 / (valorItemUnitario * valorItemUnitarioDesconto));
                    itemEditado.valo_total = valorItemUnitario * valorItemUnitarioDesconto - valorItemDescontoReais;
                    break;

                case "Desconto (R$)":
                    valorItemUnitario = itemEditado.prec_unitario.Value;
                    valorItemUnitarioDesconto = itemEditado.qtde_produto.Value;
                    // A money discount larger than price times quantity is refused. Example: 10 *
                    // 3 = 30, so a discount of 31 cancels, and 30 is accepted with a total of 0.
                    if ((valorItemUnitario * valorItemUnitarioDesconto - outValue) < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_desconto = valorItemDescontoReais = outValue;
                    itemEditado.perc_desconto = (valorItemDescontoReais == 0 ? 0 : valorItemDescontoReais * 100 / (valorItemUnitario * valorItemUnitarioDesconto));
                    itemEditado.valo_total = valorItemUnitario * valorItemUnitarioDesconto - valorItemDescontoReais;
                    break;

                case "Desconto (%)":
                    valorItemUnitario = itemEditado.prec_unitario.Value;
                    valorItemUnitarioDesconto = itemEditado.qtde_produto.Value;
                    // A percentage above 100 is refused. Otherwise the money discount is derived
                    // from it: 10 * 3 * 15/100 = 4.5, giving a total of 25.5.
                    if (outValue > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.perc_desconto = valorItemDescontoPercentual = outValue;
                    itemEditado.valo_desconto = valorItemUnitario * valorItemUnitarioDesconto * (valorItemDescontoPercentual / 100);
                    itemEditado.valo_total = valorItemUnitario * valorItemUnitarioDesconto - itemEditado.valo_desconto;
                    break;

                case "Valor Total":

                    // The difference between the new total and the old one decides how the change
                    // is absorbed. An increase is spread over the unit price: old total 30,
                    // quantity 3, new total 36 raises the price by 2. A decrease is added to the
                    // money discount: a new total of 24 adds 6.
                    itemEditado.valo_total = outValue;
                    valorItemTotalAnterior = itemEditado.valo_total.Value;
                    valorItemUnitarioDesconto = itemEditado.qtde_produto.Value;
                    Decimal valorUnitario = valorItemTotalAnterior - valorItemTotalAnteriorOriginal;

                    if (valorUnitario > 0)
                    {
                        itemEditado.prec_unitario += valorUnitario / valorItemUnitarioDesconto;
                    }
                    else if (valorUnitario < 0)
                    {
                        itemEditado.valo_desconto += (valorUnitario * -1);
                        valorItemDescontoReais = itemEditado.valo_desconto.Value;
                        var itemDePara = Contexto.ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto);
                        int codigoFormaPagamento = (View.CurrentItem as gourmet_mesa_controle).codi_forma_pagamento.Value;
                        var dadosFormaPagamento = ContextoRalritor.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

                        Decimal precoMinimo = 0;
                        if (itemEditado.codi_unidade_medida == itemDePara.codi_unidade_medida_unitaria)
                            precoMinimo = (dadosFormaPagamento.nume_preco_base == 1 ? itemDePara.prec_unitario1 : (itemDePara.prec_unitario2 > 0 ? itemDePara.prec_unitario2 : itemDePara.prec_unitario1));

                        if (itemEditado.codi_unidade_medida == itemDePara.codi_unidade_medida_embalagem)
                            precoMinimo = (dadosFormaPagamento.nume_preco_base == 1 ? itemDePara.prec_embalagem1 : (itemDePara.prec_embalagem2 > 0 ? itemDePara.prec_embalagem2 : itemDePara.prec_embalagem1));

                        // After a reduction, the discount percentage is recomputed against the
                        // current unit price times quantity.
                        itemEditado.perc_desconto = (valorItemDescontoReais == 0 ? 0 : valorItemDescontoReais * 100 / (itemEditado.prec_unitario * valorItemUnitarioDesconto));
                    }
                    break;
            }
            #endregion

            #region "SincronizaEstoque"
            // The quantity difference passed to stock is quantidadeOriginal minus valorOriginal,
            // that is old minus edited. Packaging units are first converted with
            // qtde_unidade_embalagem. Example: 3 to 5 boxes of 12 gives 36 - 60 = -24.
            if (quantidadeOriginal != valorOriginal)
            {
                decimal qtde_nova = quantidadeOriginal;
                decimal qtde_antiga = valorOriginal;
                if (itemEditado.codi_unidade_medida == itemEditado.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    qtde_nova = (quantidadeOriginal * itemEditado.ralritor_produto.qtde_unidade_embalagem);
                    qtde_antiga = (valorOriginal * itemEditado.ralritor_produto.qtde_unidade_embalagem);
                }

                var produtoEditado = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEditado.codi_produto);
                // The company code is sent only when Login.SeparaEstoquePorEmpresa is set, with 0
                // for a tab without a company. The value difference is zero here because the total
                // case never changes the quantity.
                Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(produtoEditado, 0, dataLancamento.Value, (qtde_nova - qtde_antiga), (valorItemTotalAnterior - valorItemTotalAnteriorOriginal), "VENDA", (short)(Login.SeparaEstoquePorEmpresa ? (itemAtual.codi_empresa.HasValue ? itemAtual.codi_empresa.Value : 0) : 0), false, "B");
            }
            #endregion

            // The matched sale line receives the item's quantity, price, total and discount and is
            // saved at once. Without a matched line only the tab item changes.
            if (itemVendaEditado != null)
            {
                itemVendaEditado.qtde_produto = itemEditado.qtde_produto;
                itemVendaEditado.valo_unitario = itemEditado.prec_unitario;
                itemVendaEditado.valo_total = itemEditado.valo_total;
                itemVendaEditado.valo_desconto = itemEditado.valo_desconto;
                ContextoRalritor.SaveChanges();
            }

            AtualizaTotaisConsumoMesaComanda();

            // After the totals are recomputed, the tab's discount percentage is set to discount
            // over gross times 100, rounded to 2 places. Example: 15 / 120 gives 12.50, and a null
            // gross value yields 0.
            if (itemAtual.valo_desconto > 0 && itemAtual.valo_desconto != null)
            {
                itemAtual.perc_desconto = Math.Round(Convert.ToDecimal(100 * ((itemAtual.valo_desconto / itemAtual.valo_bruto) ?? 0)), 2);
            }
            // The parent DetalheBase records the tab before ContextoRalritor is saved a final
            // time.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);

            ContextoRalritor.SaveChanges();
        }

        #endregion

        /// <summary>
        /// Checks, in order, that there are items, a payment form, a client and an attendant. The
        /// first missing one shows a message, sends the simulated keys and focus changes of its
        /// branch, and returns false, so later checks are skipped.
        /// </summary>
        bool VerificaDadosMesaControle()
        {
            if (itensConsumoMesaComandaDataGrid.Items.Count == 0)
            {
                MensagemAlerta.Exibe("Esta Mesa não possui Itens inseridos!");
                return false;
            }
            else if (String.IsNullOrWhiteSpace(formaPagamentoTextBox.Text) || formaPagamentoComboBox.SelectedItem == null)
            {
                MensagemAlerta.Exibe("Opa! Você deve informar a Forma de Pagamento");
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F8);
                return false;
            }
            else if (clienteComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Você deve informar um Cliente");
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                formaPagamentoComboBox.Focus();
                return false;
            }
            else if (atendenteComboBox.SelectedItem == null)
            {
                MensagemAlerta.Exibe("Opa! Você deve selecionar um Atendente.");
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                cpfCnpjConsumidorTextBox.Focus();
                return false;
            }
            return true;
        }

        private void FecharContaButton_Click(object sender, RoutedEventArgs e)
        {
            // Read before anything else: whether the parent's save button is visible, which
            // decides below whether the tab is saved first.
            var gravarButtonVisivel = this.TryFindParent<DetalheBase>().gravarButton.Visibility == System.Windows.Visibility.Visible;
            var mesaComandaAtual = View.CurrentItem as gourmet_mesa_controle;

            // A tab with no items is not closed as a sale. If it exists in Contexto it is deleted,
            // and two simulated Escape presses follow.
            if (mesaComandaAtual.gourmet_mesa_controle_item.Any() == false)
            {
                if (Contexto.gourmet_mesa_controle.Any(p => p.codi_mesa_controle == mesaComandaAtual.codi_mesa_controle))
                {
                    Contexto.gourmet_mesa_controle.DeleteObject(mesaComandaAtual);
                    Contexto.SaveChanges();
                }
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }


            if (VerificaDadosMesaControle() == false)
                return;

            // A tab that already has a code while the save button is visible is handed to the save
            // flow. Inserting mode is turned off, the save button gets focus, Return and F7 are
            // simulated, and the sale steps below do not run on this click.
            if (mesaComandaAtual != null && mesaComandaAtual.codi_mesa_controle != 0 && gravarButtonVisivel)
            {
                this.TryFindParent<DetalheBase>().EstaInserindo = false;
                this.TryFindParent<DetalheBase>().gravarButton.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
                return;
            }


            ralritor_venda vendaRalritor;

            // A tab without a sale gets a new one built by ConsumoParaVenda. Otherwise the sale is
            // loaded by the registered company and the tab's sale code. The header fields are then
            // copied on every close, so the sale reflects the tab's current values.
            if (GerenciadorObjetos.EstaNuloOuZero(mesaComandaAtual.codi_venda))
            {
                vendaRalritor = ConsumoParaVenda(mesaComandaAtual);
                ContextoRalritor.ralritor_venda.AddObject(vendaRalritor);
            }
            else
            {
                vendaRalritor = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.codi_venda == mesaComandaAtual.codi_venda);
            }
            vendaRalritor.data_venda = DateTime.Now;
            vendaRalritor.tipo_atend_balcao_delivery = mesaComandaAtual.tipo_atend_balcao_delivery;
            vendaRalritor.codi_relacionamento_cliente = mesaComandaAtual.codi_relacionamento_cliente;
            vendaRalritor.codi_funcionario_vendedor = mesaComandaAtual.codi_funcionario_vendedor;
            // Without a consumer name on the tab, the client relationship's company name is used,
            // and First requires that client to exist.
            vendaRalritor.nome_consumidor = mesaComandaAtual.nome_consumidor ?? ContextoRalritor.geral_relacionamento.First(p => p.codi_relacionamento == mesaComandaAtual.codi_relacionamento_cliente).nome_razao_social;
            vendaRalritor.codi_forma_pagamento = mesaComandaAtual.codi_forma_pagamento;
            vendaRalritor.nume_cpf_cnpj = mesaComandaAtual.nume_cpf_cnpj;
            vendaRalritor.qtde_pessoas = mesaComandaAtual.qtde_pessoas_mesa;
            vendaRalritor.valo_bruto = mesaComandaAtual.valo_bruto;
            vendaRalritor.valo_desconto = mesaComandaAtual.valo_desconto;
            vendaRalritor.perc_desconto = mesaComandaAtual.perc_desconto;
            vendaRalritor.qtde_pessoas_couvert = mesaComandaAtual.qtde_pessoas_couvert;
            vendaRalritor.valo_unitario_couvert_artistico = mesaComandaAtual.valo_couvert_unitario;
            vendaRalritor.valo_total_couvert_artistico = mesaComandaAtual.valo_couvert_total;
            vendaRalritor.valo_taxa_servico = mesaComandaAtual.valo_taxa_servico;
            vendaRalritor.perc_taxa_servico = mesaComandaAtual.taxa_servico_percentual;
            vendaRalritor.valo_liquido = mesaComandaAtual.valo_liquido;

            // The sale is saved before the installments dialog, which receives both the sale and
            // ContextoRalritor.
            ContextoRalritor.SaveChanges();

            var pagamentoOk = false;
            var valorPago = 0M;
            var selecaoParcela = new Movimento.Venda.SelecaoParcelas(vendaRalritor, ContextoRalritor);
            // ShowDialog blocks until the dialog closes, so the Closed handler has filled
            // pagamentoOk and the sum of installments by the time execution continues.
            selecaoParcela.Closed += delegate
            {
                pagamentoOk = selecaoParcela.PagamentoFinalizado;
                valorPago = selecaoParcela.VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela ?? 0);
            };
            selecaoParcela.Owner = Window.GetWindow(this);
            if (selecaoParcela.Owner != null)
                selecaoParcela.Owner.Name = "ConsumoMesaComanda";
            selecaoParcela.ShowDialog();

            // The installments grid is reloaded and the sale is read again. If it is no longer
            // found, it is detached, the context is saved and the close stops there.
            ParcelasDataGrid_OnLoaded(null, null);
            ralritor_venda vendaSelecionada = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.codi_venda == vendaRalritor.codi_venda);

            if (vendaSelecionada == null)
            {
                ContextoRalritor.ralritor_venda.Detach(vendaRalritor);
                ContextoRalritor.SaveChanges();
                return;
            }
            // The tab is linked to the sale with status "A". Only a finished payment sets the sale
            // to "F" and the tab to "I", then opens the document dialog, restores the owner's
            // opacity, deletes the tab and simulates Escape.
            mesaComandaAtual.stat_mesa_controle = "A";
            mesaComandaAtual.codi_venda = vendaSelecionada.codi_venda;
            if (pagamentoOk)
            {
                vendaSelecionada.situ_venda = "F";
                vendaSelecionada.data_venda = DateTime.Now;
                mesaComandaAtual.stat_mesa_controle = "I";
                var selecaoDocumentoVenda = new SelecaoDocumentoVenda(vendaSelecionada, ContextoRalritor) { Owner = Window.GetWindow(this) };
                selecaoDocumentoVenda.ShowDialog();
                
                Window.GetWindow(this).Owner.Opacity = 1;
                Contexto.gourmet_mesa_controle.DeleteObject(mesaComandaAtual);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
            }
            else
            {
                AtualizaTotaisConsumoMesaComanda();
            }
            // A sale with no amount paid has its daily cash control code set to 0.
            if (valorPago == 0)
                vendaSelecionada.codi_caixa_diario_controle = 0;
            // ContextoRalritor is saved before Contexto. If either save throws, the method returns
            // with no message, and when the first one fails the second is not attempted.
            try
            {
                ContextoRalritor.SaveChanges();
                Contexto.SaveChanges();
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Returns a new, unsaved sale built by ConsumoParaVenda with its second argument set to
        /// true when the current tab has no sale. Otherwise it returns the stored sale with the
        /// tab's code, and First throws if there is none.
        /// </summary>
        private ralritor_venda VendaItensAgrupados()
        {
            var mesaComandaAtual = View.CurrentItem as gourmet_mesa_controle;
            if (mesaComandaAtual != null && GerenciadorObjetos.EstaNuloOuZero(mesaComandaAtual.codi_venda))
            {
                return ConsumoParaVenda(mesaComandaAtual, true);
            }
            return ContextoRalritor.ralritor_venda.First(p => p.codi_venda == mesaComandaAtual.codi_venda);
        }
    }
}
