/*
 * Builds the data rows behind a set of financial management reports and hands them to the selected
 * report through SetDataSource. For MapaFinanceiro and BalancoFinanceiro it opens one
 * CashEntidades context and builds a flat list of BDRItem rows in Colecao: cash and bank balances,
 * receivables, the cash flow of the period and, when Constantes.Ralritor_DalvatecAtivo is set,
 * sales by payment form and by department. It then sorts that list so the report can group it. For
 * the DFC and DRE report classes it calls the Colecao* builders and checks their row counts. While
 * it runs it writes progress text to TarefaAtual, reads OperacaoAsyncCancelada and, on success,
 * clears GeracaoRptEmAndamento.
 */
using CrystalDecisions.CrystalReports.Engine;
using EpsonStatusAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.RelatoriosGerenciais
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns a message string rather than data: "Sucesso" once a data source is set, or a
        /// "Sem lançamentos" text when there is nothing to print. The report's concrete class picks
        /// the branch. A ClasseRelatorio that matches none of the branches sets no data source and
        /// still returns "Sucesso". Most flags apply only to some branches: the receitas/despesas
        /// flags go only to the centre-of-cost builders, clientesVendasDetalhadas and
        /// produtosDetalhadosPorDepartamento only to the sales section, and codigoMaquina only to
        /// the per-machine builder.
        /// </summary>
        private Object CarregaDadosRelatorio(RelatorioBase relatorio, bool relatorioAnalitico, DateTime dataInicial, DateTime dataFinal, Int16 codigoContaOperacional, Int16 codigoCentroDeCustos, Int16 codigoSafra, Int16 codigoMaquina, bool receitasDetalhadas, bool despesasDetalhadas, bool clientesVendasDetalhadas, bool produtosDetalhadosPorDepartamento)
        {
            // Progress text shown to the user. It is overwritten at each stage below, so the last
            // value tells which stage was reached.
            TarefaAtual = "Minerando os Lançamentos relevantes...|";
            // Both report classes share the balance, cash-flow and sales sections below. The
            // receivables section splits into one layout for BalancoFinanceiro and another for
            // MapaFinanceiro.
            if (relatorio.ClasseRelatorio is MapaFinanceiro || relatorio.ClasseRelatorio is BalancoFinanceiro)
            {
                // Colecao is replaced on every run, so rows from an earlier report never mix with
                // this one. Later lookups with FirstOrDefault rely on it starting empty.
                Colecao = new List<BDRItem>();

                var contextoCash = new CashEntidades(Login.ConexaoStringCash);
                // The context is disposed when this block ends. Every query and navigation
                // property read below must therefore run inside it. The sort after the block only
                // touches the BDRItem values already built.
                using (contextoCash)
                {
                    // Sets a longer command timeout for this context, because the queries below
                    // scan whole tables of receivables, payments and sales.
                    contextoCash.CommandTimeout = 480;

                    // Grand total of cash and bank balances. It collects the daily cash and the
                    // bank accounts and is added to Colecao only after both loops, at the end of
                    // the balance section. The variable i is reused as the total row of each later
                    // section.
                    BDRItem i = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 1, subGrupo = 0, titulo = "TOTAL DAS DISPONIBILIDADES", valor = 0 };

                    // The number of daily cash accounts loaded here is reused further down.
                    // Per-account rows for cash receipts and payments are produced only when there
                    // is more than one.
                    var listaCaixa = contextoCash.cash_banco_caixa.Where(p => p.stat_caixa_diario).AsNoTracking().ToList();
                    BDRItem item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 2, subGrupo = 1, titulo = "SALDO DO CAIXA DIÁRIO ", valor = 0 };
                    // Set when any daily cash account's latest control record has no closing time.
                    // It adds the warning suffix to the subtotal title after the loop.
                    var temMovimentoAberto = false;
                    foreach (var consulta in listaCaixa)
                    {
                        TarefaAtual = "Totalizando os Lançamentos do Caixa Diário " + consulta.nume_codigo_reduzido + "...|";

                        // Cancellation is checked only inside this loop. A break leaves the loop,
                        // and the rest of the method still runs with the balances summed so far.
                        if (OperacaoAsyncCancelada)
                            break;

                        var codigoContaSelecionada = consulta.codi_banco_caixa;

                        var saldoInicial = 0M;
                        var posicaoInicial = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);
                        // Takes the account's control records up to dataFinal that have an opening
                        // balance, in date order. The last of them supplies the balance, as its
                        // saldo_final, with null read as 0. For example, records on the 5th and
                        // the 9th with dataFinal on the 10th give the saldo_final of the 9th.
                        var contasMov = contextoCash.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoContaSelecionada && p.data_movimento <= dataFinal && p.saldo_inicial != null).OrderBy(p => p.data_movimento).ToList();
                        var ultimoMov = new cash_caixa_diario_controle();
                        // With no control record, saldoInicial stays 0 and ultimoMov stays a new
                        // empty record. That record has no closing time, so the per-account title
                        // below reads ABERTO, while temMovimentoAberto is left false.
                        if (contasMov.Any())
                        {
                            ultimoMov = contasMov.Last();
                            saldoInicial = ultimoMov.saldo_final ?? 0;
                            if (ultimoMov.data_hora_fechamento == null)
                                temMovimentoAberto = true;
                        }

                        // A single daily cash account gets no detail row of its own, since the
                        // subtotal row already shows its balance.
                        if (listaCaixa.Count > 1)
                            Colecao.Add(new BDRItem
                            {
                                balancoDre = "B",
                                ativoPassivo = "A",
                                grupo = 2,
                                subGrupo = 2,
                                titulo = "  ---> " + posicaoInicial.nume_codigo_reduzido + " " + posicaoInicial.nome_banco_caixa + "(" + (ultimoMov.data_hora_fechamento == null ? "ABERTO" : "FECHADO") + ")",
                                valor = saldoInicial
                            });

                        // Each account's balance feeds both the daily cash subtotal (item) and the
                        // grand total (i).
                        i.valor += saldoInicial;
                        item.valor += saldoInicial;
                    }

                    // Any open daily cash movement marks the whole daily cash subtotal as subject
                    // to change.
                    if (temMovimentoAberto)
                        item.titulo += " (Possui movimento aberto. Sujeito a alteração)";

                    Colecao.Add(item);

                    // Bank accounts are the non-daily-cash accounts whose impr_apuracao_resultado
                    // flag is true. Unlike the daily cash accounts, each one gets its own detail
                    // row whatever their number.
                    var listaBanco = contextoCash.cash_banco_caixa.Where(p => !p.stat_caixa_diario && p.impr_apuracao_resultado == true).AsNoTracking().ToList();
                    item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 3, subGrupo = 1, titulo = "SALDO DAS CONTAS BANCÁRIAS", valor = 0 };
                    // The bank balance comes from GerenciadorContaCorrente.ObterSaldoFinal at
                    // dataFinal. It runs on the same context, so it shares this block's timeout
                    // and lifetime.
                    var balanceteSrvice = new Cash.Movimento.ContaCorrente.GerenciadorContaCorrente();
                    foreach (var consulta in listaBanco)
                    {
                        TarefaAtual = "Totalizando os Lançamentos do Caixa Diário " + consulta.nume_codigo_reduzido + "...|";

                        var codigoContaSelecionada = consulta.codi_banco_caixa;

                        var saldo = balanceteSrvice.ObterSaldoFinal(dataFinal, codigoContaSelecionada, contextoCash);

                        var conta = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);
                        var posicao = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 3, subGrupo = 2, titulo = "  ---> " + conta.nume_codigo_reduzido + " " + conta.nome_banco_caixa, valor = saldo };
                        Colecao.Add(posicao);

                        i.valor += saldo;
                        item.valor += saldo;
                    }
                    // The bank subtotal and then the grand total of cash plus banks close the
                    // balance section. Their position in the list does not matter, because Colecao
                    // is sorted at the end.
                    Colecao.Add(item);
                    Colecao.Add(i);

                    // CONTAS A RECEBER
                    var saldo60Dias = 0M;
                    var data60Dias = new DateTime();
                    // BalancoFinanceiro splits open receivables into due-in-period, month-based
                    // overdue buckets and a to-become-due bucket. It also lists each future title
                    // as its own row.
                    if (relatorio.ClasseRelatorio is BalancoFinanceiro)
                    {
                        // Month bounds before the period. If dataInicial is the 1st of a month,
                        // ultimoDiaMesAntes is the last day of the previous month and
                        // primeiroDiaMesAntes its 1st. The same steps give the month before that
                        // in the two variables that follow.
                        var ultimoDiaMesAntes = dataInicial.AddDays(-1);
                        var primeiroDiaMesAntes = new DateTime(ultimoDiaMesAntes.Year, ultimoDiaMesAntes.Month, 1);

                        var ultimoDia2MesAntes = primeiroDiaMesAntes.AddDays(-1);
                        var primeiroDia2MesAntes = new DateTime(ultimoDia2MesAntes.Year, ultimoDia2MesAntes.Month, 1);

                        i = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 0, titulo = "CONTAS A RECEBER TOTAL ", valor = 0 };

                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 1, item = 1, titulo = "  ---> VENCIMENTO de " + dataInicial.ToShortDateString() + " a " + dataFinal.ToShortDateString(), valor = 0 };
                        TarefaAtual = "Totalizando os Lançamentos de Contas a Receber...|";
                        // A receivable counts as open at dataFinal when it has no receipt date,
                        // when its receipt date is the default DateTime, or when it was received
                        // after dataFinal. This bucket keeps titles issued by dataFinal and due
                        // inside the period.
                        var lista = contextoCash.cash_conta_receber.Where(p => p.data_emissao <= dataFinal && p.data_vencimento >= dataInicial && p.data_vencimento <= dataFinal && (p.data_recebimento == null || p.data_recebimento == new DateTime() || p.data_recebimento > dataFinal)).ToList();
                        item.valor = lista.Sum(q => (decimal)q.valo_liquido);
                        Colecao.Add(item);
                        i.valor += item.valor;

                        // The first overdue bucket filters due dates from the first to the last
                        // day of the previous month, inclusive. Like the other buckets, it sums
                        // valo_liquido of titles still open at dataFinal.
                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 1, item = 2, titulo = "  ---> VENCIDAS Aprox. 30 Dias (de  " + primeiroDiaMesAntes.ToShortDateString() + " a " + ultimoDiaMesAntes.AddDays(-1).ToShortDateString(), valor = 0 };
                        lista = contextoCash.cash_conta_receber.Where(p => p.data_emissao <= dataFinal && p.data_vencimento >= primeiroDiaMesAntes && p.data_vencimento <= ultimoDiaMesAntes && (p.data_recebimento == null || p.data_recebimento == new DateTime() || p.data_recebimento > dataFinal)).ToList();
                        item.valor = lista.Sum(q => (decimal)q.valo_liquido);
                        Colecao.Add(item);
                        i.valor += item.valor;

                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 1, item = 3, titulo = "  ---> VENCIDAS Aprox. 60 Dias (de  " + primeiroDia2MesAntes.ToShortDateString() + " a " + ultimoDia2MesAntes.AddDays(-1).ToShortDateString(), valor = 0 };
                        lista = contextoCash.cash_conta_receber.Where(p => p.data_emissao <= dataFinal && p.data_vencimento >= primeiroDia2MesAntes && p.data_vencimento <= ultimoDia2MesAntes && (p.data_recebimento == null || p.data_recebimento == new DateTime() || p.data_recebimento > dataFinal)).ToList();
                        item.valor = lista.Sum(q => (decimal)q.valo_liquido);
                        Colecao.Add(item);
                        i.valor += item.valor;

                        // Everything due before the month two months back falls here, with no
                        // lower bound. With the previous buckets this covers every open title due
                        // up to dataFinal.
                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 1, item = 4, titulo = "  ---> " + "VENCIDAS a +60 Dias (até " + primeiroDia2MesAntes.AddDays(-1).ToShortDateString() + ")", valor = 0 };
                        lista = contextoCash.cash_conta_receber.Where(p => p.data_emissao <= dataFinal && p.data_vencimento < primeiroDia2MesAntes && (p.data_recebimento == null || p.data_recebimento == new DateTime() || p.data_recebimento > dataFinal)).ToList();
                        item.valor = lista.Sum(q => (decimal)q.valo_liquido);
                        Colecao.Add(item);
                        i.valor += item.valor;

                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 1, item = 5, titulo = "  ---> " + "A VENCER a partir de " + dataFinal.AddDays(1).ToShortDateString(), valor = 0 };
                        // Titles due after dataFinal and still open, ordered by due date. Unlike
                        // the buckets above, there is no emission-date filter. saldo60Dias holds
                        // their total, which is both this row's value and part of the group total.
                        var listaLCR = contextoCash.cash_conta_receber.Where(p => p.data_vencimento > dataFinal && (p.data_recebimento == null || p.data_recebimento == new DateTime() || p.data_recebimento > dataFinal)).AsNoTracking().OrderBy(p => p.data_vencimento).ToList();
                        saldo60Dias = listaLCR.Sum(p => (decimal)p.valo_liquido);
                        item.valor = saldo60Dias;
                        Colecao.Add(item);
                        i.valor += saldo60Dias;

                        if (listaLCR.Any())
                        {
                            // A marker row with descricaoItem "#CABECALHO_LCR". It is added only
                            // when there are future titles, so the report has a header for the
                            // listing that follows.
                            item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, descricaoItem = "#CABECALHO_LCR" };
                            Colecao.Add(item);
                        }

                        foreach (var consulta in listaLCR)
                        {
                            // One row per future title with client, emission, due date, document
                            // and value. These rows use balancoDre "LCR", so after sorting they
                            // form their own block between the "F" and "V" sections. A title
                            // without a related client is labelled "Cliente não identificado".
                            var lcr = new BDRItem()
                            {
                                balancoDre = "LCR",
                                ativoPassivo = "A",
                                grupo = 4,
                                subGrupo = 1,
                                item = 5,
                                descricaoItem = consulta.geral_relacionamento != null ? consulta.geral_relacionamento.nome_razao_social : "Cliente não identificado",
                                emissao = (DateTime)consulta.data_emissao,
                                vencimento = (DateTime)consulta.data_vencimento,
                                documento = consulta.nume_documento,
                                valor = (decimal)consulta.valo_liquido,
                            };
                            item = lcr;
                            Colecao.Add(item);
                        }

                        // The receivables total is added after all buckets. It sums the four
                        // period and overdue buckets plus the to-become-due bucket, and not the
                        // individual LCR rows.
                        Colecao.Add(i);

                    }
                    else if (relatorio.ClasseRelatorio is MapaFinanceiro)
                    {
                        // MapaFinanceiro uses a rolling 60-day cut instead of month buckets. For
                        // example, with dataFinal on day 70 of the year, a title due on day 10 or
                        // earlier goes to the over-60 bucket, and one due on days 11 to 70 goes to
                        // the up-to-60 bucket.
                        data60Dias = dataFinal.AddDays(-60);
                        var saldoCheque = 0M;

                        // The Any check keeps the Sum from running over an empty set. Entity
                        // Framework cannot turn the null result of that SQL sum into a
                        // non-nullable decimal, so saldoCheque stays 0 instead.
                        if (contextoCash.cash_cheque_recebido.Any(p => p.data_emissao <= dataFinal && (p.data_baixa == null || p.data_baixa == new DateTime() || p.data_baixa > dataFinal)))
                            saldoCheque = contextoCash.cash_cheque_recebido.Where(p => p.data_emissao <= dataFinal && (p.data_baixa == null || p.data_baixa == new DateTime() || p.data_baixa > dataFinal)).Sum(q => q.valo_cheque.Value);

                        i = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 4, subGrupo = 0, titulo = "CHEQUES A RECEBER", valor = saldoCheque };
                        Colecao.Add(i);

                        TarefaAtual = "Totalizando os Lançamentos de Contas a Receber...|";
                        // All receivables issued by dataFinal are loaded once. The three buckets
                        // below then filter that list in memory, and titles with a null
                        // valo_aberto are left out of each bucket.
                        var lista = contextoCash.cash_conta_receber.Where(p => p.data_emissao <= dataFinal).AsNoTracking().ToList();

                        i = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 5, subGrupo = 0, titulo = "CONTAS A RECEBER", valor = 0 };
                        // This line takes the open valo_aberto due after dataFinal. The two overdue
                        // buckets below are added to the same group total on top of it.
                        var valor = lista.Where(q => q.data_vencimento > dataFinal && (q.data_recebimento == null || q.data_recebimento == new DateTime() || q.data_recebimento > dataFinal) && q.valo_aberto != null).Sum(q => (decimal)q.valo_aberto);
                        i.valor = valor;
                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 5, subGrupo = 1, titulo = "  ---> A VENCER a partir de " + dataFinal.ToShortDateString(), valor = valor };
                        Colecao.Add(item);

                        // The lower bound is exclusive and the upper inclusive. A title due
                        // exactly on data60Dias therefore goes to the over-60 bucket, not this
                        // one.
                        saldo60Dias = lista.Where(q => q.data_vencimento > data60Dias && q.data_vencimento <= dataFinal && (q.data_recebimento == null || q.data_recebimento == new DateTime() || q.data_recebimento > dataFinal) && q.valo_aberto != null).Sum(q => (decimal)q.valo_aberto);
                        i.valor += saldo60Dias;
                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 5, subGrupo = 3, titulo = "  ---> VENCIDAS ATÉ 60 DIAS", valor = saldo60Dias };
                        Colecao.Add(item);

                        // Adds the oldest open balances. After this step the group total i equals
                        // the three bucket rows added together.
                        var saldo60DiasMais = lista.Where(q => q.data_vencimento <= data60Dias && (q.data_recebimento == null || q.data_recebimento == new DateTime() || q.data_recebimento > dataFinal) && q.valo_aberto != null).Sum(q => (decimal)q.valo_aberto);
                        i.valor += saldo60DiasMais;
                        item = new BDRItem { balancoDre = "B", ativoPassivo = "A", grupo = 5, subGrupo = 4, titulo = "  ---> VENCIDAS A + DE 60 DIAS", valor = saldo60DiasMais };
                        Colecao.Add(item);

                        Colecao.Add(i);
                    }

                    // FLUXO DE CAIXA
                    TarefaAtual = "Totalizando o Fluxo de Caixa...|";
                    // The sales-receipt part of the cash flow exists only when
                    // Constantes.Ralritor_DalvatecAtivo is set. Otherwise the cash flow starts at
                    // "RECEBIMENTOS DE CONTAS".
                    if (Constantes.Ralritor_DalvatecAtivo)
                    {
                        i = new BDRItem { balancoDre = "F", grupo = 1, subGrupo = 0, titulo = "RECEBIMENTOS DE VENDAS", valor = 0 };
                        item = new BDRItem { balancoDre = "F", grupo = 2, subGrupo = 1, titulo = "-> NO CAIXA DIÁRIO ", valor = 0 };

                        // The upper bound is the day after dataFinal, compared with "<". With
                        // dataFinal at midnight, a sale at any hour of dataFinal is counted, while
                        // a sale at midnight of the next day is not.
                        var dataFinalComHora = dataFinal.AddDays(1);
                        // Closed sales ("F") of the logged-in company in the period that have at
                        // least one installment of modalidade 1. Only those installments are
                        // summed below.
                        var listaVenda = contextoCash.ralritor_venda.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa && p.data_venda >= dataInicial && p.data_venda < dataFinalComHora && p.situ_venda == "F" && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa && p.ralritor_venda_parcela.Any(q => q.nume_modalidade == 1)).ToList();
                        foreach (var consulta in listaVenda)
                        {
                            foreach (var parcelaVenda in consulta.ralritor_venda_parcela.Where(p => p.nume_modalidade == 1).ToList())
                            {
                                // The amount taken is the valo_movimento of the daily cash record
                                // tied to the installment, with null read as 0. The account comes
                                // from that record's control row, with no account read as 0.
                                var registro = parcelaVenda.cash_caixa_diario;
                                var codigoContaSelecionada = registro.cash_caixa_diario_controle.codi_banco_caixa != null ? (short)registro.cash_caixa_diario_controle.codi_banco_caixa : (short)0;
                                var valor = registro.valo_movimento != null ? (decimal)registro.valo_movimento : 0;

                                // Per-account rows are built only with more than one daily cash
                                // account and a known account code. Every installment still adds
                                // to the group and subtotal rows below.
                                if (listaCaixa.Count > 1 && codigoContaSelecionada != 0)
                                {
                                    var contaSelecionada = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

                                    // Rows are found again by their exact title text within this
                                    // cash-flow group, so every label built with "  ---> " must
                                    // match character for character. Accounts that share a short
                                    // code and name share one row of the group.
                                    var pos = Colecao.FirstOrDefault(p => p.balancoDre == "F" && p.grupo == 2 && p.titulo == "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa);
                                    if (pos == null)
                                    {
                                        var posicao = new BDRItem { balancoDre = "F", grupo = 2, subGrupo = 2, titulo = "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa, valor = valor };
                                        Colecao.Add(posicao);
                                    }
                                    else
                                    {
                                        pos.valor += valor;
                                    }
                                }

                                i.valor += valor;
                                item.valor += valor;
                            }
                        }

                        // The daily cash subtotal is added only when positive. The group total row
                        // i is always added.
                        if (item.valor > 0)
                            Colecao.Add(item);

                        Colecao.Add(i);
                    }

                    // Receipts of receivables in the period are split by nume_modalidade.
                    // Modalidade 1 goes to the daily cash rows in group 5 and modalidade 13 to the
                    // bank rows in group 6, and both add to the "RECEBIMENTOS DE CONTAS" total.
                    i = new BDRItem { balancoDre = "F", grupo = 4, subGrupo = 0, titulo = "RECEBIMENTOS DE CONTAS", valor = 0 };
                    item = new BDRItem { balancoDre = "F", grupo = 5, subGrupo = 1, titulo = "-> NO CAIXA DIÁRIO ", valor = 0 };

                    var listaRecebido = contextoCash.cash_conta_receber_recebimento.Where(p => p.data_recebimento >= dataInicial && p.data_recebimento <= dataFinal).ToList();
                    // Receipts of modalidade 1 follow the same per-account rule as the sales
                    // receipts. The detail rows need more than one daily cash account and a
                    // non-zero account code.
                    foreach (var consulta in listaRecebido.Where(p => p.nume_modalidade == 1).ToList())
                    {
                        var registro = consulta;
                        var codigoContaSelecionada = registro.codi_banco_caixa != null ? (short)registro.codi_banco_caixa : (short)0;
                        var valor = registro.valo_recebimento != null ? (decimal)registro.valo_recebimento : 0;

                        if (listaCaixa.Count > 1 && codigoContaSelecionada != 0)
                        {
                            var contaSelecionada = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

                            // Same title-matching rule as in the sales receipts, within this
                            // group, so a row of another section is never added to.
                            var pos = Colecao.FirstOrDefault(p => p.balancoDre == "F" && p.grupo == 5 && p.titulo == "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa);
                            if (pos == null)
                            {
                                var posicao = new BDRItem { balancoDre = "F", grupo = 5, subGrupo = 2, titulo = "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa, valor = valor };
                                Colecao.Add(posicao);
                            }
                            else
                            {
                                pos.valor += valor;
                            }
                        }

                        i.valor += valor;
                        item.valor += valor;
                    }
                    Colecao.Add(item);

                    item = new BDRItem { balancoDre = "F", grupo = 6, subGrupo = 1, titulo = "-> NAS CONTAS BANCÁRIAS", valor = 0 };
                    // Bank receipts get a per-account row whatever the number of daily cash
                    // accounts.
                    foreach (var consulta in listaRecebido.Where(p => p.nume_modalidade == 13).ToList())
                    {
                        var registro = consulta;
                        var codigoContaSelecionada = registro.codi_banco_caixa != null ? (short)registro.codi_banco_caixa : (short)0;

                        // A bank receipt with no destination account raises an alert to the user.
                        // It is left out of both the bank subtotal and the receipts total, so the
                        // totals can differ from the stored receipts.
                        if (codigoContaSelecionada == 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", atenção !!! O Recebimento do Contas a Receber nº " + registro.codi_conta_receber + "  Nestá sem a Conta Caixa/Banco Destino");
                        }
                        else
                        {
                            var valor = registro.valo_recebimento != null ? (decimal)registro.valo_recebimento : 0;

                            var contaSelecionada = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

                            var pos = Colecao.FirstOrDefault(p => p.balancoDre == "F" && p.grupo == 6 && p.titulo == "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa);
                            if (pos == null)
                            {
                                var posicao = new BDRItem { balancoDre = "F", grupo = 6, subGrupo = 2, titulo = "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa, valor = valor };
                                Colecao.Add(posicao);
                            }
                            else
                            {
                                pos.valor += valor;
                            }

                            i.valor += valor;
                            item.valor += valor;
                        }
                    }
                    Colecao.Add(item);

                    // total das deduções
                    var valorTotalDeducao = 0M;
                    // Sums deductions and discounts of types "D" and "U" dated in the period. This
                    // total is shown as its own row in group 7 and is not subtracted from the
                    // receipts totals.
                    foreach (var consulta in contextoCash.cash_conta_receber_dedu_acres.Where(p => (p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U") && p.data_dedu_acres >= dataInicial && p.data_dedu_acres <= dataFinal).ToList())
                    {
                        valorTotalDeducao += consulta.valo_dedu_acres;
                    }
                    // The receipts total is added before i is reused for the deductions row.
                    Colecao.Add(i);

                    i = new BDRItem { balancoDre = "F", grupo = 7, subGrupo = 1, titulo = "DEDUÇÕES/DESCONTOS CONCEDIDOS", valor = valorTotalDeducao };
                    Colecao.Add(i);

                    i = new BDRItem { balancoDre = "F", grupo = 8, subGrupo = 0, titulo = "PAGAMENTOS DE CONTAS", valor = 0 };
                    item = new BDRItem { balancoDre = "F", grupo = 9, subGrupo = 1, titulo = "-> PELO CAIXA DIÁRIO", valor = 0 };

                    // Payments in the period, split by tipo_pagamento. "D" goes through daily
                    // cash, with the subtotal in group 9 and per-account rows in group 10. The
                    // tipo_pagamento values matched by "CH", such as "C" or "H", go through banks
                    // in group 11.
                    var listaPagamento = contextoCash.cash_conta_pagar_pagamento.Where(p => p.data_pagamento >= dataInicial && p.data_pagamento <= dataFinal).ToList();
                    // As with cash receipts, per-account payment rows appear only with more than
                    // one daily cash account and a known account code.
                    foreach (var consulta in listaPagamento.Where(p => p.tipo_pagamento == "D").ToList())
                    {
                        var registro = consulta;
                        var codigoContaSelecionada = registro.codi_banco_caixa != null ? (short)registro.codi_banco_caixa : (short)0;
                        var valor = registro.valo_pagamento != null ? (decimal)registro.valo_pagamento : 0;

                        if (listaCaixa.Count > 1 && codigoContaSelecionada != 0)
                        {
                            var contaSelecionada = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

                            var pos = Colecao.FirstOrDefault(p => p.balancoDre == "F" && p.grupo == 10 && p.titulo == "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa);
                            if (pos == null)
                            {
                                var posicao = new BDRItem { balancoDre = "F", grupo = 10, subGrupo = 2, titulo = "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa, valor = valor };
                                Colecao.Add(posicao);
                            }
                            else
                            {
                                pos.valor += valor;
                            }
                        }

                        i.valor += valor;
                        item.valor += valor;
                    }
                    Colecao.Add(item);

                    item = new BDRItem { balancoDre = "F", grupo = 11, subGrupo = 1, titulo = "-> PELAS CONTAS BANCÁRIAS", valor = 0 };
                    // Bank payments always add to the subtotal and the total. A detail row appears
                    // only when an account can be resolved.
                    foreach (var consulta in listaPagamento.Where(p => "CH".Contains(p.tipo_pagamento)).ToList())
                    {
                        var registro = consulta;
                        var codigoContaSelecionada = registro.codi_banco_caixa != null ? (short)registro.codi_banco_caixa : (short)0;
                        var valor = registro.valo_pagamento != null ? (decimal)registro.valo_pagamento : 0;

                        var contaSelecionada = contextoCash.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);
                        // A cheque payment ("H") with no account of its own takes the bank account
                        // of its own cheque record.
                        if (contaSelecionada == null && registro.tipo_pagamento == "H" && registro.cash_cheque_proprio != null)
                            contaSelecionada = registro.cash_cheque_proprio.cash_banco_caixa;

                        if (contaSelecionada != null)
                        {
                            var pos = Colecao.FirstOrDefault(p => p.balancoDre == "F" && p.grupo == 11 && p.titulo == "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa);
                            if (pos == null)
                            {
                                var posicao = new BDRItem { balancoDre = "F", grupo = 11, subGrupo = 2, titulo = "  ---> " + contaSelecionada.nume_codigo_reduzido + " " + contaSelecionada.nome_banco_caixa, valor = valor };
                                Colecao.Add(posicao);
                            }
                            else
                            {
                                pos.valor += valor;
                            }
                        }

                        // A payment whose account could not be resolved is still counted here, so
                        // the group 11 detail rows can add up to less than the subtotal.
                        i.valor += valor;
                        item.valor += valor;
                    }
                    Colecao.Add(item);
                    Colecao.Add(i);

                    if (Constantes.Ralritor_DalvatecAtivo)
                    {
                        // VENDAS
                        i = new BDRItem { balancoDre = "V", grupo = 12, subGrupo = 0, titulo = "POR FORMA DE PAGAMENTO", valor = 0 };

                        TarefaAtual = "Totalizando as Vendas...|";

                        var dataFinalComHora = dataFinal.AddDays(1);
                        var listaVenda = contextoCash.ralritor_venda.Where(p => p.data_venda >= dataInicial && p.data_venda < dataFinalComHora && p.situ_venda == "F" && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).ToList();
                        foreach (var consulta in listaVenda)
                        {
                            // The analytic branch adds per-client rows when
                            // clientesVendasDetalhadas is set. The payment-form rows are built the
                            // same way in both branches.
                            if (relatorioAnalitico)
                            {
                                foreach (var parcela in consulta.ralritor_venda_parcela.ToList())
                                {
                                    var itemVenda = consulta;
                                    var codigoFormaPagamento = parcela.codi_forma_pagamento != null ? (short)parcela.codi_forma_pagamento : (short)0;
                                    var valor = parcela.valo_parcela != null ? (decimal)parcela.valo_parcela : 0;

                                    var formaPagamento = contextoCash.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == codigoFormaPagamento);
                                    // Payment-form rows are found by title alone, across the whole
                                    // list. Any row with the same "  ---> " title is the one that
                                    // receives the value.
                                    var pos = Colecao.FirstOrDefault(p => p.titulo == "  ---> " + formaPagamento.desc_forma_pagamento);
                                    if (pos == null)
                                    {
                                        var posicao = new BDRItem { balancoDre = "V", grupo = 12, subGrupo = 1, titulo = "  ---> " + formaPagamento.desc_forma_pagamento, valor = valor };
                                        Colecao.Add(posicao);
                                    }
                                    else
                                    {
                                        pos.valor += valor;
                                    }

                                    i.valor += valor;
                                    if (clientesVendasDetalhadas)
                                    {
                                        // Client rows are found by codigoCliente alone. A client
                                        // gets one row whose value collects all their
                                        // installments, and that row carries the title of the
                                        // payment form of the first installment seen.
                                        var linhaCliente = Colecao.FirstOrDefault(p => p.codigoCliente == consulta.codi_relacionamento_cliente);
                                        if (linhaCliente == null)
                                        {
                                            var cliente = contextoCash.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemVenda.codi_relacionamento_cliente);

                                            // Because descricaoItem is set, the final sort places
                                            // this client row after the payment-form row with the
                                            // same title, whose descricaoItem is null. The
                                            // description starts with a non-breaking space and
                                            // spaces as indentation.
                                            var posicao = new BDRItem
                                            {
                                                balancoDre = "V",
                                                grupo = 12,
                                                subGrupo = 1,
                                                titulo = "  ---> " + formaPagamento.desc_forma_pagamento,
                                                codigoCliente = (int)itemVenda.codi_relacionamento_cliente,
                                                descricaoItem = "\u00A0            " + (cliente == null ? "?? Cliente" : cliente.nome_razao_social),
                                                valor = valor
                                            };
                                            Colecao.Add(posicao);
                                        }
                                        else
                                        {
                                            linhaCliente.valor += valor;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (var parcela in consulta.ralritor_venda_parcela.ToList())
                                {
                                    var codigoFormaPagamento = parcela.codi_forma_pagamento != null ? (short)parcela.codi_forma_pagamento : (short)0;
                                    var valor = parcela.valo_parcela != null ? (decimal)parcela.valo_parcela : 0;

                                    var formaPagamento = contextoCash.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == codigoFormaPagamento);
                                    var pos = Colecao.FirstOrDefault(p => p.titulo == "  ---> " + formaPagamento.desc_forma_pagamento);
                                    if (pos == null)
                                    {
                                        var posicao = new BDRItem { balancoDre = "V", grupo = 12, subGrupo = 1, titulo = "  ---> " + formaPagamento.desc_forma_pagamento, valor = valor };
                                        Colecao.Add(posicao);
                                    }
                                    else
                                    {
                                        pos.valor += valor;
                                    }

                                    i.valor += valor;
                                }
                            }
                        }
                        Colecao.Add(i);

                        // Department totals are built from item values after apportioning any
                        // sale-level discount. Unregistered items are grouped under one fixed
                        // department title.
                        i = new BDRItem { balancoDre = "V", grupo = 13, subGrupo = 0, titulo = "POR DEPARTAMENTO", valor = 0 };
                        foreach (var itemVenda in listaVenda)
                        {
                            var vendaItem = contextoCash.ralritor_venda_item.Where(p => p.codi_venda == itemVenda.codi_venda).ToList();

                            var vendaItemNaoCad = contextoCash.ralritor_venda_item_nao_cad.Where(p => p.codi_venda == itemVenda.codi_venda).ToList();

                            // The sale-level discount is apportioned only when the sale has a
                            // discount and its registered items carry none. Otherwise each item's
                            // own discount is used as it stands.
                            var fatorDescontoGeral = (itemVenda.valo_desconto > 0 && vendaItem.Sum(p => p.valo_desconto) == 0);
                            decimal totalDescontoRateado = 0;
                            // qtdItem counts registered and then unregistered items of the sale,
                            // starting at 1. When it equals the combined count, the current item
                            // is the last one and absorbs any rounding remainder.
                            var qtdItem = 1;
                            foreach (var itemVendido in vendaItem)
                            {
                                var nomeDepartamento = " ?? PRODUTO SEM DEPARTAMENTO";
                                var produto = contextoCash.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemVendido.codi_produto);
                                if (produto != null)
                                {
                                    var dep = contextoCash.ralritor_departamento_produto.FirstOrDefault(p => p.codi_departamento_produto == produto.codi_departamento_produto);
                                    if (dep != null)
                                    {
                                        nomeDepartamento = dep.nome_departamento_produto;
                                    }

                                    if (produtosDetalhadosPorDepartamento)
                                    {
                                        // Detail rows are looked up by department title and
                                        // product, so each product keeps its own row apart from
                                        // the department total.
                                        var itemProd = Colecao.FirstOrDefault(p => p.titulo == "  ---> " + nomeDepartamento && p.descricaoItem != null && p.codigoProduto == produto.codi_produto);
                                        if (itemProd == null)
                                        {
                                            // The detail row keeps only quantity, not value.
                                            // PadRight extends the description with dots up to 200
                                            // characters, and longer text is left as is.
                                            var posicao = new BDRItem
                                            {
                                                balancoDre = "V",
                                                grupo = 13,
                                                subGrupo = 1,
                                                titulo = "  ---> " + nomeDepartamento,
                                                codigoProduto = produto.codi_produto,
                                                descricaoItem = ("\u00A0            " + produto.codi_barras.ToString() + "-" + produto.nome_produto).PadRight(200, '.'),
                                                quantidade = itemVendido.qtde_produto != null ? (decimal)itemVendido.qtde_produto : 0,
                                            };
                                            Colecao.Add(posicao);
                                        }
                                        else
                                        {
                                            itemProd.quantidade += itemVendido.qtde_produto != null ? (decimal)itemVendido.qtde_produto : 0;
                                        }
                                    }
                                }

                                // valoTotal first adds the item's own discount back to valo_total.
                                // Subtracting valorDescontoRateado later removes either that same
                                // discount or the apportioned share.
                                var valorDescontoRateado = itemVendido.valo_desconto != null ? (decimal)itemVendido.valo_desconto : 0;
                                var valoTotal = (itemVendido.valo_total != null ? (decimal)itemVendido.valo_total : 0) + valorDescontoRateado;
                                if (fatorDescontoGeral)
                                {
                                    // Worked example: a sale with valo_bruto 100 and valo_desconto
                                    // 10 gives a factor of 0.1. Items with valo_total 33.33, 33.33
                                    // and 33.34 get shares of 3.33 and 3.33, and the last one gets
                                    // 10 − 6.66 = 3.34, so the shares add up to exactly 10.
                                    var fatorDesconto = (itemVenda.valo_desconto / itemVenda.valo_bruto);
                                    valorDescontoRateado = Math.Round((decimal)(itemVendido.valo_total * fatorDesconto), 2);
                                    // On the last item the share is replaced by whatever remains
                                    // of the sale discount. Rounding at two places can otherwise
                                    // leave the total a cent off.
                                    if (qtdItem == (vendaItem.Count + vendaItemNaoCad.Count))
                                    {
                                        if (totalDescontoRateado != itemVenda.valo_desconto)
                                        {
                                            valorDescontoRateado = (decimal)(itemVenda.valo_desconto - totalDescontoRateado);
                                        }
                                    }

                                    totalDescontoRateado += valorDescontoRateado;
                                }

                                // The resulting net value adds to the department row and the
                                // section total.
                                valoTotal = valoTotal - valorDescontoRateado;
                                // The department total row is the one with this title and no
                                // descricaoItem. This keeps it apart from the product detail rows
                                // that share its title.
                                var vendaDep = Colecao.FirstOrDefault(p => p.titulo == "  ---> " + nomeDepartamento && p.descricaoItem == null);
                                if (vendaDep == null)
                                {
                                    var posicao = new BDRItem { balancoDre = "V", grupo = 13, subGrupo = 1, titulo = "  ---> " + nomeDepartamento, valor = valoTotal, quantidade = itemVendido.qtde_produto != null ? (decimal)itemVendido.qtde_produto : 0 };
                                    Colecao.Add(posicao);
                                }
                                else
                                {
                                    vendaDep.valor += valoTotal;
                                    vendaDep.quantidade += itemVendido.qtde_produto != null ? (decimal)itemVendido.qtde_produto : 0;
                                }

                                i.valor += valoTotal;
                                qtdItem++;
                            }

                            // Unregistered items use the same apportioning and the same qtdItem
                            // counter, so the last of them can absorb the remainder of the sale
                            // discount.
                            foreach (var itemVendido in vendaItemNaoCad)
                            {
                                var nomeDepartamento = " **PRODUTOS/SERVIÇOS NÃO CADASTRADOS";
                                // These values are read without null handling, unlike the
                                // registered items above.
                                var valorDescontoRateado = itemVendido.valo_desconto;
                                var valoTotal = itemVendido.valo_total + valorDescontoRateado;
                                if (fatorDescontoGeral)
                                {
                                    var fatorDesconto = (itemVenda.valo_desconto / itemVenda.valo_bruto);
                                    valorDescontoRateado = Math.Round((decimal)(itemVendido.valo_total * fatorDesconto), 2);
                                    if (qtdItem == (vendaItem.Count + vendaItemNaoCad.Count))
                                    {
                                        if (totalDescontoRateado != itemVenda.valo_desconto)
                                        {
                                            valorDescontoRateado = (decimal)(itemVenda.valo_desconto - totalDescontoRateado);
                                        }
                                    }

                                    totalDescontoRateado += valorDescontoRateado;
                                }

                                valoTotal = valoTotal - valorDescontoRateado;
                                // Looked up by title alone. This group has no product detail rows,
                                // so the single row with this title is its total.
                                var listaPos = Colecao.FirstOrDefault(p => p.titulo == "  ---> " + nomeDepartamento);
                                if (listaPos == null)
                                {
                                    var posicao = new BDRItem { balancoDre = "V", grupo = 13, subGrupo = 1, titulo = "  ---> " + nomeDepartamento, valor = valoTotal, quantidade = itemVendido.qtde_produto };
                                    Colecao.Add(posicao);
                                }
                                else
                                {
                                    listaPos.valor += valoTotal;
                                    listaPos.quantidade += itemVendido.qtde_produto;
                                }

                                i.valor += valoTotal;
                                qtdItem++;
                            }
                        }
                        Colecao.Add(i);

                    }
                }

                // Insertion order is discarded. Rows are ordered by section, asset side, group,
                // subgroup, title and description, and a null descricaoItem sorts before text. A
                // department or payment-form total therefore lands just above its detail rows.
                Colecao = Colecao.OrderBy(p => p.balancoDre).ThenBy(p => p.ativoPassivo).ThenBy(p => p.grupo).ThenBy(p => p.subGrupo).ThenBy(p => p.titulo).ThenBy(p => p.descricaoItem).ToList();

                // Reached only if no row was added. The balance section adds its totals on every
                // run, so this message shows only in that case.
                if (!Colecao.Any())
                    return "Sem lançamentos para Imprimir.";

                // The sorted list becomes the report's data source, and the method then falls
                // through to the success return.
                relatorio.ClasseRelatorio.SetDataSource(Colecao);

            }
            else if (relatorio.ClasseRelatorio is DFCGeral)
            {
                // The general DFC data goes to the report without an emptiness check.
                relatorio.ClasseRelatorio.SetDataSource(ColecaoDFCGeral(dataInicial, dataFinal, codigoSafra));

            }
            else if (relatorio.ClasseRelatorio is DFCPorMaquina)
            {
                var lista = ColecaoDFCPorMaquina(codigoSafra, codigoMaquina, dataInicial, dataFinal, relatorioAnalitico);
                // A per-machine list of seven rows or fewer is reported as having nothing to
                // print.
                if (lista.Count() <= 7)
                    return "Sem lançamentos para Imprimir.";
                relatorio.ClasseRelatorio.SetDataSource(lista);

            }
            else if (relatorio.ClasseRelatorio is DFCPorCentroDeCustos || relatorio.ClasseRelatorio is DREPorCentroDeCustos)
            {
                var lista = relatorio.ClasseRelatorio is DFCPorCentroDeCustos ? ColecaoDFCPorCentroDeCustoss(codigoSafra, codigoCentroDeCustos, codigoContaOperacional, dataInicial, dataFinal, receitasDetalhadas, despesasDetalhadas) : ColecaoDREPorCentroDeCustoss(codigoSafra, codigoCentroDeCustos, codigoContaOperacional, dataInicial, dataFinal, receitasDetalhadas, despesasDetalhadas);
                // Centre-of-cost lists of four rows or fewer count as empty. When no operating
                // account is chosen (code 0), the limit rises to seven rows.
                if (lista.Count() <= 4)
                    return "Sem lançamentos para imprimir.";
                if (codigoContaOperacional == 0 && lista.Count() <= 7)
                    return "Sem lançamentos para imprimir.";

                relatorio.ClasseRelatorio.SetDataSource(lista);

            }

            // Only the success path reaches this reset. The "Sem lançamentos" returns above leave
            // GeracaoRptEmAndamento as it was.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }

    }
}
