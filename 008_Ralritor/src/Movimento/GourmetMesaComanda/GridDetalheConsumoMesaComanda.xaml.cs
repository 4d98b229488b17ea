/*
 * Recalculates the totals of the table or tab record that is current in the grid's view and
 * mirrors them into a linked sale record, then shows the figures in labels.
 * AtualizaTotaisConsumoMesaComanda sums the items, the discount, the cover charge and the service
 * fee. If the record has items or already has a sale, it creates that sale or hands off to
 * AtualizaVendaRalritor. That method syncs the sale's items by product code, copies the totals and
 * a short note, and then calls preencherLabelTotaisMesaComanda to fill the labels, including the
 * amount received from the sale's installments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Gourmet;
using Ralritor.Movimento;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    /// Interaction logic for GridDetalheConsumoMesaComanda.xaml
    /// </summary>
    public partial class GridDetalheConsumoMesaComanda : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        public void AtualizaTotaisConsumoMesaComanda()
        {
            // The view's current item must be a gourmet_mesa_controle; any other item or none
            // makes the cast yield null.
            var mesaComandaAtual = View.CurrentItem as gourmet_mesa_controle;

            mesaComandaAtual.qtde_itens = mesaComandaAtual.gourmet_mesa_controle_item.Sum(p => p.qtde_produto);

            // Gross adds each item's discount back onto its total. For example, an item with total
            // 90 and discount 10 adds 100 to the gross.
            var auxTotal = 0.0m;
            foreach (var item in mesaComandaAtual.gourmet_mesa_controle_item)
            {
                auxTotal += item.valo_total ?? 0.0m;
                auxTotal += item.valo_desconto ?? 0.0m;
            }
            mesaComandaAtual.valo_bruto = decimal.Round(auxTotal, 2);

            var auxVendaDesconto = mesaComandaAtual.gourmet_mesa_controle_item.Sum(p => p.valo_desconto);
            // When the items carry discounts, the table discount and its percentage come from them
            // and the manual discount boxes are locked. With 10 off a gross of 100, the percentage
            // is 10.00.
            if (auxVendaDesconto > 0)
            {
                mesaComandaAtual.valo_desconto = auxVendaDesconto;
                mesaComandaAtual.perc_desconto = decimal.Round(((mesaComandaAtual.valo_desconto / mesaComandaAtual.valo_bruto) * 100).Value, 2);
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = true;
            }

            valorConsumoLabel.Content = mesaComandaAtual.valo_bruto - mesaComandaAtual.valo_desconto;

            mesaComandaAtual.valo_couvert_total = mesaComandaAtual.qtde_pessoas_couvert * mesaComandaAtual.valo_couvert_unitario;

            var percTaxaServico = 0.0m;
            // If the text cannot be parsed, TryParse leaves the rate at zero, so no service fee is
            // charged.
            decimal.TryParse(percTaxaServicoTextBox.Text, out percTaxaServico);

            // The fee is taken on the gross before discount. A 10% rate on a gross of 100 gives
            // 10.00.
            mesaComandaAtual.valo_taxa_servico = decimal.Round(((mesaComandaAtual.valo_bruto) * (percTaxaServico / 100)).Value, 2);

            // Continuing the example with 2 cover guests at 5.00 each: 100 - 10 + 10 + 10 gives
            // 110. If any of these nullable values is null, .Value throws.
            var valorLiquido = ((mesaComandaAtual.valo_bruto - mesaComandaAtual.valo_desconto) + mesaComandaAtual.valo_taxa_servico + mesaComandaAtual.valo_couvert_total).Value;

            VerificaDescontoUsuario(ContextoRalritor, mesaComandaAtual, false);

            // A negative result is clamped to zero.
            mesaComandaAtual.valo_liquido = valorLiquido <= 0 ? 0 : valorLiquido;

            var venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p=> p.codi_venda == mesaComandaAtual.codi_venda);
            // A new sale is created only when the table has items; an existing sale is updated
            // even after all its items are gone.
            if (mesaComandaAtual.gourmet_mesa_controle_item.Any() || venda != null)
            {
                if (venda == null)
                {
                    venda = ConsumoParaVenda(mesaComandaAtual, false);

                    ContextoRalritor.ralritor_venda.AddObject(venda);
                    // The sale is saved before its codi_venda is copied to the table, so the table
                    // stores the value as it stands after that save.
                    ContextoRalritor.SaveChanges();

                    mesaComandaAtual.codi_venda = venda.codi_venda;
                    Contexto.SaveChanges();
                }
                else
                {
                    AtualizaVendaRalritor(venda, mesaComandaAtual);
                }
            }
        }

        private void AtualizaVendaRalritor(ralritor_venda vendaRalritor, gourmet_mesa_controle mesaComandaAtual)
        {
            if (vendaRalritor == null)
                return;

            var relacionamento = ContextoRalritor.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == mesaComandaAtual.codi_relacionamento_cliente);

            // An empty consumer name is filled from the linked client or set to a fixed
            // placeholder.
            if (string.IsNullOrEmpty(mesaComandaAtual.nome_consumidor))
            {
                mesaComandaAtual.nome_consumidor = relacionamento == null ? "NÃO IDENTIFICADO" : relacionamento.nome_razao_social;

            }

            // For a client with reduced code below 11 whose name matches the consumer name, a
            // non-empty identifier that changes length under RemoveNaoNumeros replaces the
            // consumer name.
            if (relacionamento != null && (relacionamento.nume_codigo_reduzido < 11 && relacionamento.nome_razao_social == mesaComandaAtual.nome_consumidor && !string.IsNullOrEmpty(mesaComandaAtual.iden_mesa_controle) && TrataString.RemoveNaoNumeros(mesaComandaAtual.iden_mesa_controle).Length != mesaComandaAtual.iden_mesa_controle.Length))
            {
                mesaComandaAtual.nome_consumidor = mesaComandaAtual.iden_mesa_controle;
            }

			// Only products missing from the sale are added; sale items already matching a product
			// keep their quantities and values. If two table items share a product, only the first
			// is added, because the second then finds it in the sale.
			foreach (var itemDaMesa in mesaComandaAtual.gourmet_mesa_controle_item.ToList())
            {
				var itemDaVenda = vendaRalritor.ralritor_venda_item.FirstOrDefault(p=> p.codi_produto == itemDaMesa.codi_produto);
                if (itemDaVenda == null)
                {
                    vendaRalritor.ralritor_venda_item.Add(new ralritor_venda_item()
                    {
                        codi_produto = itemDaMesa.codi_produto,
                        qtde_produto = itemDaMesa.qtde_produto,
                        valo_total = itemDaMesa.valo_total,
                        codi_unidade_medida = itemDaMesa.codi_unidade_medida,
                        info_adicionais = itemDaMesa.info_adicionais,
                        perc_desconto = itemDaMesa.perc_desconto,
                        valo_desconto = itemDaMesa.valo_desconto,
                        valo_unitario = itemDaMesa.prec_unitario
                    });
                }
            }

            // Items to drop are gathered first and removed afterwards, so the sale's collection is
            // not changed while it is being enumerated.
            var itensParaRemover = new List<ralritor_venda_item>();
            foreach (var itemDaVenda in vendaRalritor.ralritor_venda_item.ToList())
            {
                var itemDaMesa = mesaComandaAtual.gourmet_mesa_controle_item.FirstOrDefault(p => p.codi_produto == itemDaVenda.codi_produto);
                if (itemDaMesa == null)
                {
                    itensParaRemover.Add(itemDaVenda);
                }
            }

            foreach (var itemRemover in itensParaRemover)
            {
                vendaRalritor.ralritor_venda_item.Remove(itemRemover);
            }

            // Gross is recomputed here as unit price times quantity; items where either value is
            // null are skipped by Sum.
            mesaComandaAtual.valo_bruto = mesaComandaAtual.gourmet_mesa_controle_item.Sum(p => p.prec_unitario * p.qtde_produto);
            var valorLiquido = (mesaComandaAtual.valo_bruto - mesaComandaAtual.valo_desconto + mesaComandaAtual.valo_taxa_servico + mesaComandaAtual.valo_couvert_total).Value;

            vendaRalritor.valo_bruto = mesaComandaAtual.valo_bruto;
            vendaRalritor.perc_desconto = mesaComandaAtual.perc_desconto;
            vendaRalritor.valo_desconto = mesaComandaAtual.valo_desconto;
            // The clamped net total is written to both the table and the sale.
            vendaRalritor.valo_liquido = mesaComandaAtual.valo_liquido = valorLiquido <= 0 ? 0 : valorLiquido;
            vendaRalritor.valo_total_couvert_artistico = mesaComandaAtual.valo_couvert_total;
            vendaRalritor.valo_taxa_servico = mesaComandaAtual.valo_taxa_servico;
            vendaRalritor.perc_taxa_servico = mesaComandaAtual.taxa_servico_percentual;
            vendaRalritor.valo_unitario_couvert_artistico = mesaComandaAtual.valo_couvert_unitario;
            vendaRalritor.qtde_pessoas = mesaComandaAtual.qtde_pessoas_mesa;
            vendaRalritor.qtde_pessoas_couvert = mesaComandaAtual.qtde_pessoas_couvert;
            vendaRalritor.codi_relacionamento_cliente = mesaComandaAtual.codi_relacionamento_cliente;
            vendaRalritor.nome_consumidor = mesaComandaAtual.nome_consumidor;
            vendaRalritor.codi_forma_pagamento = mesaComandaAtual.codi_forma_pagamento;
            vendaRalritor.tipo_atend_balcao_delivery = mesaComandaAtual.tipo_atend_balcao_delivery;

            string obse_mesa_consumo_pedido = "Comanda: " + (!string.IsNullOrEmpty(mesaComandaAtual.iden_mesa_controle) ? mesaComandaAtual.iden_mesa_controle : mesaComandaAtual.nume_mesa_controle.ToString()) + " " + mesaComandaAtual.obse_mesa_controle;

            // If the note is too long, it is rebuilt with the identifier cut to 10 characters and
            // the observation cut to 100. That gives at most 9 + 10 + 1 + 100 = 120 characters,
            // and the final Trunca caps any case at 120.
            if (obse_mesa_consumo_pedido.Length > 120)
                obse_mesa_consumo_pedido = "Comanda: " + (!string.IsNullOrEmpty(mesaComandaAtual.iden_mesa_controle) ? mesaComandaAtual.iden_mesa_controle.Substring(0, Math.Min(10, mesaComandaAtual.iden_mesa_controle.Length)) : mesaComandaAtual.nume_mesa_controle.ToString()) + " " + TrataString.Trunca(mesaComandaAtual.obse_mesa_controle, 100);

            vendaRalritor.obse_venda = TrataString.Trunca(obse_mesa_consumo_pedido,120);

            this.preencherLabelTotaisMesaComanda(mesaComandaAtual);
        }

        private void preencherLabelTotaisMesaComanda(gourmet_mesa_controle mesaComandaAtual)
        {
            var valorTotal = ((mesaComandaAtual.valo_bruto) - mesaComandaAtual.valo_desconto + mesaComandaAtual.valo_taxa_servico + mesaComandaAtual.valo_couvert_total).Value;
            // With no people at the table the per-person share is null rather than a division by
            // zero. For example, 110 split among 4 gives 27.50.
            mesaComandaAtual.valo_parcial = mesaComandaAtual.qtde_pessoas_mesa == 0 ? null : valorTotal / mesaComandaAtual.qtde_pessoas_mesa;

            // The received amount is the sum of the sale's installments, or zero if there are
            // none.
            decimal valorTotalRecebido = ContextoRalritor.ralritor_venda_parcela.Where(p => p.codi_venda == mesaComandaAtual.codi_venda).Sum(p => p.valo_parcela) ?? 0.0m;
            decimal valorTotalTroco = valorTotal - valorTotalRecebido;

            valorProporcionalLabel.Content = string.Format("{0:###,###,##0.00}", mesaComandaAtual.valo_parcial);
            valorTotalCouvertLabel.Content = string.Format("{0:###,###,##0.00}", mesaComandaAtual.valo_couvert_total);
            valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", valorTotalRecebido);
            // The difference is shown without its sign, so 110 owed against 120 received displays
            // as 10.00, the same as 10 still to pay.
            valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs(valorTotalTroco));
            valorConsumoLabel.Content = string.Format("{0:###,###,##0.00}", mesaComandaAtual.valo_bruto - mesaComandaAtual.valo_desconto);
            valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", mesaComandaAtual.valo_bruto);
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", mesaComandaAtual.valo_liquido);
        }
    }
}
