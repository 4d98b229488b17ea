using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public partial class GeradorResumoCaixaDiario
    {
        /// <summary>
        /// The summary of a daily cash session (or, with no session, of a cash account's entries in
        /// a period): its header, the drawer's entries and outflows by origin, the sales and the
        /// account receipts by kind of payment, and the items sold. Entries that do not move the
        /// balance (stat_nao_altera_saldo) stay out of the drawer totals; a reversal counts
        /// against the side it reverses.
        /// </summary>
        public static ResumoCaixaDiario ResumoCaixa(int codigoCaixaDiarioControle, short? codigoBancoCaixa, DateTime dataInicial, DateTime dataFinal)
        {
            var resumo = new ResumoCaixaDiario { TicketVendaItemLista = new List<TicketVendaItem>(), DataHoraResumo = DateTime.Now };
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var sessao = contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
                List<cash_caixa_diario> movimentos;
                List<ralritor_venda> vendas;
                if (sessao != null)
                {
                    movimentos = contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle).ToList();
                    vendas = contexto.ralritor_venda.Where(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle && p.situ_venda != "C").ToList();
                    var banco = contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == sessao.codi_banco_caixa);
                    resumo.CodiCaixa = sessao.codi_banco_caixa.ToString();
                    resumo.NomeCaixa = banco == null ? "" : banco.nome_banco_caixa;
                    resumo.NumeroMovimento = sessao.nume_caixa_diario_controle.ToString();
                    resumo.DataHoraAbertura = sessao.data_hora_abertura ?? DateTime.MinValue;
                    resumo.DataHoraFechamento = sessao.data_hora_fechamento ?? DateTime.MinValue;
                    resumo.NomeUsuarioAbertura = sessao.usua_abertura;
                    resumo.NomeUsuarioFechamento = sessao.usua_fechamento;
                    resumo.DataMovimentoCaixaUnico = sessao.data_movimento ?? DateTime.MinValue;
                    resumo.SaldoInicial = sessao.saldo_inicial ?? 0;
                    resumo.MovimentoAnteriorAberto = contexto.cash_caixa_diario_controle.Any(p => p.codi_banco_caixa == sessao.codi_banco_caixa &&
                        p.codi_caixa_diario_controle < codigoCaixaDiarioControle && p.data_hora_abertura != null && p.data_hora_fechamento == null);
                }
                else
                {
                    var limite = dataFinal.Date.AddDays(1);
                    var codigoBanco = codigoBancoCaixa ?? 0;
                    var sessoes = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoBanco).Select(p => p.codi_caixa_diario_controle).ToList();
                    movimentos = contexto.cash_caixa_diario.Where(p => sessoes.Contains(p.codi_caixa_diario_controle ?? 0) && p.data_movimento >= dataInicial && p.data_movimento < limite).ToList();
                    vendas = contexto.ralritor_venda.Where(p => sessoes.Contains(p.codi_caixa_diario_controle ?? 0) && p.situ_venda != "C" && p.data_venda >= dataInicial && p.data_venda < limite).ToList();
                    resumo.CodiCaixa = codigoBanco.ToString();
                    resumo.NumeroMovimento = "";
                }

                foreach (var movimento in movimentos.Where(p => !p.stat_nao_altera_saldo))
                {
                    var valor = movimento.valo_movimento ?? 0;
                    var entrada = movimento.tipo_movimento != "S";
                    switch ((TipoCaixaDiario)(movimento.tipo_origem_movimento ?? 0))
                    {
                        case TipoCaixaDiario.TROCO_ABERTURA_CAIXA: resumo.TrocoAberturaCaixa += valor; break;
                        case TipoCaixaDiario.SUPRIMENTO: resumo.SuprimentosCaixa += valor; break;
                        case TipoCaixaDiario.LANCAMENTO_MANUAL:
                            if (entrada) resumo.OutrasEntradasManual += valor; else resumo.PagamentoContasNP += valor;
                            break;
                        case TipoCaixaDiario.VENDA: resumo.VendasDinheiro += entrada ? valor : -valor; break;
                        case TipoCaixaDiario.TROCO_VENDA: resumo.VendasDinheiro -= valor; break;
                        case TipoCaixaDiario.DIFERENCA_TROCA:
                            if (entrada) resumo.RecebimDiferencaTroca += valor; else resumo.PagamentoDiferencaTroca += valor;
                            break;
                        case TipoCaixaDiario.RECEBIMENTO_PARCIAL_CR:
                        case TipoCaixaDiario.RECEBIMENTO_TOTAL_CR:
                            resumo.RecebimContasDinheiro += valor;
                            break;
                        case TipoCaixaDiario.TROCO_EM_DINHEIRO: resumo.RecebimContasDinheiro -= valor; break;
                        case TipoCaixaDiario.TRANSFERENCIA:
                            if (entrada) resumo.EntradaTransFinanceiras += valor; else resumo.SaidaTransFinanceiras += valor;
                            break;
                        case TipoCaixaDiario.CREDITO_CLIENTE: resumo.EntradaCreditoCliente += valor; break;
                        case TipoCaixaDiario.PAGAMENTO_SEM_PROVISAO: resumo.PagamentoContasNP += valor; break;
                        case TipoCaixaDiario.PAGAMENTO_PARCIAL_CP:
                        case TipoCaixaDiario.PAGAMENTO_TOTAL_CP:
                            resumo.PagamentoContasProv += valor;
                            break;
                        case TipoCaixaDiario.SANGRIA: resumo.SangriasRemessas += valor; break;
                        case TipoCaixaDiario.ESTORNO:
                            if (entrada) resumo.EstornoSaidas += valor; else resumo.EstornoEntradas += valor;
                            break;
                        default:
                            if (entrada) resumo.OutrasEntradasManual += valor; else resumo.PagamentoContasNP += valor;
                            break;
                    }
                }

                foreach (var parcela in vendas.SelectMany(p => p.ralritor_venda_parcela))
                    SomaVenda(resumo, parcela.nume_modalidade ?? 0, parcela.valo_parcela ?? 0);

                var recebimentos = movimentos.Where(p => p.codi_conta_receber_recebimento > 0).Select(p => p.codi_conta_receber_recebimento).Distinct().ToList();
                foreach (var recebimento in contexto.cash_conta_receber_recebimento.Where(p => recebimentos.Contains(p.codi_conta_receber_recebimento)).ToList())
                    SomaRecebimento(resumo, recebimento.nume_modalidade ?? 0, recebimento.valo_recebimento ?? 0);

                foreach (var venda in vendas)
                    foreach (var item in contexto.ralritor_venda_item.Where(p => p.codi_venda == venda.codi_venda).ToList())
                    {
                        var codigoProduto = item.codi_produto ?? 0;
                        var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
                        var vendido = resumo.TicketVendaItemLista.FirstOrDefault(p => p.CodigoProduto == codigoProduto);
                        if (vendido == null)
                        {
                            vendido = new TicketVendaItem
                            {
                                NumeroMovimento = resumo.NumeroMovimento,
                                CodigoProduto = codigoProduto,
                                NomeProduto = produto == null ? "" : produto.nome_produto
                            };
                            resumo.TicketVendaItemLista.Add(vendido);
                        }
                        vendido.QuantidadeItemVendido += item.qtde_produto ?? 0;
                        vendido.ValorLiquido += (item.valo_total ?? 0) - (item.valo_desconto ?? 0);
                    }
            }

            resumo.CalculaTotalEntradas();
            resumo.CalculaTotalSaidas();
            resumo.CalculaSaldoFinal();
            resumo.CalculaTotalVendasMovimentos();
            resumo.CalculaTotalRecebtoContas();
            return resumo;
        }

        private static void SomaVenda(ResumoCaixaDiario resumo, int modalidade, decimal valor)
        {
            switch (modalidade)
            {
                case 1: resumo.VendaDinheiro += valor; break;
                case 2: resumo.VendaCartaoDebitoMaq += valor; break;
                case 19: resumo.VendaCartaoDebitoTef += valor; break;
                case 3: case 16: resumo.VendaCartaoCreditoMaq += valor; break;
                case 20: resumo.VendaCartaoCreditoTef += valor; break;
                case 4: resumo.VendaChequeAVista += valor; break;
                case 5: resumo.VendaChequePrazo += valor; break;
                case 13: resumo.VendaCredBancoCaixa += valor; break;
                case 15: case 21: case 28: case 29: case 30: resumo.VendaPix += valor; break;
                case 6: resumo.VendaAprazoCredLoja += valor; break;
                case 7: resumo.VendaValeHaver += valor; break;
                case 8: resumo.VendaValeAlimentacao += valor; break;
                case 9: resumo.VendaTrocaDevolucao += valor; break;
                case 10: resumo.VendaValePresente += valor; break;
                case 11: resumo.VendaValeCombustivel += valor; break;
                case 14: resumo.VendaCreditoCliente += valor; break;
            }
        }

        private static void SomaRecebimento(ResumoCaixaDiario resumo, int modalidade, decimal valor)
        {
            switch (modalidade)
            {
                case 1: resumo.RecebtoContaDinheiro += valor; break;
                case 2: resumo.RecebtoContaCartaoDebitoMaq += valor; break;
                case 19: resumo.RecebtoContaCartaoDebitoTef += valor; break;
                case 3: case 16: resumo.RecebtoContaCartaoCreditoMaq += valor; break;
                case 20: resumo.RecebtoContaCartaoCreditoTef += valor; break;
                case 4: resumo.RecebtoContaChequeAVista += valor; break;
                case 5: resumo.RecebtoContaChequePrazo += valor; break;
                case 13: case 15: case 21: case 28: case 29: case 30: resumo.RecebtoCredBancoCaixa += valor; break;
                case 6: resumo.RecebtoContaAprazoCredLoja += valor; break;
                case 7: resumo.RecebtoContaValeHaver += valor; break;
                case 8: resumo.RecebtoContaValeAlimentacao += valor; break;
                case 9: resumo.RecebtoContaTrocaDevolucao += valor; break;
                case 10: resumo.RecebtoContaValePresente += valor; break;
                case 11: resumo.RecebtoContaValeCombustivel += valor; break;
                case 14: resumo.RecebtoContaCreditoCliente += valor; break;
            }
        }
    }
}
