/*
 * Reprices a workshop service order when its payment method changes, fills the consumer name from
 * the linked client, and bills a finished order by turning it into a sale. The payment-method
 * handler may replace the order's client with the method's default, rebuilds unit prices for items
 * not priced by hand, reapplies active promotions and then refreshes totals. The billing handler
 * checks discount, status, client and open cash movement, copies the order and its items into a
 * new ralritor_venda, saves it and opens SelecaoParcelas. It then either marks the order billed or
 * deletes the sale and its parcels. All handlers read View.CurrentItem and write through the
 * shared Contexto.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash;
using Gourmet;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Lógica interna para GridDetalheOrdemServicoOficina.xaml
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs after binding pushes a newly chosen payment method into the current order; does
        /// nothing while the order has no payment method.
        /// </summary>
        private void FormaPagamentoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var os = View.CurrentItem as ralritor_o_s_oficina;
            int? codigoFormaPagamento = os.codi_forma_pagamento;
            if (codigoFormaPagamento == null) return;
            // First throws when no payment method row matches the code, so the code is expected to
            // exist.
            cash_forma_pagamento formaPgto = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);
            // Only client codes below 5 are replaced, so a client chosen by the user is kept when
            // the method changes.
            if (os.codi_relacionamento_cliente < 5)
            {
                if (formaPgto.codi_cliente_padrao.EstaNuloOuZero())
                {
                    // With no default client on the method, modality 1 maps to client 1 and every
                    // other modality maps to client 0.
                    os.codi_relacionamento_cliente = (short) (formaPgto.codi_modalidade_venda == 1 ? 1 : 0);
                }
                else os.codi_relacionamento_cliente = formaPgto.codi_cliente_padrao;
            }
            if (!os.ralritor_o_s_oficina_item.Any()
                || !Contexto.cash_forma_pagamento.Any(
                    p => p.nume_preco_base > 1 || p.perc_auto_acrescimo > 0)) // se há forma de pagto com desconto ou acréscimo, recalcula itens
                return;
            // Item discounts are summed before repricing so a change made by promotions can be
            // detected afterwards.
            decimal previo = os.ralritor_o_s_oficina_item.Sum(p => p.valo_desconto);
            DateTime dataHoraAtual = DateTime.Now;
            // Checked once for the whole loop: any "F" promotion whose start and end bracket the
            // current moment.
            bool existeProm = Contexto.ralritor_promocao_produto.Any(
                p =>
                    p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);
            // Loops over a copy so the item collection can change while promotions are applied.
            foreach (ralritor_o_s_oficina_item item in os.ralritor_o_s_oficina_item.ToList())
            {
                // Items with a manually set price keep their price and discount untouched.
                if (item.stat_preco_manual.EhVerdadeiro()) continue;
                item.perc_desconto = item.valo_desconto = 0;
                item.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(item.ralritor_produto, item.codi_unidade_medida, formaPgto);
                // Discount was just zeroed, so the total is the rounded gross, e.g. 3.333 × 3 =
                // 9.999, which rounds to 10.00.
                item.valo_total = decimal.Round(item.valo_unitario*item.qtde_produto, 2) - item.valo_desconto;
                if (existeProm)
                {
                    // Falls back to client 0, today's date and product 0 when the order fields are
                    // null.
                    GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, formaPgto, os.codi_relacionamento_cliente ?? 0,
                        os.data_ordem_servico_oficina ?? DateTime.Today, item.codi_produto ?? 0, null, null, null, item);
                }
            }
            // If repricing changed item discounts, the order-level discount is cleared so it is
            // not applied on top of the new prices.
            if (previo != os.ralritor_o_s_oficina_item.Sum(p => p.valo_desconto))
            {
                os.valo_desconto = 0;
                os.perc_desconto = 0;
            }
            AtualizaTotais();
        }

        /// <summary>
        /// On focus, copies the client's name into the consumer field, cut to 45 characters, when
        /// the client has a reduced code above 10 or the field still starts with "CLIENTE".
        /// </summary>
        private void NomeConsumidorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            if (itemAtual.codi_relacionamento_cliente.EstaNuloOuZero()) return;
            geral_relacionamento cliente =
            Contexto.geral_relacionamento.First(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
            if (cliente != null && (cliente.nume_codigo_reduzido > 10 || nomeConsumidorTextBox.Text.StartsWith("CLIENTE")))
                itemAtual.nome_consumidor = TrataString.Trunca(cliente.nome_razao_social, 45);
        }

        /// <summary>
        /// Bills the current order: validates it, builds and saves a sale, collects payment in a
        /// modal dialog, then commits or undoes the sale.
        /// </summary>
        private void faturarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!VerificaDescontoUsuario(true)) return;
            // só pode FATURAR uma O.S. 
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            // "U" is the billed status set at the end of this method, so an order can be billed
            // only once.
            if (itemAtual.situ_ordem_servico_oficina == "U")
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, esta O.S. já foi FATURADA.");
                return;
            }
            // An order that is not yet "F" is billed only after the user confirms; answering No
            // cancels.
            if (itemAtual.situ_ordem_servico_oficina != "F"
                && MensagemAlerta.Pergunta(
                    $"{UsuarioRegistrado.nome_usuario}, esta O.S. ainda NÃO foi FINALIZADA.\nVocê quer mesmo FINALIZÁ-LA ? ")
                == BotaoSelecao.Nao)
                return;

            //  vincula movimento caixa diário aberto.
            int? codigoFormaPagamento = itemAtual.codi_forma_pagamento;
            int? codigoCliente = itemAtual.codi_relacionamento_cliente;
            var formaPagamento =
                Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);
            geral_relacionamento cliente =
                Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoCliente);
            // A payment method that requires a registered client rejects the standard clients,
            // which have reduced codes below 11.
            if ((bool) formaPagamento.exig_cliente_cadastrado && cliente?.nume_codigo_reduzido < 11)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, essa forma de pagamento exige um cliente cadastrado. " +
                    "Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).",
                    CorFundo.Vermelho);
                return;
            }

            if (string.IsNullOrEmpty(itemAtual.nome_consumidor))
                itemAtual.nome_consumidor = TrataString.Trunca(cliente.nome_razao_social, 45);
            // Totals are recalculated before their values are copied into the sale.
            AtualizaTotais();
            var vendaRalritor = new ralritor_venda();

            int codigoMovimentoCaixa = 0;
            // A separate Cash context finds or opens today's cash movement; a result below 1
            // aborts with no sale created, and -3 gets its own message.
            using (var contextoCash = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                codigoMovimentoCaixa = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contextoCash, 0, DateTime.Today);
                if (codigoMovimentoCaixa < 1)
                {
                    if (codigoMovimentoCaixa == -3)
                        MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario , ", não há Movimento de Caixa ABERTO para vincular a Venda."), CorFundo.Vermelho);
                    else
                        MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                            ", selecione um Movimento de Caixa ABERTO para vincular a Venda."), CorFundo.Vermelho);
                    return;
                }
            }

            vendaRalritor.codi_caixa_diario_controle = codigoMovimentoCaixa;

            vendaRalritor.codi_empresa = itemAtual.codi_empresa;
            vendaRalritor.tipo_atend_balcao_delivery = "B";
            vendaRalritor.codi_forma_pagamento = itemAtual.codi_forma_pagamento;
            vendaRalritor.codi_funcionario_vendedor = itemAtual.codi_funcionario_vendedor;
            vendaRalritor.codi_ponto_de_acesso = Titanium.Login.PontoDeAcesso.codi_ponto_de_acesso;
            vendaRalritor.codi_relacionamento_cliente = itemAtual.codi_relacionamento_cliente;
            vendaRalritor.codi_usuario_responsavel = itemAtual.codi_usuario_responsavel;
            vendaRalritor.data_venda = DateTime.Today; // venda é registrada pela data de conclusão da O.S.
            vendaRalritor.nome_consumidor = itemAtual.nome_consumidor;
            vendaRalritor.nume_cpf_cnpj = itemAtual.nume_cpf_cnpj;
            vendaRalritor.obse_venda = itemAtual.obse_ordem_servico_oficina;
            vendaRalritor.valo_bruto = itemAtual.valo_bruto;
            vendaRalritor.valo_custo_venda = itemAtual.valo_custo_ordem_servico_oficina;
            vendaRalritor.valo_desconto = itemAtual.valo_desconto;
            vendaRalritor.valo_liquido = itemAtual.valo_liquido;
            vendaRalritor.qtde_unidades_vendidas = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.qtde_produto);
            // The attendant code reuses the seller, or 0 when there is none.
            vendaRalritor.codi_frentista = itemAtual.codi_funcionario_vendedor ?? 0;

            Contexto.ralritor_venda.AddObject(vendaRalritor);
            // Each catalogued item is copied field by field into a sale item, which is linked to
            // the sale and also added to the context.
            foreach (ralritor_o_s_oficina_item item in itemAtual.ralritor_o_s_oficina_item)
            {
                var venda_item = new ralritor_venda_item
                                     {
                                         codi_combinacao_grade = item.codi_combinacao_grade,
                                         codi_produto = item.codi_produto,
                                         codi_unidade_medida = item.codi_unidade_medida,
                                         cust_unitario = item.cust_unitario,
                                         perc_desconto = item.perc_desconto,
                                         qtde_produto = item.qtde_produto,
                                         valo_desconto = item.valo_desconto,
                                         valo_total = item.valo_total,
                                         valo_unitario = item.valo_unitario,
                                         perc_encargos_sobre_venda = item.perc_encargos_sobre_venda,
                                         info_adicionais = item.info_adicionais
                                     };
                vendaRalritor.ralritor_venda_item.Add(venda_item);
                Contexto.ralritor_venda_item.AddObject(venda_item);
            }

            // Uncatalogued items are copied the same way, with fewer fields.
            foreach (ralritor_o_s_oficina_item_nao_cad item in itemAtual.ralritor_o_s_oficina_item_nao_cad)
            {
                var venda_item = new ralritor_venda_item_nao_cad
                {
                    codi_unidade_medida = item.codi_unidade_medida,
                    cust_unitario = item.cust_unitario,
                    perc_desconto = item.perc_desconto,
                    qtde_produto = item.qtde_produto,
                    valo_desconto = item.valo_desconto,
                    valo_total = item.valo_total,
                    valo_unitario = item.valo_unitario
                };
                vendaRalritor.ralritor_venda_item_nao_cad.Add(venda_item);
                Contexto.ralritor_venda_item_nao_cad.AddObject(venda_item);

            }
            // Persists the sale and its items before payment selection, so the dialog works on a
            // stored sale.
            Contexto.SaveChanges();

            // The next number per company is the current highest plus one, e.g. highest 41 gives
            // 42; it is stored by the final save.
            vendaRalritor.nume_venda_empresa =
                Contexto.ralritor_venda.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).Max(q => q.nume_venda_empresa) +
                1;
            var pagamentoOk = false;

            var selecaoParcela = new Venda.SelecaoParcelas(vendaRalritor, Contexto);
            selecaoParcela.Owner = Window.GetWindow(this);
            // Static card-brand code is reset before the dialog opens.
            Venda.SelecaoParcelas.CodigoBandeiraCartao = 0;
            // The Closed handler captures whether payment was completed; ShowDialog blocks until
            // then.
            selecaoParcela.Closed += (snd, evt) =>
                                         {
                                             pagamentoOk = selecaoParcela.PagamentoFinalizado;
                                         };
            selecaoParcela.ShowDialog();

            // "F" marks a paid sale and "A" an unpaid one.
            vendaRalritor.situ_venda = pagamentoOk ? "F" : "A";
            if (!pagamentoOk)
            {
                // tem de "devolver" o pagamento de CAIXA ou conta-corrente  se der erro na venda,

                using (var contextoCash = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    // Parcels already posted to cash or current account are removed from the
                    // financial records in the Cash database before the sale is dropped.
                    foreach (ralritor_venda_parcela parcelaVenda in vendaRalritor.ralritor_venda_parcela.ToList())
                    {
                        Ralritor.Movimento.Venda.ParcelaItem.ExcluiParcelaVendaDoFinanceiro(contextoCash, parcelaVenda, true);
                    }                    
                    contextoCash.SaveChanges();
                }

                // Items, uncatalogued items and parcels are deleted before the sale itself; the
                // final save commits these deletions.
                vendaRalritor.ralritor_venda_item.ToList().ForEach(Contexto.ralritor_venda_item.DeleteObject);
                vendaRalritor.ralritor_venda_item_nao_cad.ToList().ForEach(Contexto.ralritor_venda_item_nao_cad.DeleteObject);
                vendaRalritor.ralritor_venda_parcela.ToList().ForEach(Contexto.ralritor_venda_parcela.DeleteObject);
                Contexto.ralritor_venda.DeleteObject(vendaRalritor);
            }
            else
            {
                // On success the order becomes billed and keeps the sale's code.
                itemAtual.situ_ordem_servico_oficina = "U";
                itemAtual.codi_venda = vendaRalritor.codi_venda;
            }
            
            // Writes either the billed order and sale number or the deletions of the unfinished
            // sale.
            Contexto.SaveChanges();


        }
    }
}
