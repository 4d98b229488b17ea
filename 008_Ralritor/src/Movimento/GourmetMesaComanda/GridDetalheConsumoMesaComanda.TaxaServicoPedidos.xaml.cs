/*
 * Drives the service-charge, payment and printing side of the table/tab consumption detail. Every
 * handler reads the record from View.CurrentItem, a gourmet_mesa_controle, and changes the totals
 * it holds. The two service-charge boxes compute each other: one from a percentage, the other from
 * an amount. Most edits end in AtualizaTotaisConsumoMesaComanda so the totals stay in step. Data
 * lives in two contexts, Contexto and ContextoRalritor, and the transfer handler saves both after
 * its dialog closes.
 */
using MouseKeyboardLibrary;
using Gourmet;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
using Ralritor.Movimento.GourmetMesaComanda;
using Ralritor.Movimento.GourmetMesaComanda.Relatorios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class GridDetalheConsumoMesaComanda : IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Turns the typed percentage into a charge amount on valo_bruto. If the text fails to
        /// parse or is above 100, the stored percentage is put back and focus stays in the box.
        /// </summary>
        private void PercTaxaServicoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(View.CurrentItem is gourmet_mesa_controle item)) return;
            // Nothing is recalculated while the parent DetalheBase shows its alterarButton.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible) return;

            decimal  valorPercDigitado = 0;

            if (!decimal.TryParse(percTaxaServicoTextBox.Text, out valorPercDigitado) || valorPercDigitado > 100)
            {
                percTaxaServicoTextBox.Text = string.Format("{0:n2}", item.taxa_servico_percentual);
                percTaxaServicoTextBox.Focus();
                return;
            }

            // Skips the work when the EstaNuloOuZero check holds for valo_bruto, or when the
            // percentage did not change, so an unchanged box never rewrites the amount.
            if (GerenciadorObjetos.EstaNuloOuZero(item.valo_bruto) || item.taxa_servico_percentual == valorPercDigitado)
                return;

            // Example: valo_bruto 150.00 at 10% gives 150 × 10 / 100 = 15.00. Value unwraps the
            // nullable result before rounding to two places.
            item.valo_taxa_servico = Math.Round(((item.valo_bruto * valorPercDigitado) / 100).Value,2);

            AtualizaTotaisConsumoMesaComanda();
        }
        
        /// <summary>
        /// Does the reverse of the percentage handler: the typed amount is kept and the percentage
        /// is derived from it. An amount above valo_bruto is rejected and the stored amount is
        /// restored.
        /// </summary>
        private void ValorTotalTaxaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(View.CurrentItem is gourmet_mesa_controle item)) return;

            // Returns when the status contains "F" or when the parent's alterarButton is visible.
            if (item.stat_mesa_controle.Contains("F") || TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible) return;

            decimal valorTotalDigitado = 0;

            if (!decimal.TryParse(valorTotalTaxaTextBox.Text, out valorTotalDigitado) || valorTotalDigitado > item.valo_bruto)
            {
                valorTotalTaxaTextBox.Text = string.Format("{0:n2}", item.valo_taxa_servico);
                valorTotalTaxaTextBox.Focus();
                return;
            }

            if (!GerenciadorObjetos.EstaNuloOuZero(item.valo_bruto))
            {
                item.valo_taxa_servico = valorTotalDigitado;
                // Example: amount 25.00 on valo_bruto 200.00 gives 25 / 200 × 100 = 12.50%.
                item.taxa_servico_percentual = Math.Round(((item.valo_taxa_servico / item.valo_bruto)*100).Value,2);

                AtualizaTotaisConsumoMesaComanda();
            }

            // When focus moves on to a TitaniumButton, a simulated Return key press is sent after
            // the update.
            if (e.NewFocus is TitaniumButton)
                KeyboardSimulator.KeyPress(Keys.Return);
        }
        
        /// <summary>
        /// Gives the focused cell a red border. A white cell turns black with yellow text and a
        /// green-yellow border; any other cell turns light blue with black text. The == test
        /// compares brush instances, so it matches only the shared Brushes.White object.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.Red;

            if ((sender as DataGridCell).Background == Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
                (sender as DataGridCell).Background = Brushes.Black;
                (sender as DataGridCell).Foreground = Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = Brushes.Black;
                (sender as DataGridCell).Background = Brushes.LightBlue;
            }
        }

        /// <summary>
        /// Undoes the focus colours: a black cell goes back to white with blue text, and any other
        /// cell becomes MediumSpringGreen with black text.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;

            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
                (sender as DataGridCell).Foreground = Brushes.Blue;
            }
            else
            {
                (sender as DataGridCell).Background = Brushes.MediumSpringGreen;
                (sender as DataGridCell).Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Runs the account-closing handler with null sender and args, so that handler must not
        /// depend on them.
        /// </summary>
        private void DetalharParcelasButton_OnClick(object sender, RoutedEventArgs e)
        {
            FecharContaButton_Click(null, null);
        }

        /// <summary>
        /// A binding write-back from the installment grid triggers a recalculation of the totals.
        /// </summary>
        private void ParcelasDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisConsumoMesaComanda();
        }

        /// <summary>
        /// Loads the installments only when the current record has a codi_venda. ToList fills the
        /// grid at load time, so later database changes do not show until it loads again. The
        /// detail button is enabled only in this case.
        /// </summary>
        private void ParcelasDataGrid_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;

            if (itemAtual != null && itemAtual.codi_venda != null)
            {
                parcelasDataGrid.ItemsSource = ContextoRalritor.ralritor_venda_parcela.Where(p => p.codi_venda == itemAtual.codi_venda).ToList();
                detalharParcelasButton.VisivelAoVisualizar = true;
                detalharParcelasButton.IsEnabled = true;
                detalharParcelasButton.Opacity = 1;
            }
        }

        /// <summary>
        /// Builds a product-retrieval slip for the current record with Contexto and prints it.
        /// </summary>
        private void fichaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;

            var ficha = new FichaRetiradaProduto(itemAtual, Contexto);

            ficha.ImprimeTicket(1);
        }

        /// <summary>
        /// When no ralritor_venda matches codi_venda, the record is set to "A" and saved through
        /// the parent. Refresh with StoreWins then reloads it from the database and drops any
        /// unsaved local values. The transfer dialog opens after that; totals are recalculated and
        /// both contexts are saved once it closes.
        /// </summary>
        private void transfereItemButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;
            var vendaMetre = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);

            if (vendaMetre == null)
            {
                itemAtual.stat_mesa_controle = "A";

                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem);
            }

            var selecao = new SelecaoTransferenciaMesaComanda(itemAtual, Contexto, ContextoRalritor);
            selecao.ShowDialog();
            AtualizaTotaisConsumoMesaComanda();

            Contexto.SaveChanges();
            ContextoRalritor.SaveChanges();

            transfereItemButton.Focus();
        }

        /// <summary>
        /// Reprices an open ("A") record after its payment form changes. Nothing happens when the
        /// EstaNuloOuZero check holds for codi_forma_pagamento.
        /// </summary>
        private void formaPagamentoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;

            if (itemAtual.stat_mesa_controle != "A")
                return;

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_forma_pagamento))
                return;

            var codigoFormaPagamento =  itemAtual.codi_forma_pagamento;

            // First throws if the code has no matching payment form.
            var codiFormaPagamento = ContextoRalritor.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

            var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

            // The client is replaced when none is found, when it is the default client of some
            // payment form, or when its nume_codigo_reduzido is below 11. The replacement is the
            // form's codi_cliente_padrao; if the EstaNuloOuZero check holds for it, 1 is used for
            // modality 1 and 0 for any other modality.
            if (cliente == null || Contexto.cash_forma_pagamento.Any(p => p.codi_cliente_padrao == itemAtual.codi_relacionamento_cliente) || cliente.nume_codigo_reduzido < 11)
            {
                if (GerenciadorObjetos.EstaNuloOuZero(codiFormaPagamento.codi_cliente_padrao))
                    itemAtual.codi_relacionamento_cliente = (short?) (codiFormaPagamento.codi_modalidade_venda == 1 ? 1 : 0);
                else
                    itemAtual.codi_relacionamento_cliente = codiFormaPagamento.codi_cliente_padrao;
            }

            if (itemAtual.gourmet_mesa_controle_item.Any())
            {
                // Repricing runs only if some payment form has nume_preco_base above 1 or a
                // positive perc_auto_acrescimo.
                var temPrecoPromocional = Contexto.cash_forma_pagamento.Any(p => p.nume_preco_base > 1 || p.perc_auto_acrescimo > 0);

                if (temPrecoPromocional)
                {
                    var dataHoraAtual = DateTime.Now;
                    //Identificar código de promoção
                    var codigoPromocao = ContextoRalritor.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F"
                        && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);

                    // The item discount total is taken before the loop clears the discounts, so
                    // the comparison after the loop can detect the change.
                    var valorDescontoDigitado = itemAtual.gourmet_mesa_controle_item.Sum(p => p.valo_desconto);

                    var itensVenda =
                        ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);

                    ralritor_venda_item itemVenda = null;

                    // Without a sale there is nothing to match against, so the method leaves
                    // before the totals are recalculated.
                    if (itensVenda == null)
                        return;

                    foreach (var itemProduto in itemAtual.gourmet_mesa_controle_item.ToList())
                    {
                        // Zeroes both discount fields of the item before it is repriced.
                        itemProduto.perc_desconto = itemProduto.valo_desconto = 0;

                        itemVenda =
                            itensVenda.ralritor_venda_item
                                .FirstOrDefault(
                                    p => p.codi_produto == itemProduto.codi_produto && p.codi_unidade_medida == itemProduto.codi_unidade_medida);

                        // Items with no sale line of the same product and unit keep their old
                        // price.
                        if (itemVenda == null)
                            continue;

                        // The one recalculated price is written to both the table item and the
                        // sale line.
                        itemProduto.prec_unitario = itemVenda.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(itemVenda.ralritor_produto, itemVenda.codi_unidade_medida, codiFormaPagamento);
                        // Example: 3.333 × 3 = 9.999 rounds to 10.00, minus the discount that was
                        // just zeroed.
                        itemVenda.valo_total = itemProduto.valo_total = Math.Round((itemProduto.prec_unitario * itemProduto.qtde_produto).Value, 2) - itemProduto.valo_desconto;

                        if (codigoPromocao)
                            GridDetalheVenda.AplicaRegraPrecoPromocao(ContextoRalritor, codiFormaPagamento, itemAtual.codi_relacionamento_cliente.GetValueOrDefault(0), itemAtual.data_abertura.GetValueOrDefault(DateTime.Today), itemProduto.codi_produto.GetValueOrDefault(0), itemVenda, null, null, null);
                    }

                    // Example: items carried 5.00 of discount before and 0.00 after, so the header
                    // discount amount and percentage are both cleared.
                    if (valorDescontoDigitado != itemAtual.gourmet_mesa_controle_item.Sum(p => p.valo_desconto))
                    {
                        itemAtual.valo_desconto = 0;
                        itemAtual.perc_desconto = 0;
                    }

                    AtualizaTotaisConsumoMesaComanda();
                }
                
            }
        }

        /// <summary>
        /// Fills the consumer fields from the linked client when the name box contains "CLIENTE" or
        /// the client's nume_codigo_reduzido is above 10. A CNPJ is used before a CPF.
        /// </summary>
        private void nomeConsumidorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!(View.CurrentItem is gourmet_mesa_controle itemAtual)) return;

            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

                if (cliente != null && (nomeConsumidorTextBox.Text.Contains("CLIENTE") || cliente.nume_codigo_reduzido > 10))
                {
                    nomeConsumidorTextBox.Text = cliente.nome_razao_social.Trunca(45);

                    if (!string.IsNullOrEmpty(cliente.nume_cnpj))
                        cpfCnpjConsumidorTextBox.Text = cliente.nume_cnpj;
                    else if (!string.IsNullOrEmpty(cliente.nume_cpf))
                        cpfCnpjConsumidorTextBox.Text = cliente.nume_cpf;
                }
            }

        }

        private void pedidoCozinhaButton_Click(object sender, RoutedEventArgs e)
        {
            // numeVendaEmpresa falls back to an empty string when no sale matches the record.
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;
            var venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            var numeVendaEmpresa = venda == null ? "" : venda.nume_venda_empresa.ToString();

            var pedido = new GeradorPedido(itemAtual, null, "COZINHA", numeVendaEmpresa);
            pedido.ImprimePedido();

            // Delivery orders ("D") also print the ticket through the ticket handler.
            if (itemAtual.tipo_atend_balcao_delivery == "D")
            {
                ticketButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Same as the kitchen order but labelled "BEBIDA", and it prints no ticket afterwards.
        /// </summary>
        private void pedidoBebidaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;
            var venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            var numeVendaEmpresa = venda == null ? "" : venda.nume_venda_empresa.ToString();

            var pedido = new GeradorPedido(itemAtual, null, "BEBIDA", numeVendaEmpresa);
            pedido.ImprimePedido();
        }

        /// <summary>
        /// Reacts only when focus arrives from a TextBox named PART_EditableTextBox, the
        /// editable-text part name used in WPF ComboBox templates. It then sends a simulated Insert
        /// key press.
        /// </summary>
        private void incluirItem_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(e.OldFocus is System.Windows.Controls.TextBox oldFocus)) return;
            if (oldFocus.Name != "PART_EditableTextBox") return;

            KeyboardSimulator.KeyPress(Keys.Insert);
        }
    }
}
