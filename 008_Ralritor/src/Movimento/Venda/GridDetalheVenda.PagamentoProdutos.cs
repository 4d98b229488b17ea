/*
 * Handles three steps of editing a sale in the detail grid: checking the payment once installments
 * are chosen, recording who authorized a discount, and posting several selected products at once.
 * TrataPagamentoFinalizado removes receivables and received cheques of the sale that no
 * installment references any more. It then compares the installment total with the net value and
 * reports the outcome through the ref flag. LancaProdutosSelecionados adds each confirmed item,
 * lowers stock (and ingredient stock when enabled), and adds any percentage discount. It numbers a
 * new sale and saves through the parent DetalheBase after every item. Both methods share the
 * Contexto object context and the sale entity passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Lógica interna para GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Confere os pagamentos lançados nas parcelas da venda quando a seleção de parcelas é finalizada.
        /// </summary>
        private void TrataPagamentoFinalizado(ralritor_venda itemAtual, cash_forma_pagamento formaPagamento, SelecaoParcelas selecaoParcela, ref bool pagamentoOk)
        {
            // AtualizaTotais runs before the finalized check, so it runs even when the selection
            // was not finished.
            AtualizaTotais(itemAtual);

            // If the selection was not finished, pagamentoOk keeps whatever value the caller
            // passed in.
            if (!selecaoParcela.PagamentoFinalizado) return;

            bool excluiuRegistros = false;

            // Null and zero codes are filtered out so that an installment without a receivable
            // does not count as a link.
            List<int?> codigosContas = itemAtual.ralritor_venda_parcela
                .Select(p => p.codi_conta_receber)
                .Where(p => !GerenciadorObjetos.EstaNuloOuZero(p))
                .ToList();

            // Receivables of this sale that are missing from that list have lost their installment
            // and are deleted. For example, installments pointing to 10 and 12 while the sale owns
            // 10, 11 and 12 means 11 is removed.
            List<cash_conta_receber> contasSemParcela = Contexto.cash_conta_receber
                .Where(p => p.codi_venda_ralritor == itemAtual.codi_venda && !codigosContas.Contains(p.codi_conta_receber))
                .ToList();

            foreach (cash_conta_receber conta in contasSemParcela)
            {
                Contexto.cash_conta_receber.DeleteObject(conta);
                excluiuRegistros = true;
            }

            // The same orphan cleanup as for receivables, applied to cheques received for this
            // sale.
            List<int?> codigosCheques = itemAtual.ralritor_venda_parcela
                .Select(p => p.codi_cheque_recebido)
                .Where(p => !GerenciadorObjetos.EstaNuloOuZero(p))
                .ToList();

            List<cash_cheque_recebido> chequesSemParcela = Contexto.cash_cheque_recebido
                .Where(p => p.codi_venda_ralritor == itemAtual.codi_venda && !codigosCheques.Contains(p.codi_cheque_recebido))
                .ToList();

            foreach (cash_cheque_recebido cheque in chequesSemParcela)
            {
                Contexto.cash_cheque_recebido.DeleteObject(cheque);
                excluiuRegistros = true;
            }

            // The context is saved here only when something was deleted.
            if (excluiuRegistros) Contexto.SaveChanges();

            // Sum over nullable values skips nulls and yields 0 when there are no installments.
            decimal totalParcelas = itemAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela).Value;
            decimal valorLiquido = itemAtual.valo_liquido.Value;

            // The flag starts as accepted and each branch below can reject it. The order is: short
            // payment, then the cheque requirement, then overpayment.
            pagamentoOk = true;

            if (totalParcelas < valorLiquido)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o Valor RECEBIDO está MENOR que o Valor Líquido da Venda.", CorFundo.Erro, 0);
                pagamentoOk = false;
            }
            else if (TrataBooleano.EhVerdadeiro(formaPagamento.exig_cheques) &&
                     !itemAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == 4 || p.nume_modalidade == 5))
            {
                // When the payment form has exig_cheques set, at least one installment must use
                // modality 4 or 5, otherwise the payment is rejected.
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Forma de Pagamento selecionada EXIGE informações de CHEQUES RECEBIDOS.", CorFundo.Erro, 0);
                pagamentoOk = false;
            }
            else if (totalParcelas > valorLiquido)
            {
                // Overpayment is only questioned when neither setting allows it. Example: net 100,
                // installments 130, 20 of it in modality 1. The excess of 30 is more than 20, so
                // the user is asked and the flag follows the answer. With 40 in modality 1 the
                // payment passes silently.
                if (!PermiteTotalDasParcelasMaiorQueVenda && !UtilizaTrocoValeHaver)
                {
                    decimal totalDinheiro = itemAtual.ralritor_venda_parcela
                        .Where(p => p.nume_modalidade == 1)
                        .Sum(q => q.valo_parcela ?? 0);

                    if (totalParcelas - valorLiquido > totalDinheiro)
                    {
                        pagamentoOk = MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", você confirma o Troco MAIOR que o valor recebido em Dinheiro ?", CorFundo.Atencao, BotoesVisiveis.SimNao, 0) == BotaoSelecao.Sim;
                    }
                }
            }
        }

        /// <summary>
        /// Registra o usuário que autorizou o desconto na venda.
        /// </summary>
        private static void RegistraUsuarioAutorizacaoDesconto(ralritor_venda ralritorVendaAtual, ralritor_venda_base pdvVendaAtual, AutorizacaoDesconto autorizacaoDesconto, ref bool resultadoAutorizacaoDesconto)
        {
            // Each sale object that is not null gets the authorizing user, and both may be set.
            // The result is always true.
            if (ralritorVendaAtual != null) ralritorVendaAtual.codi_usuario_responsavel = autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto;

            if (pdvVendaAtual != null) pdvVendaAtual.codi_usuario_responsavel = autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto;

            resultadoAutorizacaoDesconto = true;
        }

        /// <summary>
        /// Lança na venda os produtos confirmados na seleção de vários itens.
        /// </summary>
        private void LancaProdutosSelecionados(ralritor_venda itemAtual, SelecaoVariosItensVenda selecaoVariosItens)
        {
            // Items with zero or negative quantity are ignored.
            foreach (produtoVendaItem itemListaProdutoConfirmar in selecaoVariosItens.ListaProdutosConfirmar.Where(p => p.QuantidadeItem > 0))
            {
                ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemListaProdutoConfirmar.CodigoProduto);

                // Example: quantity 2.5 minus its truncation 2 leaves 0.5. For a product that
                // cannot be fractioned, the item is warned about and skipped, while 3.0 would
                // pass.
                if (!TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) &&
                    itemListaProdutoConfirmar.QuantidadeItem - Math.Truncate(itemListaProdutoConfirmar.QuantidadeItem) > 0)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", " + produto.nome_produto + " não pode ser vendido FRACIONADO. Por isso NÃO LANCEI ele na venda.", CorFundo.Atencao, 0);
                    continue;
                }

                ralritor_venda_item novoItem = new ralritor_venda_item()
                {
                    codi_produto = itemListaProdutoConfirmar.CodigoProduto,
                    info_adicionais = "",
                    valo_desconto = 0,
                    perc_desconto = 0,
                    qtde_produto = itemListaProdutoConfirmar.QuantidadeItem,
                    valo_unitario = itemListaProdutoConfirmar.ValorUnitario,
                    valo_total = itemListaProdutoConfirmar.ValorTotal,
                    cust_unitario = itemListaProdutoConfirmar.CustoUnitario,
                    codi_unidade_medida = itemListaProdutoConfirmar.CodigoUnidadeMedida,
                    comp_peca_metro = 0,
                    codi_combinacao_grade = 0,
                    perc_encargos_sobre_venda = 0,
                    nume_pedido_compra = itemListaProdutoConfirmar.NumeroPedidoItem,
                    qtde_item_pedido_compra = itemListaProdutoConfirmar.QtdePedidoItem
                };

                itemAtual.ralritor_venda_item.Add(novoItem);

                decimal? quantidade = novoItem.qtde_produto;

                // The charges on the sale are the sum of four product percentages, replacing the 0
                // set in the initializer.
                novoItem.perc_encargos_sobre_venda = produto.perc_icms_venda + produto.perc_imposto_federal + produto.perc_issqn + produto.perc_comissao_venda;

                // Example: 2 units at 1.234 give 2.468, stored as 2.47.
                decimal custoTotal = Math.Round((novoItem.cust_unitario.GetValueOrDefault() * quantidade).Value, 2);

                // When stock is not separated by company, company 0 is used.
                short empresaEstoque = (short)(Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.GetValueOrDefault() : 0);

                // The quantity is negated so the stock posting is a decrease.
                Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(
                    produto,
                    novoItem.codi_combinacao_grade.GetValueOrDefault(),
                    itemAtual.data_venda.Value.Date,
                    (-quantidade).Value,
                    custoTotal,
                    "VENDA",
                    empresaEstoque,
                    false,
                    "B");

                if (UtilizaBaixaDeInsumosIngredientes)
                {
                    // Each composition item lowers its own stock by the sold quantity times its
                    // composition quantity. For example, 3 sold with 0.5 per unit gives -1.5. The
                    // cost is negative, based on prec_custo_atual_unitario.
                    foreach (ralritor_produto_composicao_item itemIngrediente in produto.ralritor_produto_composicao_item)
                    {
                        ralritor_produto insumo = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);

                        short empresaInsumo = (short)(Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.GetValueOrDefault() : 0);

                        Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(
                            insumo,
                            0,
                            itemAtual.data_venda.Value.Date,
                            (-quantidade).Value * itemIngrediente.qtde_produto,
                            -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (quantidade.Value * itemIngrediente.qtde_produto),
                            "VENDA",
                            empresaInsumo,
                            false,
                            "B");
                    }
                }

                // The percentage discount is added to the sale per item. Example: item total 50 at
                // 10% adds 5.00.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.perc_desconto))
                {
                    itemAtual.valo_desconto = itemAtual.valo_desconto + Math.Round((novoItem.valo_total * itemAtual.perc_desconto.GetValueOrDefault() / 100).Value, 2);
                }

                AtualizaTotais(itemAtual);

                // A sale still in situation "N" gets the highest nume_venda_empresa of the
                // registered company plus one (1 when there is none) and moves to "A". This
                // happens only once, since the situation changes.
                if (itemAtual.situ_venda == "N")
                {
                    int? ultimoNumero = Contexto.ralritor_venda
                        .Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)
                        .Max(q => q.nume_venda_empresa);

                    itemAtual.nume_venda_empresa = ultimoNumero.GetValueOrDefault() + 1;
                    itemAtual.situ_venda = "A";
                }

                // The record is saved after each item. If saving fails, the method returns at
                // once, skipping the remaining items, the date copy and the scroll.
                if (!TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) return;
            }

            // The sale date is copied to ItemAlterado when it exists.
            if (ItemAlterado != null)
                ItemAlterado.data_venda = itemAtual.data_venda;

            // Scrolling runs only after every item was posted and saved.
            barraRolagemItemFinal();
        }
    }
}
