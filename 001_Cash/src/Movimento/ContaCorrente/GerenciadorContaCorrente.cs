using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCorrente
{
    /// <summary>
    /// Posts the bank and cash-account movements (cash_conta_corrente) that other jobs cause: the
    /// credit of a received instalment with the receivable's allocation, the card and
    /// administration fees charged on it, and the reversal of a movement. Movement types are C
    /// credit and D debit.
    /// </summary>
    public class GerenciadorContaCorrente
    {
        /// <summary>
        /// The bank/cash accounts of the company in use that a movement may name: those whose
        /// tipo_banco_caixa is one of the letters of tipos (B bank, C cash), daily cash drawers
        /// left out (they post through GerenciadorCaixaDiario).
        /// </summary>
        public static List<ItemCaixaCombinacao> BancosCaixasPermitidos(string tipos)
        {
            var lista = new List<ItemCaixaCombinacao>();
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                foreach (var conta in contexto.cash_banco_caixa
                             .Where(p => p.codi_empresa == codigoEmpresa && !p.stat_caixa_diario)
                             .OrderBy(p => p.nume_codigo_reduzido).ToList())
                {
                    if (string.IsNullOrEmpty(conta.tipo_banco_caixa) || !tipos.Contains(conta.tipo_banco_caixa)) continue;
                    lista.Add(new ItemCaixaCombinacao { chaveNumerica = conta.codi_banco_caixa, texto = conta.nume_codigo_reduzido + "-" + conta.nome_banco_caixa });
                }
            }
            return lista;
        }

        /// <summary>
        /// The balance of a bank/cash account at the end of a day: its credits (C) less its debits
        /// (D) up to that day; a movement and its reversal cancel each other.
        /// </summary>
        public decimal ObterSaldoFinal(DateTime data, short codigoBancoCaixa, CashEntidades contexto)
        {
            var limite = data.Date.AddDays(1);
            var movimentos = contexto.cash_conta_corrente.Where(p => p.codi_banco_caixa == codigoBancoCaixa && p.data_movimento < limite);
            var creditos = movimentos.Where(p => p.tipo_movimento == "C").Sum(p => p.valo_movimento) ?? 0;
            var debitos = movimentos.Where(p => p.tipo_movimento == "D").Sum(p => p.valo_movimento) ?? 0;
            return creditos - debitos;
        }

        /// <summary>
        /// The credit of a received instalment on the receipt's account, for the amount received,
        /// split over the receivable's allocations in proportion to them; the first share takes the
        /// rounding residue.
        /// </summary>
        public static cash_conta_corrente GeraContaCorrente(cash_conta_receber_recebimento recebimento, CashEntidades contexto)
        {
            var contaReceber = recebimento.cash_conta_receber;
            var valor = recebimento.valo_recebimento ?? 0;
            var nomeCliente = contaReceber.geral_relacionamento == null ? "" : contaReceber.geral_relacionamento.nome_razao_social;
            var movimento = NovoMovimento(recebimento, "C", valor,
                "RECEBTO. DE CONTA " + contaReceber.codi_conta_receber + " " + nomeCliente + " " + contaReceber.obse_documento);

            var totalRateio = contaReceber.cash_conta_receber_rateio.Sum(p => p.valo_rateio ?? 0);
            if (totalRateio > 0)
            {
                foreach (var rateio in contaReceber.cash_conta_receber_rateio)
                    movimento.cash_conta_corrente_rateio.Add(new cash_conta_corrente_rateio
                    {
                        valo_rateio = Math.Round((rateio.valo_rateio ?? 0) * valor / totalRateio, 2),
                        codi_centro_custo = rateio.codi_centro_custo ?? 0,
                        codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                        codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                        codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                        codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                        codi_safra = rateio.codi_safra ?? 0,
                        codi_conta_radar = rateio.codi_conta_radar
                    });
                var primeiro = movimento.cash_conta_corrente_rateio.First();
                primeiro.valo_rateio -= movimento.cash_conta_corrente_rateio.Sum(p => p.valo_rateio) - valor;
            }
            return movimento;
        }

        /// <summary>
        /// The debit of a bill's payment on the payment's account, for the amount paid, split over
        /// the bill's allocations in proportion to them; the first share takes the rounding residue.
        /// </summary>
        public static cash_conta_corrente GeraContaCorrente(cash_conta_pagar_pagamento pagamento, CashEntidades contexto)
        {
            var contaPagar = pagamento.cash_conta_pagar;
            var valor = pagamento.valo_pagamento ?? 0;
            var movimento = new cash_conta_corrente
            {
                codi_empresa = contaPagar.codi_empresa,
                data_movimento = pagamento.data_pagamento,
                codi_banco_caixa = pagamento.codi_banco_caixa,
                tipo_movimento = "D",
                valo_movimento = valor,
                nume_documento = TrataString.Trunca("CP-" + contaPagar.codi_conta_pagar, 10),
                codi_relacionamento = contaPagar.codi_relacionamento,
                codi_funcionario = contaPagar.codi_funcionario,
                nome_origem_favorecido = TrataString.Trunca(contaPagar.nome_favorecido, 45),
                tipo_origem_favorecido = contaPagar.tipo_favorecido,
                tipo_conta_origem = "P",
                hist_movimento = TrataString.Trunca("PAGTO. DE CONTA " + contaPagar.codi_conta_pagar + " " + contaPagar.nome_favorecido + " " + contaPagar.obse_documento, 150)
            };
            Rateia(movimento, contaPagar.cash_conta_pagar_rateio.Select(r => new cash_conta_corrente_rateio
            {
                valo_rateio = r.valo_rateio,
                codi_centro_custo = r.codi_centro_custo,
                codi_conta_operacional = r.codi_conta_operacional,
                codi_conta_contabil_credito = r.codi_conta_contabil_credito,
                codi_conta_contabil_debito = r.codi_conta_contabil_debito,
                codi_veiculo_maquina = r.codi_veiculo_maquina,
                codi_safra = r.codi_safra,
                codi_conta_radar = r.codi_conta_radar
            }).ToList(), valor);
            return movimento;
        }

        /// <summary>
        /// The debit of an issued cheque on its account, for the cheque's amount, split over the
        /// cheque's allocations in proportion to them.
        /// </summary>
        public static cash_conta_corrente GeraContaCorrente(cash_cheque_proprio cheque, CashEntidades contexto)
        {
            var valor = cheque.valo_cheque_proprio ?? 0;
            var movimento = new cash_conta_corrente
            {
                codi_empresa = cheque.codi_empresa,
                data_movimento = cheque.data_emissao,
                codi_banco_caixa = cheque.codi_banco_caixa,
                tipo_movimento = "D",
                valo_movimento = valor,
                nume_documento = TrataString.Trunca("CH-" + cheque.nume_cheque_proprio, 10),
                codi_relacionamento = cheque.codi_relacionamento,
                codi_funcionario = cheque.codi_funcionario,
                nome_origem_favorecido = TrataString.Trunca(cheque.nome_favorecido, 45),
                tipo_origem_favorecido = cheque.tipo_favorecido,
                tipo_conta_origem = "H",
                hist_movimento = TrataString.Trunca("CHEQUE Nº " + cheque.nume_cheque_proprio + " " + cheque.nome_favorecido + " " + cheque.desc_cheque_proprio, 150)
            };
            Rateia(movimento, cheque.cash_cheque_proprio_rateio.Select(r => new cash_conta_corrente_rateio
            {
                valo_rateio = r.valo_rateio,
                codi_centro_custo = r.codi_centro_custo,
                codi_conta_operacional = r.codi_conta_operacional,
                codi_conta_contabil_credito = r.codi_conta_contabil_credito,
                codi_conta_contabil_debito = r.codi_conta_contabil_debito,
                codi_veiculo_maquina = r.codi_veiculo_maquina,
                codi_conta_radar = r.codi_conta_radar
            }).ToList(), valor);
            return movimento;
        }

        /// <summary>
        /// The posting of a vale haver on the company's voucher control account (the bank/cash
        /// account whose short code the parameter E_CODIGO_REDUZIDO_DO_CAIXA_PARA_CONTROLE_DE_VALE_HAVER
        /// names): a credit when it is issued ("emissao"), a debit when it is redeemed ("baixa").
        /// 0 when the company keeps no control account, 1 when posted, -1 (with a message) when the
        /// named account does not exist.
        /// </summary>
        public static int GeraContaCorrente(cash_vale_haver valeHaver, CashEntidades contexto, string operacao, string documento)
        {
            var codigoControle = Login.EmpresaRegistrada.ObterParametro(Parametros.E_CODIGO_REDUZIDO_DO_CAIXA_PARA_CONTROLE_DE_VALE_HAVER);
            if (string.IsNullOrWhiteSpace(codigoControle))
                return 0;
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            var contaControle = contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_empresa == codigoEmpresa && p.nume_codigo_reduzido == codigoControle.Trim());
            if (contaControle == null)
            {
                MensagemAlerta.Exibe("A conta de controle de Vale Haver (código " + codigoControle + ") não está cadastrada.", CorFundo.Vermelho);
                return -1;
            }
            var baixa = operacao == "baixa";
            valeHaver.cash_conta_corrente.Add(new cash_conta_corrente
            {
                codi_empresa = codigoEmpresa,
                codi_banco_caixa = contaControle.codi_banco_caixa,
                data_movimento = baixa ? valeHaver.data_baixa ?? DateTime.Today : valeHaver.data_emissao,
                tipo_movimento = baixa ? "D" : "C",
                valo_movimento = valeHaver.valo_vale_haver,
                nume_documento = TrataString.Trunca("VH-" + (string.IsNullOrEmpty(documento) ? valeHaver.codi_vale_haver.ToString() : documento), 10),
                codi_relacionamento = valeHaver.codi_relacionamento,
                tipo_origem_favorecido = "R",
                tipo_conta_origem = "L",
                hist_movimento = TrataString.Trunca((baixa ? "BAIXA" : "EMISSÃO") + " DO VALE HAVER Nº " + valeHaver.codi_vale_haver, 150)
            });
            return 1;
        }

        private static void Rateia(cash_conta_corrente movimento, List<cash_conta_corrente_rateio> rateios, decimal valor)
        {
            var total = rateios.Sum(p => p.valo_rateio ?? 0);
            if (total <= 0)
                return;
            foreach (var rateio in rateios)
            {
                rateio.valo_rateio = Math.Round((rateio.valo_rateio ?? 0) * valor / total, 2);
                movimento.cash_conta_corrente_rateio.Add(rateio);
            }
            rateios[0].valo_rateio -= rateios.Sum(p => p.valo_rateio) - valor;
        }

        /// <summary>The debit-card fee (taxa % of the amount received), on the brand's debit-fee account.</summary>
        public static cash_conta_corrente GeraContaCorrenteTaxaCartaoDebito(cash_conta_receber_recebimento recebimento, CashEntidades contexto, decimal taxa)
        {
            var bandeira = recebimento.cash_conta_receber.cash_bandeira_cartao;
            return GeraTaxa(recebimento, taxa, "TAXA CARTÃO DÉBITO " + (bandeira == null ? "" : bandeira.nome_bandeira_cartao),
                bandeira == null ? null : bandeira.codi_conta_operacional_taxa_debito);
        }

        /// <summary>The credit-card fee (taxa % of the amount received), on the brand's credit-fee account.</summary>
        public static cash_conta_corrente GeraContaCorrenteTaxaCartaoCredito(cash_conta_receber_recebimento recebimento, CashEntidades contexto, decimal taxa)
        {
            var bandeira = recebimento.cash_conta_receber.cash_bandeira_cartao;
            return GeraTaxa(recebimento, taxa, "TAXA CARTÃO CRÉDITO " + (bandeira == null ? "" : bandeira.nome_bandeira_cartao),
                bandeira == null ? null : bandeira.codi_conta_operacional_taxa_credito);
        }

        /// <summary>The payment form's administration fee (taxa % of the amount received), on its fee account.</summary>
        public static cash_conta_corrente GeraContaCorrenteTaxaAdmCartao(cash_conta_receber_recebimento recebimento, CashEntidades contexto, decimal taxa, cash_forma_pagamento formaPagamento)
        {
            return GeraTaxa(recebimento, taxa, "TAXA ADM. " + (formaPagamento == null ? "" : formaPagamento.desc_forma_pagamento),
                formaPagamento == null ? null : formaPagamento.codi_conta_operacional_taxa_adm);
        }

        /// <summary>
        /// The reversal of a movement: the opposite type for the same amount, account and
        /// allocation, dated now, the two linked through codi_conta_corrente_estorno and
        /// codi_conta_corrente_estornado once saved. Null when the movement is already reversed or
        /// is itself a reversal.
        /// </summary>
        public static cash_conta_corrente GeraEstorno(cash_conta_corrente movimento)
        {
            if (movimento == null || movimento.codi_conta_corrente_estorno > 0 || movimento.codi_conta_corrente_estornado > 0)
                return null;
            var estorno = new cash_conta_corrente
            {
                codi_empresa = movimento.codi_empresa,
                data_movimento = DateTime.Now,
                tipo_movimento = movimento.tipo_movimento == "C" ? "D" : "C",
                valo_movimento = movimento.valo_movimento,
                nume_documento = movimento.nume_documento,
                codi_relacionamento = movimento.codi_relacionamento,
                nome_origem_favorecido = movimento.nome_origem_favorecido,
                tipo_origem_favorecido = movimento.tipo_origem_favorecido,
                tipo_conta_origem = movimento.tipo_conta_origem,
                hist_movimento = TrataString.Trunca("ESTORNO LANCTO " + movimento.codi_conta_corrente + ": " + movimento.hist_movimento, 150),
                codi_conta_corrente_estornado = movimento.codi_conta_corrente,
                cash_banco_caixa = movimento.cash_banco_caixa
            };
            foreach (var rateio in movimento.cash_conta_corrente_rateio)
                estorno.cash_conta_corrente_rateio.Add(new cash_conta_corrente_rateio
                {
                    valo_rateio = rateio.valo_rateio,
                    codi_centro_custo = rateio.codi_centro_custo,
                    codi_conta_operacional = rateio.codi_conta_operacional,
                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito,
                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito,
                    codi_veiculo_maquina = rateio.codi_veiculo_maquina,
                    codi_safra = rateio.codi_safra,
                    codi_conta_radar = rateio.codi_conta_radar
                });
            try
            {
                // Saved at once so that the reversal has its code for the link on the original.
                var contexto = ContextoDe(movimento);
                contexto.SaveChanges();
                movimento.codi_conta_corrente_estorno = estorno.codi_conta_corrente;
            }
            catch (Exception)
            {
                return null;
            }
            return estorno;
        }

        private static CashEntidades ContextoDe(cash_conta_corrente movimento)
        {
            var relacionamento = ((System.Data.Objects.DataClasses.IEntityWithRelationships)movimento).RelationshipManager;
            System.Data.Objects.ObjectContext contexto = null;
            foreach (var extremo in relacionamento.GetAllRelatedEnds())
            {
                var consulta = extremo.CreateSourceQuery() as System.Data.Objects.ObjectQuery;
                if (consulta != null) { contexto = consulta.Context; break; }
            }
            return (CashEntidades)contexto;
        }

        private static cash_conta_corrente GeraTaxa(cash_conta_receber_recebimento recebimento, decimal taxa, string historico, short? contaOperacional)
        {
            var valor = Math.Round((recebimento.valo_recebimento ?? 0) * taxa / 100, 2);
            var movimento = NovoMovimento(recebimento, "D", valor, historico + " S/ RECEBTO. DE CONTA " + recebimento.cash_conta_receber.codi_conta_receber);
            var rateioReceber = recebimento.cash_conta_receber.cash_conta_receber_rateio.FirstOrDefault();
            movimento.cash_conta_corrente_rateio.Add(new cash_conta_corrente_rateio
            {
                valo_rateio = valor,
                codi_conta_operacional = contaOperacional ?? 0,
                codi_centro_custo = rateioReceber == null ? (short)0 : rateioReceber.codi_centro_custo ?? 0,
                codi_safra = rateioReceber == null ? (short)0 : rateioReceber.codi_safra ?? 0,
                codi_veiculo_maquina = 0,
                codi_conta_contabil_credito = 0,
                codi_conta_contabil_debito = 0
            });
            return movimento;
        }

        private static cash_conta_corrente NovoMovimento(cash_conta_receber_recebimento recebimento, string tipo, decimal valor, string historico)
        {
            var contaReceber = recebimento.cash_conta_receber;
            var nomeCliente = contaReceber.geral_relacionamento == null ? "" : contaReceber.geral_relacionamento.nome_razao_social;
            return new cash_conta_corrente
            {
                codi_conta_receber_recebimento = recebimento.codi_conta_receber_recebimento,
                codi_empresa = recebimento.codi_empresa ?? contaReceber.codi_empresa,
                data_movimento = recebimento.data_recebimento,
                codi_banco_caixa = recebimento.codi_banco_caixa,
                tipo_movimento = tipo,
                valo_movimento = valor,
                nume_documento = "CR-" + contaReceber.codi_conta_receber,
                codi_relacionamento = contaReceber.codi_relacionamento,
                nome_origem_favorecido = TrataString.Trunca(nomeCliente, 45),
                tipo_origem_favorecido = "R",
                tipo_conta_origem = "R",
                hist_movimento = TrataString.Trunca(historico, 150)
            };
        }
    }
}
