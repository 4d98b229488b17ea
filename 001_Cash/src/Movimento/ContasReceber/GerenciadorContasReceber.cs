/*
 * Maintains receivable accounts: it posts and removes late fines and daily interest on overdue
 * open accounts, flags very old accounts as lost, and settles due accounts automatically with
 * receipts and ledger entries. AtualizaMultasJurosVencidas loads the overdue open accounts and,
 * for each one, calls AtualizaMultaIndividual and then AtualizaJurosIndividual. Those two edit the
 * account's M and J entries in memory, rebuild its liquid, settled and open values, and rescale
 * its apportionment rows, leaving the save to the caller. BaixaAutomaticaContasReceber runs one
 * pass over card accounts and a second over accounts tied to sale installments, creating a receipt
 * and ledger entries per account. It returns either "Sucesso" or a list of the problems it found.
 * All work goes through the CashEntidades context passed in, and its SaveChanges calls persist
 * each stage.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Utilitarios;
using Cash.Utilitarios;
using Cash.Movimento.ContaCorrente;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls; every change goes through the
    /// entity context or the account passed to each method.
    /// </summary>
    public class GerenciadorContasReceber
    {

        /// <summary>
        /// Atualiza Deduções e Acréscimos de MULTAS e JUROS de Contas a RECEBER VENCIDAS do Cliente !!! 
        /// </summary>
        public static bool AtualizaMultasJurosVencidas(CashEntidades contexto)
        {
            // Reset after each save, so the save for one account depends only on that account's
            // own changes.
            bool algumaMudanca = false;
            try
            {
                decimal taxaMultaPorAtraso = 0;
                // The rate is read from a company parameter as text, and dots become commas before
                // TryParse; when parsing fails the rate stays 0, which the code treats as a rate
                // that is turned off.
                decimal.TryParse(GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out taxaMultaPorAtraso);

                decimal taxaJurosDiarios = 0;
                decimal.TryParse(GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","), out taxaJurosDiarios);

                // Today at midnight is the single reference date for the whole run: overdue means
                // due strictly before it, and new fines and interest carry it as their date.
                DateTime dataAtualizacao = DateTime.Today;

                // With at least one rate above zero, each overdue account is recalculated; with
                // both at zero, only the lost flag is maintained in the else branch.
                if (taxaJurosDiarios + taxaMultaPorAtraso > 0)
                {
                    // Overdue here means an open value above zero and a due date before today;
                    // accounts with a grouping code other than null or 0 are left out.
                    List<cash_conta_receber> contasReceberVencidas = contexto.cash_conta_receber.Where(p => p.valo_aberto > 0
                                                                                                        && p.data_vencimento < dataAtualizacao
                                                                                                        && (p.codi_agrupamento == null || p.codi_agrupamento == 0)).ToList();
                    foreach (cash_conta_receber contaReceber in contasReceberVencidas)
                    {
                        // The fine is applied first, then interest; each call returns true only
                        // when it changed the account, and that result drives the save below.
                        if (GerenciadorContasReceber.AtualizaMultaIndividual(contaReceber, taxaMultaPorAtraso, dataAtualizacao)) algumaMudanca = true;

                        if (GerenciadorContasReceber.AtualizaJurosIndividual(contaReceber, taxaJurosDiarios, dataAtualizacao)) algumaMudanca = true;

                        // An account more than 365 days past due is marked lost, once, and the
                        // flag is never cleared here. An account due 366 days ago qualifies in
                        // this branch; one due exactly 365 days ago does not.
                        if (!contaReceber.stat_perdida && contaReceber.data_vencimento < DateTime.Today.AddDays(-365))
                        {
                            contaReceber.stat_perdida = true;
                            algumaMudanca = true;
                        }

                        if (algumaMudanca)
                        {
                            // Saving per account means an exception partway through the list
                            // leaves the earlier accounts already stored.
                            contexto.SaveChanges();
                            algumaMudanca = false;
                        }
                    }

                }
                else
                {
                    // This cutoff uses <=, so an account due exactly 365 days ago is also marked,
                    // unlike the < test in the branch above.
                    dataAtualizacao = DateTime.Today.AddDays(-365);

                    contexto.cash_conta_receber.
                        Where(p => p.valo_aberto > 0
                                    && p.data_vencimento <= dataAtualizacao
                                    && !p.stat_perdida
                                    && (p.codi_agrupamento == null || p.codi_agrupamento == 0)).ToList().
                                ForEach(q => { q.stat_perdida = true; });

                    // One save covers every account marked in this branch.
                    contexto.SaveChanges();
                }

            }
            catch (Exception e)
            {
                // Errors are reported and not rethrown.
                ExcecaoValrazo.mostrarMensagem("Erro ao atualizar Juros e Multas de Contas a Receber VENCIDAS.", null, e);
            }


            // The result is true on every path, including after an exception, so callers cannot
            // tell from it whether anything changed.
            return true;
        }

        /// <summary>
        /// Atualiza Deduções e Acréscimos de MULTA de Conta a RECEBER VENCIDA individual !!! 
        /// </summary>
        public static bool AtualizaMultaIndividual(cash_conta_receber contaReceber, decimal taxaMultaPorAtraso, DateTime dataAtualizacaoMulta)
        {
            // Adds at most one fine (entry type M) to an overdue account with no receipt date, or
            // removes the last fine when the rate is now zero or the account is not past its
            // adjusted due date. It then rebuilds the account totals and apportionment. Changes
            // stay in memory for the caller to save, and the result tells whether anything
            // changed.
            try
            {
                // Only accounts with no receipt date are touched; an account that has one returns
                // false unchanged.
                if ((GerenciadorObjetos.EstaNullOuMinValue(contaReceber.data_recebimento)))
                {
                    bool algumaMudanca = false;
                    // Adjusted due date: the due date itself when EhDiaUtil accepts it, otherwise
                    // the next business day from DiaUtilProximo.
                    DateTime dataVencimento = contaReceber.data_vencimento.Value.EhDiaUtil() ? contaReceber.data_vencimento.Value : contaReceber.data_vencimento.Value.DiaUtilProximo();

                    // A fine is posted only once per account, because an existing M entry blocks a
                    // new one, so later runs never add further fines.
                    if (taxaMultaPorAtraso > 0 && contaReceber.data_vencimento < dataAtualizacaoMulta && !contaReceber.cash_conta_receber_dedu_acres.Any(p => p.tipo_dedu_acres == "M"))
                    {
                        // Grace for a due date on a non-business day. If due Saturday and the next
                        // business day is Monday, no fine is posted up to Monday.
                        if ((!contaReceber.data_vencimento.Value.EhDiaUtil() && dataAtualizacaoMulta <= dataVencimento)) return false;

                        // The fine is a flat percentage of the document value, rounded to cents.
                        // For example, a document of 200.00 at a rate of 2 gives 200 * 0.02 =
                        // 4.00.
                        cash_conta_receber_dedu_acres novaMulta = new cash_conta_receber_dedu_acres
                            {
                                codi_conta_receber = contaReceber.codi_conta_receber,
                                tipo_dedu_acres = "M",
                                data_dedu_acres = dataAtualizacaoMulta,
                                desc_dedu_acres = "MULTA POR ATRASO",
                                valo_dedu_acres = Math.Round((decimal)((contaReceber.valo_documento * (taxaMultaPorAtraso / 100))), 2),
                                usua_responsavel = "Lcto.Automático " + DateTime.Now.ToString(),
                            };
                        contaReceber.cash_conta_receber_dedu_acres.Add(novaMulta);
                        algumaMudanca = true;
                    }
                    else if (((taxaMultaPorAtraso == 0 && contaReceber.data_vencimento < dataAtualizacaoMulta)
                        || (dataAtualizacaoMulta <= dataVencimento))
                        && contaReceber.cash_conta_receber_dedu_acres.Any(p => p.tipo_dedu_acres == "M"))
                    {
                        // Reached when no fine was added and a fine exists. If the rate is now
                        // zero on an overdue account, or the reference date is on or before the
                        // adjusted due date, the most recent M entry is dropped, which undoes a
                        // fine posted under the old settings or inside the grace period.
                        cash_conta_receber_dedu_acres ultimaMulta = contaReceber.cash_conta_receber_dedu_acres.Last(p => p.tipo_dedu_acres == "M");
                        contaReceber.cash_conta_receber_dedu_acres.Remove(ultimaMulta);
                        algumaMudanca = true;
                    }


                    // The totals are rebuilt from all entries and receipts rather than adjusted by
                    // the single change, so they agree with the entries whatever was added or
                    // removed.
                    if (algumaMudanca)
                    {
                        decimal somaDeAcrescimos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A").Sum(p => p.valo_dedu_acres);

                        decimal somaDeDescontos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres);

                        decimal somaDeMultas =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);

                        decimal somaDeJuros =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);

                        // Liquid value is the document value plus additions (A), interest (J) and
                        // fines (M), minus deductions (D). For example, document 200.00, fine
                        // 4.00, interest 0.40 and deduction 10.00 give 194.40.
                        contaReceber.valo_liquido = contaReceber.valo_documento + somaDeAcrescimos + somaDeJuros + somaDeMultas - somaDeDescontos;

                        contaReceber.valo_liquidado = contaReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);

                        // Open value is what remains after receipts: with 194.40 liquid and 50.00
                        // received, 144.40 stays open.
                        contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                        #region Rateio da Venda para a Parcela Atualizada

                        // The apportionment rows are meant to add up to the liquid value; when
                        // they don't, each row is scaled by its share of the current row total.
                        EntityCollection<cash_conta_receber_rateio> parcelasRateio = contaReceber.cash_conta_receber_rateio;

                        Decimal? soma = parcelasRateio.Sum(p => p.valo_rateio);

                        if ((contaReceber.valo_liquido != soma) && (parcelasRateio.Count > 0))
                        {
                            // Each row receives the gap times its share. For example, with liquid
                            // 110 and rows of 60 and 40 (sum 100), the gap is 10, and the rows
                            // become 66 and 44.
                            Decimal? fator = contaReceber.valo_liquido - soma;

                            foreach (var rateio in parcelasRateio)
                            {
                                rateio.valo_rateio += (fator * rateio.valo_rateio) / soma;
                            }

                            // Any remainder left by decimal division is moved onto the last row,
                            // so afterwards the rows add up exactly to the liquid value.
                            soma = parcelasRateio.Sum(p => p.valo_rateio);

                            decimal? diferenca = soma - contaReceber.valo_liquido;

                            if (diferenca != 0)
                            {
                                var parcelaRateio = parcelasRateio.ElementAt(parcelasRateio.Count() - 1);

                                parcelaRateio.valo_rateio -= diferenca;
                            }
                        }

                        #endregion
                    }

                    return algumaMudanca;
                }

                return false;
            }
            catch (Exception erro)
            {
                // An error is shown as an alert and the method falls through to return false.
                // Entries changed before the error are not reverted in memory.
                Titanium.Controles.MensagemAlerta.Exibe(erro.Message);
            }
            return false;
        }

        /// <summary>
        /// Atualiza Deduções e Acréscimos de JUROS de Conta a RECEBER VENCIDA individual !!! 
        /// </summary>
        public static bool AtualizaJurosIndividual(cash_conta_receber contaReceber, decimal taxaJurosDiarios, DateTime dataAtualizacaoJuros)
        {
            // Keeps one current interest entry (type J) on an overdue account with no receipt
            // date. It computes interest on the open base over the days overdue, then adds,
            // rewrites or removes the latest J entry. Totals and apportionment are rebuilt as in
            // the fine method, and the result reports whether anything changed; nothing is saved
            // here.
            try
            {
                if ((GerenciadorObjetos.EstaNullOuMinValue(contaReceber.data_recebimento)))
                {
                    bool algumaMudanca = false;

                    if (taxaJurosDiarios > 0 && contaReceber.data_vencimento < dataAtualizacaoJuros)
                    {
                        // When a zero J entry already carries the reference date, the method
                        // returns false without recalculating.
                        if ((contaReceber.cash_conta_receber_dedu_acres.Any(p => p.tipo_dedu_acres == "J" && p.valo_dedu_acres == 0 && p.data_dedu_acres == dataAtualizacaoJuros))) return false;

                        DateTime dataVencimento = contaReceber.data_vencimento.Value.EhDiaUtil() ? contaReceber.data_vencimento.Value : contaReceber.data_vencimento.Value.DiaUtilProximo();

                        // No interest accrues before the adjusted due date.
                        if (dataAtualizacaoJuros < dataVencimento) return false;

                        // On the adjusted due date itself this count is 0; once past it, the days
                        // run from the original due date. Example, if Saturday is not a business
                        // day: an account due Saturday is adjusted to Monday, so on Monday the
                        // count is 0 and on Tuesday it is 3.
                        int quantidadeDeDias = (int)dataAtualizacaoJuros.Subtract(dataVencimento).TotalDays;

                        if (dataAtualizacaoJuros > dataVencimento) quantidadeDeDias = (int)dataAtualizacaoJuros.Subtract(contaReceber.data_vencimento.Value).TotalDays;

                        var dataUltimoRecebimento = DateTime.MinValue;
                        
                        // When any receipt exists, the count instead runs from the latest receipt
                        // date to today, so only the time since the last payment is charged.
                        if(contaReceber.cash_conta_receber_recebimento.Any())
                        {
                            dataUltimoRecebimento = contaReceber.cash_conta_receber_recebimento.OrderByDescending(p => p.data_recebimento).First().data_recebimento.Value;

                            quantidadeDeDias = (int)DateTime.Today.Subtract(dataUltimoRecebimento).TotalDays;
                        }

                        // Interest and fines dated after the latest receipt are taken out of the
                        // base; with no receipt the date stays MinValue, so all of them are.
                        var somaDeDescontos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(q => (q.tipo_dedu_acres == "J" || q.tipo_dedu_acres == "M") && q.data_dedu_acres > dataUltimoRecebimento).Sum(q => q.valo_dedu_acres);

                        // Only the newest J entry since the latest receipt is replaced; J entries
                        // dated before a receipt stay as they are.
                        var ultimoJuros = contaReceber.cash_conta_receber_dedu_acres.Where(q => q.tipo_dedu_acres == "J" && q.data_dedu_acres > dataUltimoRecebimento).OrderByDescending(q => q.data_dedu_acres).FirstOrDefault();

                        // Type D entries dated on or after the reference date are added back into
                        // the base.
                        var somaDeAcrescimos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(q => q.tipo_dedu_acres == "D" && q.data_dedu_acres >= dataAtualizacaoJuros).Sum(q => q.valo_dedu_acres);

                        // Null liquid or settled values count as 0.
                        var valorEmAberto = (contaReceber.valo_liquido ?? 0) - (contaReceber.valo_liquidado ?? 0) - somaDeDescontos + somaDeAcrescimos;

                        decimal valorCalculoDeJuros = valorEmAberto * taxaJurosDiarios / 100;
                        // The daily amount is truncated to cents, not rounded, by subtracting the
                        // remainder modulo 0.01. For example, an open base of 150.00 at 0.033 per
                        // day gives 0.0495, which truncates to 0.04.
                        valorCalculoDeJuros -= valorCalculoDeJuros % 0.01M;

                        // The daily amount is multiplied by the day count and rounded to cents:
                        // 0.04 over 10 days gives 0.40.
                        decimal valorJuros = Math.Round(valorCalculoDeJuros * quantidadeDeDias, 2);

                        // Without a current J entry a new one is created, its description holding
                        // the day count in the singular for one day and the plural otherwise.
                        if (ultimoJuros == null)
                        {
                            cash_conta_receber_dedu_acres novoJuros = new cash_conta_receber_dedu_acres
                                {
                                    tipo_dedu_acres = "J",
                                    data_dedu_acres = dataAtualizacaoJuros,
                                    codi_conta_receber = contaReceber.codi_conta_receber,
                                    desc_dedu_acres = "JUROS DE MORA (" + quantidadeDeDias + " dia" + (quantidadeDeDias > 1 ? "s" : "") + ")",
                                    valo_dedu_acres = valorJuros,
                                    usua_responsavel = "Lcto.Automático " + DateTime.Now.ToString(),
                                };
                            contaReceber.cash_conta_receber_dedu_acres.Add(novoJuros);
                            algumaMudanca = true;
                        }
                        else if (valorJuros != ultimoJuros.valo_dedu_acres)
                        {
                            // A computed interest of zero removes the current entry instead of
                            // keeping a zero-valued one.
                            if (valorJuros == 0)
                            {
                                contaReceber.cash_conta_receber_dedu_acres.Remove(ultimoJuros);
                            }
                            else
                            {
                                // Otherwise the existing entry is rewritten with the new value,
                                // reference date, day count and responsible text.
                                ultimoJuros.valo_dedu_acres = valorJuros;
                                ultimoJuros.data_dedu_acres = dataAtualizacaoJuros;
                                ultimoJuros.desc_dedu_acres = "JUROS DE MORA (" + quantidadeDeDias + " dia" + (quantidadeDeDias > 1 ? "s" : "") + ")";
                                ultimoJuros.usua_responsavel = "Lcto.Automático " + DateTime.Now.ToString();
                                contaReceber.cash_conta_receber_dedu_acres.Add(ultimoJuros);
                            }
                            algumaMudanca = true;
                        }

                    }
                    else if (((taxaJurosDiarios == 0 && contaReceber.data_vencimento < dataAtualizacaoJuros) || contaReceber.data_vencimento >= dataAtualizacaoJuros)
                        && contaReceber.cash_conta_receber_dedu_acres.Any(p => p.tipo_dedu_acres == "J"))
                    {
                        // Reached when interest is off for an overdue account, or the account is
                        // not yet overdue at the reference date, while a J entry exists: the last
                        // J entry is removed.
                        cash_conta_receber_dedu_acres ultimoJuros = contaReceber.cash_conta_receber_dedu_acres.Last(p => p.tipo_dedu_acres == "J");
                        contaReceber.cash_conta_receber_dedu_acres.Remove(ultimoJuros);
                        algumaMudanca = true;
                    }

                    // The same rebuild as in the fine method: liquid, settled and open values come
                    // from all entries and receipts, then the apportionment rows are rescaled to
                    // the liquid value.
                    if (algumaMudanca)
                    {
                        decimal somaDeAcrescimos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A").Sum(p => p.valo_dedu_acres);

                        decimal somaDeDescontos =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres);

                        decimal somaDeMultas =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);

                        decimal somaDeJuros =
                            contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);

                        contaReceber.valo_liquido = contaReceber.valo_documento + somaDeAcrescimos + somaDeJuros + somaDeMultas - somaDeDescontos;

                        contaReceber.valo_liquidado = contaReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);

                        contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                        #region Rateio da Venda para a Parcela Atualizada

                        EntityCollection<cash_conta_receber_rateio> parcelasRateio = contaReceber.cash_conta_receber_rateio;

                        Decimal? soma = parcelasRateio.Sum(p => p.valo_rateio);

                        if ((contaReceber.valo_liquido != soma) && (parcelasRateio.Count > 0))
                        {
                            Decimal? fator = contaReceber.valo_liquido - soma;

                            foreach (var rateio in parcelasRateio)
                            {
                                rateio.valo_rateio += (fator * rateio.valo_rateio) / soma;
                            }

                            soma = parcelasRateio.Sum(p => p.valo_rateio);

                            decimal? diferenca = soma - contaReceber.valo_liquido;

                            if (diferenca != 0)
                            {
                                var parcelaRateio = parcelasRateio.ElementAt(parcelasRateio.Count() - 1);

                                parcelaRateio.valo_rateio -= diferenca;
                            }
                        }

                        #endregion
                    }

                    return algumaMudanca;
                }

                return false;
            }
            catch (Exception erro)
            {
                // As in the fine method, an error becomes an alert and the result is false.
                Titanium.Controles.MensagemAlerta.Exibe(erro.Message);
            }
            return false;
        }
             
        /// <summary>
        /// Settles due receivables automatically up to dataVencimento and returns a status. The
        /// status is "Sucesso" when no problem was noted; otherwise it holds lines naming payment
        /// methods, card brands or payment forms whose destination account is missing or unusable,
        /// or it holds an error text with a stack trace. A first pass settles card accounts, a
        /// second settles accounts linked to sale installments whose payment form allows automatic
        /// settlement, and a last step renumbers card brand priorities.
        /// </summary>
        public static string BaixaAutomaticaContasReceber(CashEntidades contexto, DateTime dataVencimento)
        {
            // Starts as "Sucesso"; the first problem found clears it before lines are appended,
            // and each line is added only when the text doesn't already contain it.
            string mensagem = "Sucesso";

            try
            {
                // Both settlement passes are skipped when this client parameter is "S"; the brand
                // renumbering and the final save after this block still run.
                if (GerenciadorParametros.ObterParametro(Titanium.Login.ClienteValrazo, Parametros.C_BLOQUEAR_BAIXA_AUTOMATICA_DE_CONTAS_RECEBER_CARTAO_DB_CR_SN) != "S")
                {
                    // A cutoff on a Sunday or a holiday (EhFeriado returns non-empty text) makes
                    // the method return at once, skipping everything after this point.
                    if (dataVencimento.EhDomingo() || dataVencimento.EhFeriado() != "") return mensagem;

                    // A cheap existence check before loading the rows; the list query also
                    // requires an operation type, so the list can still come back empty.
                    if (contexto.cash_conta_receber.Any(p => p.cash_bandeira_cartao != null
                                                        && p.data_vencimento <= dataVencimento
                                                        && p.situ_conta == "A RECEBER"
                                                        && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa))
                    {
                        var listaContasABaixar = contexto.cash_conta_receber.Where(p => p.cash_bandeira_cartao != null
                                                                                    && p.data_vencimento <= dataVencimento
                                                                                    && p.tipo_operacao_cartao != null
                                                                                    && p.situ_conta == "A RECEBER"
                                                                                    && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).ToList();

                        // Counts the accounts settled since the last save, for batching.
                        int contaRateioParaBaixar = 0;

                        foreach (cash_conta_receber contaReceber in listaContasABaixar)
                        {

                            // Accounts without a document value are skipped, because the receipt
                            // amount is that value.
                            if (contaReceber.valo_documento == null || contaReceber.valo_documento == 0) continue;

                            #region Checa se eh dia util

                            // The settlement date is rolled forward past holidays and Sundays;
                            // Saturdays are accepted. For example, an account due on a Sunday with
                            // a Monday cutoff gets a receipt dated Monday.
                            DateTime dataEfetivaBaixa = (DateTime)contaReceber.data_vencimento;

                            while (dataEfetivaBaixa.EhFeriado() != "" || dataEfetivaBaixa.EhDomingo())
                            {
                                dataEfetivaBaixa = dataEfetivaBaixa.AddDays(1);
                            }

                            // If rolling forward passes the cutoff, the account is left for a
                            // later run.
                            if (dataEfetivaBaixa > dataVencimento) continue;

                            #endregion

                            cash_conta_receber_recebimento novoRecebimento = new cash_conta_receber_recebimento
                            { valo_recebimento = contaReceber.valo_documento ?? 0 };

                            // Debit operations (D) use the brand's debit destination; every other
                            // type uses the credit destination.
                            var codigoBancoCaixa = contaReceber.tipo_operacao_cartao == "D" ? contaReceber.cash_bandeira_cartao.codi_banco_caixa_destino_debito : contaReceber.cash_bandeira_cartao.codi_banco_caixa_destino_credito;

                            if(codigoBancoCaixa == 0 || codigoBancoCaixa == null)
                            {
                                if(mensagem == "Sucesso") mensagem = "";
                            }

                            var bancoCaixaDaBandeira = contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBancoCaixa);

                            decimal taxaAdm = 0;

                            // The account's first sale installment, when there is one, can
                            // override the bank and supplies the administration fee.
                            var parcela = contaReceber.ralritor_venda_parcela.FirstOrDefault();

                            if (parcela != null)
                            {
                                var modalidade = contexto.cash_meio_pagamento.FirstOrDefault(p => p.nume_modalidade == parcela.nume_modalidade);

                                if (modalidade == null)
                                {
                                    // An installment whose modality has no payment method causes
                                    // the account to be skipped without any message.
                                    continue;
                                }

                                // The payment method's first item decides the bank: when that item
                                // has a bank it replaces the brand's bank; when it has none, a
                                // message naming the method is added once per description.
                                var itemModalidade = modalidade.cash_meio_pagamento_item.FirstOrDefault();

                                if (itemModalidade != null)
                                {
                                    if (itemModalidade.cash_banco_caixa != null)
                                        bancoCaixaDaBandeira = itemModalidade.cash_banco_caixa;
                                    else 
                                    {
                                        var descricaoMeioPagamento = new ConversorMeioDePagamentoDescricao().Convert(parcela.nume_modalidade, null, null, null).ToString();
                                        if (!mensagem.Contains(descricaoMeioPagamento) )
                                        {
                                            if (mensagem == "Sucesso") mensagem = "";

                                            string item = "O Meio de Pagamento  " + descricaoMeioPagamento + " está sem Conta Banco Destinatário da Baixa.\n";

                                            if(!mensagem.Contains(item)) mensagem += item;
                                        }
                                    }
                                }

                                var formaPagamento = contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == parcela.codi_forma_pagamento);

                                if (formaPagamento != null)
                                {
                                    // The payment form's administration fee is used; a fee of zero
                                    // here lets the brand's rate apply further down.
                                    taxaAdm = formaPagamento.perc_taxa_adm;

                                    // A missing bank, or one that is a daily cash account, is
                                    // replaced by the form's automatic settlement bank when that
                                    // bank exists.
                                    if (bancoCaixaDaBandeira == null || bancoCaixaDaBandeira.stat_caixa_diario)
                                    {
                                        if (contexto.cash_banco_caixa.Any(p => p.codi_banco_caixa == formaPagamento.codi_banco_caixa_baixa_automatica))
                                        {
                                            bancoCaixaDaBandeira = contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == formaPagamento.codi_banco_caixa_baixa_automatica);
                                        }
                                    }
                                }
                                else
                                {
                                    // When the installment's payment form is not found, the fee
                                    // comes from the sale's own form.
                                    var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == parcela.codi_venda);

                                    if (venda != null && venda.cash_forma_pagamento != null) taxaAdm = venda.cash_forma_pagamento.perc_taxa_adm;
                                }
                            }

                            // Without a bank the account stays open and the brand is reported; a
                            // daily cash account is also refused as destination, with its own
                            // message.
                            if (bancoCaixaDaBandeira == null)
                            {
                                if (mensagem == "Sucesso") mensagem = "";

                                var item = "A Bandeira de Cartão " + contaReceber.cash_bandeira_cartao.codi_bandeira_cartao + "-" + contaReceber.cash_bandeira_cartao.nome_bandeira_cartao + " está com a Conta Destinatário da Baixa INCONSISTENTE.\n";

                                if (!mensagem.Contains(item)) mensagem += item;
                                
                                continue;
                            }
                            else if (bancoCaixaDaBandeira.stat_caixa_diario)
                            {
                                if (mensagem == "Sucesso") mensagem = "";

                                var item = "A Bandeira de Cartão " + contaReceber.cash_bandeira_cartao.codi_bandeira_cartao + "-" + contaReceber.cash_bandeira_cartao.nome_bandeira_cartao + " não pode baixar para " + bancoCaixaDaBandeira.codi_banco_caixa + "-" + bancoCaixaDaBandeira.nume_codigo_reduzido + " por ser um CAIXA DIÁRIO.\n";

                                if (!mensagem.Contains(item)) mensagem += item;

                                continue;
                            }

                            // The receipt takes the resolved bank and the rolled-forward
                            // settlement date.
                            novoRecebimento.codi_banco_caixa = bancoCaixaDaBandeira.codi_banco_caixa;
                            novoRecebimento.data_recebimento = dataEfetivaBaixa;
                            novoRecebimento.codi_empresa = contaReceber.codi_empresa;
                            novoRecebimento.nume_modalidade = 13; // Cartão
                            novoRecebimento.usua_responsavel = "Baixa Automática " + DateTime.Now.ToString();

                            contaReceber.cash_conta_receber_recebimento.Add(novoRecebimento);

                            // The account is closed: its receipt date is the settlement date, its
                            // status is LIQUIDADA, its open value is 0, and its settled value
                            // equals its liquid value.
                            contaReceber.data_recebimento = dataEfetivaBaixa;
                            contaReceber.situ_conta = "LIQUIDADA";
                            contaReceber.valo_aberto = 0;
                            contaReceber.valo_liquidado = contaReceber.valo_liquido;

                            #region Gerar Conta Corrente

                            // A credit ledger entry is generated and attached to the receipt, so
                            // it is stored together with it.
                            cash_conta_corrente nova_cc_credito = GerenciadorContaCorrente.GeraContaCorrente(novoRecebimento, contexto);

                            novoRecebimento.cash_conta_corrente.Add(nova_cc_credito);

                            if (contaReceber.tipo_operacao_cartao == "D")
                            {
                                // With no fee from the payment form, the brand's debit rate
                                // applies; a null rate counts as 0, and then no fee entry is made.
                                if (taxaAdm == 0) taxaAdm = contaReceber.cash_bandeira_cartao.taxa_debito ?? 0;

                                if (taxaAdm > 0)
                                {
                                    cash_conta_corrente nova_cc_debito = GerenciadorContaCorrente.GeraContaCorrenteTaxaCartaoDebito(novoRecebimento, contexto, taxaAdm);

                                    novoRecebimento.cash_conta_corrente.Add(nova_cc_debito);
                                }
                            }
                            else if (contaReceber.tipo_operacao_cartao == "C")
                            {
                                // The same fallback applies to credit operations, using the
                                // brand's credit rate.
                                if (taxaAdm == 0) taxaAdm = contaReceber.cash_bandeira_cartao.taxa_credito ?? 0;

                                if (taxaAdm > 0)
                                {
                                    cash_conta_corrente nova_cc_debito = GerenciadorContaCorrente.GeraContaCorrenteTaxaCartaoCredito(novoRecebimento, contexto, taxaAdm);

                                    novoRecebimento.cash_conta_corrente.Add(nova_cc_debito);
                                }
                            }

                            #endregion

                            // Every 500 settled accounts the context is saved and the counter
                            // restarts, which bounds the pending change set; skipped accounts are
                            // not counted.
                            if ((++contaRateioParaBaixar) == 500)
                            {
                                contexto.SaveChanges();
                                contaRateioParaBaixar = 0;
                            }
                        }

                        // Saves the accounts of the last partial batch.
                        contexto.SaveChanges();
                    }

                    // Selects forms with automatic settlement outside the listed modality codes;
                    // this list only decides whether the second pass runs at all.
                    var listaFormaPagamentoBaixaAutomatica = contexto.cash_forma_pagamento.Where(p =>
                                                                                                p.stat_baixa_automatica
                                                                                                && p.codi_modalidade_venda != 2
                                                                                                && p.codi_modalidade_venda != 19
                                                                                                && p.codi_modalidade_venda != 3
                                                                                                && p.codi_modalidade_venda != 0).ToList();
                    if (listaFormaPagamentoBaixaAutomatica.Any())
                    {
                        List<cash_conta_receber> listaContasABaixar = new List<cash_conta_receber>();

                        // The same Sunday or holiday stop as above, returning the text built by
                        // the first pass; returning here also skips the brand renumbering and the
                        // final save.
                        if (dataVencimento.DayOfWeek == DayOfWeek.Sunday || dataVencimento.EhFeriado() != "") return mensagem;

                        // Candidates are open, due accounts of the logged-in company that have a
                        // document value and a relationship. Accounts settled in the first pass
                        // were already saved as LIQUIDADA, so they no longer match.
                        listaContasABaixar = contexto.cash_conta_receber.Where(p =>
                            p.situ_conta == "A RECEBER"
                            && p.data_vencimento <= dataVencimento
                            && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa
                            && p.valo_documento != null
                            && p.geral_relacionamento != null
                            ).ToList();

                        if (listaContasABaixar.Any())
                        {
                            // Only accounts referenced by some sale installment are kept. The loop
                            // walks a copy made by ToList, which is what allows removing from the
                            // original list during it.
                            var listaParcelaContaReceber = contexto.ralritor_venda_parcela.Where(p => p.codi_conta_receber > 0).Select(p => p.codi_conta_receber).ToList();

                            listaContasABaixar.ToList().ForEach(p =>
                                {
                                    if (listaParcelaContaReceber.All(q => q != p.codi_conta_receber)) listaContasABaixar.Remove(p);
                                });
                        }

                        foreach (cash_conta_receber contaReceber in listaContasABaixar)
                        {
                            // Takes the account's first installment; the cheque and card
                            // modalities listed are skipped when the installment has a sale.
                            var parcela = contaReceber.ralritor_venda_parcela.First();

                            if (parcela.ralritor_venda != null &&
                                (parcela.nume_modalidade == 2 || //cheque
                                parcela.nume_modalidade == 19 || //cartao chip
                                parcela.nume_modalidade == 3 || //cartao debito
                                parcela.nume_modalidade == 20)) //cartao credito
                            {
                                continue;
                            }

                            #region Ajusta Forma de  Pagamento da Parcela se não Tiver

                            // An installment without a payment form inherits the form from its
                            // sale, when it has one. This change is saved with the settlement.
                            if (parcela.codi_forma_pagamento.EstaNuloOuZero() && parcela.ralritor_venda != null) parcela.codi_forma_pagamento = parcela.ralritor_venda.codi_forma_pagamento;

                            #endregion

                            // The installment's form must exist and allow automatic settlement;
                            // otherwise the account stays open without a message.
                            var formaPagamento = contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == parcela.codi_forma_pagamento);

                            if (formaPagamento == null || !(formaPagamento.stat_baixa_automatica)) continue;

                            // A form whose automatic settlement bank is 0 is reported, and its
                            // accounts stay open.
                            if (formaPagamento.codi_banco_caixa_baixa_automatica == 0)
                            {
                                if (mensagem == "Sucesso") mensagem = "";

                                string item = "A Forma de Pagto " + formaPagamento.desc_forma_pagamento + " está sem Conta Banco Destinatário da Baixa Automática.\n";

                                 if(!mensagem.Contains(item)) mensagem += item;
                            }
                            else
                            {
                                // The settlement date is rolled forward as in the first pass, and
                                // the account waits if that passes the cutoff.
                                var dataEfetivaBaixa = contaReceber.data_vencimento.Value;

                                while (dataEfetivaBaixa.EhFeriado() != "" || dataEfetivaBaixa.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    dataEfetivaBaixa = dataEfetivaBaixa.AddDays(1);
                                }

                                if (dataEfetivaBaixa > dataVencimento) continue;

                                // The receipt is for the document value, paid into the form's
                                // automatic settlement bank.
                                cash_conta_receber_recebimento novoRecebimento = new cash_conta_receber_recebimento
                                                                                    { valo_recebimento = contaReceber.valo_documento ?? 0 ,
                                                                                      codi_banco_caixa = formaPagamento.codi_banco_caixa_baixa_automatica,
                                                                                      data_recebimento = dataEfetivaBaixa,
                                                                                      codi_empresa = contaReceber.codi_empresa,
                                                                                      nume_modalidade = 13,
                                                                                      usua_responsavel = "Baixa Automática " + DateTime.Now.ToString()
                                                                                };

                                contaReceber.cash_conta_receber_recebimento.Add(novoRecebimento);

                                contaReceber.data_recebimento = dataEfetivaBaixa;
                                contaReceber.situ_conta = "LIQUIDADA";
                                contaReceber.valo_aberto = 0;
                                contaReceber.valo_liquidado = contaReceber.valo_liquido;

                                cash_conta_corrente nova_cc_credito = GerenciadorContaCorrente.GeraContaCorrente(novoRecebimento, contexto);

                                novoRecebimento.cash_conta_corrente.Add(nova_cc_credito);

                                #region Gera Taxa De Administração Cartão

                                // Without a positive fee, continue moves on to the next account;
                                // the receipt and the credit entry are already attached.
                                if (formaPagamento.perc_taxa_adm <= 0) continue;

                                // Card accounts with a brand get a debit or credit fee entry
                                // according to the operation type; all other accounts get a
                                // generic administration fee tied to the payment form.
                                if (contaReceber.tipo_operacao_cartao == "D" && contaReceber.cash_bandeira_cartao != null)
                                {
                                    cash_conta_corrente nova_cc_debito = GerenciadorContaCorrente.GeraContaCorrenteTaxaCartaoDebito(novoRecebimento,
                                                                                                                                            contexto,
                                                                                                                                            formaPagamento.perc_taxa_adm);

                                    novoRecebimento.cash_conta_corrente.Add(nova_cc_debito);
                                }
                                else if (contaReceber.tipo_operacao_cartao == "C" && contaReceber.cash_bandeira_cartao != null)
                                {
                                    cash_conta_corrente nova_cc_debito = GerenciadorContaCorrente.GeraContaCorrenteTaxaCartaoCredito(novoRecebimento,
                                                                                                                                        contexto,
                                                                                                                                        formaPagamento.perc_taxa_adm);

                                    novoRecebimento.cash_conta_corrente.Add(nova_cc_debito);
                                }
                                else
                                {
                                    cash_conta_corrente nova_cc_debito = GerenciadorContaCorrente.GeraContaCorrenteTaxaAdmCartao(novoRecebimento,
                                                                                                                                    contexto,
                                                                                                                                    formaPagamento.perc_taxa_adm,
                                                                                                                                    formaPagamento);

                                    novoRecebimento.cash_conta_corrente.Add(nova_cc_debito);
                                }
                                #endregion

                            }
                        }
                        // One save covers the whole second pass; it is not batched.
                        contexto.SaveChanges();
                    }
                }

                try
                {
                    // Distinct brand codes among open card accounts get priorities 0, 1, 2 and so
                    // on, in the order the grouping query returns them.
                    var bandeirasUsadas = contexto.cash_conta_receber
                                                    .Where(p => p.cash_bandeira_cartao != null && p.situ_conta == "A RECEBER")
                                                    .GroupBy(p => p.codi_bandeira_cartao).Select(p => p.Key).ToList();

                    short cont = 0;

                    foreach (var itemBandeira in bandeirasUsadas)
                    {
                        var bandeiraCartao = contexto.cash_bandeira_cartao.FirstOrDefault(p => p.codi_bandeira_cartao == itemBandeira.Value);
                        // Codes without a matching brand are passed over and use up no number.
                        if (bandeiraCartao != null)
                        {
                            bandeiraCartao.indi_prioridade = cont;
                            cont++;
                        }
                    }
                }
                catch { }

                // Any failure in the renumbering is swallowed; this save then stores whatever
                // priorities were set, along with any other pending changes.
                contexto.SaveChanges();
            }
            catch (Exception erro)
            {
                // An exception replaces the whole text, including any earlier problem lines, with
                // a failure line and the stack trace; changes saved before it stay saved.
                mensagem = "Erro: Falha na Baixa Automática de Contas a Receber\n" + erro.StackTrace;
            }

            return mensagem;
        }
    }
}
