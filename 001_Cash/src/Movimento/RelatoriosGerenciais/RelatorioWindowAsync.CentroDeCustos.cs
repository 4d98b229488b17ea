/*
 * Builds the line lists of two cost-center reports for this window. The first is a cash-flow
 * report taken from bank movements, petty-cash movements and manual petty-cash allocations. The
 * second is an accrual income statement taken from receivable and payable allocations. Each method
 * opens its own CashEntidades context and filters allocations by cost center, inclusive date range
 * and the optional crop and account. It sums them per operational account and adds each sum to the
 * parents at levels 3, 2 and 1 that GerenciadorContaOperacional returns. The sums become
 * pipe-separated LinhaRelatorio rows: group 1 before group 2, optional per-entry detail under
 * fourth-level accounts, and a result line when no account filter is set. Both methods write
 * progress and messages into window state shared with them (TextoFiltro, TarefaAtual,
 * PercentualProgresso, TextoInconsistencia), and TextoInconsistencia is only appended to, so it
 * must already hold a string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Cadastro.ContaOperacional;

namespace Cash.Movimento.RelatoriosGerenciais
{
    public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds the cash-flow report lines for one cost center between diaInicial and diaFinal,
        /// both inclusive. A zero codigoSafra or codigoContaOperacional means no filter on that
        /// field. Besides building the lines, it sets TextoFiltro, TarefaAtual, PercentualProgresso
        /// and TextoInconsistencia. Allocation values are capped in memory only and never saved.
        /// </summary>
        private IEnumerable<Titanium.Utilitarios.LinhaRelatorio> ColecaoDFCPorCentroDeCustoss(short codigoSafra, short codigoCentroDeCustos, short codigoContaOperacional, DateTime diaInicial, DateTime diaFinal, bool receitasDetalhadas, bool despesasDetalhadas)
        {
             // Start time for the elapsed-time text shown in TarefaAtual while the allocations are
             // totalled.
             DateTime inicio = DateTime.Now;
             var saida = new List<Titanium.Utilitarios.LinhaRelatorio>();
             // With 01/01/2024 and 31/12/2024 the two steps give "DE 01/01/2024  ATÉ 31/12/2024",
             // with two spaces in the middle from the trailing and leading blanks.
             var periodo = "DE " + diaInicial.ToString("dd/MM/yyyy") + " ";
            periodo = periodo + " ATÉ " + diaFinal.ToString("dd/MM/yyyy");  

            // Collects one holder object per allocation from all three sources (bank, petty cash,
            // manual petty cash). Each holder carries only an account and a capped value, and the
            // grouping below reads only those two fields.
            var cash_conta_corrente_rateios = new List<cash_conta_corrente_rateio>();
            using (var entidade = new CashEntidades(Login.ConexaoStringCash))
            {
                // ObjectContext.CommandTimeout is in seconds, so each query below may run up to
                // eight minutes before it times out.
                entidade.CommandTimeout = 480;
                cash_centro_custo centroCusto = (from p in entidade.cash_centro_custo where p.codi_centro_custo == codigoCentroDeCustos select p).FirstOrDefault();
                // TextoFiltro is rebuilt from scratch here rather than appended to, so text from
                // an earlier run is replaced.
                TextoFiltro = "Centro de Custos: " + codigoCentroDeCustos + ". " + centroCusto.nome_centro_custo;
                TextoFiltro = TextoFiltro + "  Período: " + periodo + "\n";
                
                
                // Only a positive account code adds the account name to the filter text; zero
                // means every account.
                if (codigoContaOperacional > 0)
                {
                    cash_conta_operacional contaOpercional = (from p in entidade.cash_conta_operacional where p.codi_conta_operacional == codigoContaOperacional select p).FirstOrDefault();
                    TextoFiltro = TextoFiltro + "   Conta Operacional: " + contaOpercional.nome_conta_operacional + "\n";
                }

                
                TarefaAtual = "Filtrando lançamentos da Conta Corrente ...|";
                // Loads whole bank entries in the period that are neither reversals nor reversed
                // and have at least one allocation to this cost center (and crop, when given). The
                // account filter is not applied here. These entries feed only the detail lines,
                // which filter allocations by account themselves.
                var cash_conta_corrente = (from p in entidade.cash_conta_corrente
                                           where p.data_movimento >= diaInicial
                                           && p.data_movimento <= diaFinal
                                           && p.codi_conta_corrente_estornado == 0
                                           && p.codi_conta_corrente_estorno == 0
                                           && p.cash_conta_corrente_rateio.Any(
                                                                                q => (q.codi_centro_custo == codigoCentroDeCustos)
                                                                                &&
                                                                                 (codigoSafra == 0 || (q.codi_safra == codigoSafra)
                                                                                 )
                                                                                 )
                                           select p
                                                       ).ToList();

                TarefaAtual = "Filtrando Rateio da Conta Corrente ...|";
                // Loads the bank allocations that make up the totals. Unlike the entry query
                // above, these are filtered by account as well, and the reversal and date rules
                // are checked on the parent entry.
                var rateiosContaCorrente = (from p in entidade.cash_conta_corrente_rateio
                                                  where p.cash_conta_corrente != null
                                                  && p.codi_centro_custo == codigoCentroDeCustos
                                                  && (codigoContaOperacional == 0 || p.codi_conta_operacional == codigoContaOperacional)
                                                  && (codigoSafra == 0         || p.codi_safra == codigoSafra)
                                                  && p.cash_conta_corrente.data_movimento >= diaInicial
                                                  && p.cash_conta_corrente.data_movimento <= diaFinal
                                                  && p.cash_conta_corrente.codi_conta_corrente_estornado == 0
                                                  && p.cash_conta_corrente.codi_conta_corrente_estorno == 0
                                                  select p
                                                  ).ToList();

                // TarefaAtual uses "|" to separate the task name from the progress text appended
                // later in the loops.
                TarefaAtual = "Filtrando lançamentos do Caixa Diário ...|";
                // Petty-cash counterpart of the bank entry query: whole entries for the detail
                // lines, with no account filter.
                var cash_caixa_diario = (from p in entidade.cash_caixa_diario
                                           where p.data_movimento >= diaInicial
                                           && p.data_movimento <= diaFinal
                                           && p.codi_caixa_diario_estornado == 0 && p.codi_caixa_diario_estorno == 0
                                           && p.cash_caixa_diario_rateio.Any(q => (q.codi_centro_custo == codigoCentroDeCustos)
                                           &&
                                          ((codigoSafra == 0) || (q.codi_safra == codigoSafra))
                                          )
                                           select p
                                                ).ToList();

                TarefaAtual = "Filtrando Rateio do Caixa Diário ...|";
                // Petty-cash allocations for the totals, with the same cost center, account, crop,
                // date and reversal filters as the bank allocations.
                var cash_caixa_diario_rateio = (from p in entidade.cash_caixa_diario_rateio
                                                where p.cash_caixa_diario != null
                                                && (p.codi_centro_custo == codigoCentroDeCustos)
                                                && p.cash_caixa_diario.codi_caixa_diario_estornado == 0
                                                && p.cash_caixa_diario.codi_caixa_diario_estorno == 0
                                                && 
                                                  (
                                                  (codigoContaOperacional == 0)
                                                  || (p.codi_conta_operacional == codigoContaOperacional)
                                                  )

                                                && p.cash_caixa_diario != null
                                                && ((codigoSafra == 0) || (p.codi_safra == codigoSafra))
                                                && p.cash_caixa_diario.data_movimento >= diaInicial
                                                && p.cash_caixa_diario.data_movimento <= diaFinal
                                                select p
                                                ).ToList();
                // Decimal keeps cont/totalItens from doing integer division. If both lists are empty,
                // the loops never run, so the division by zero is never reached.
                decimal cont = 0;

                // Progress counts both allocation lists together, so the percentage runs once from
                // 0 to 100 across the two loops that follow.
                decimal totalItens = rateiosContaCorrente.Count + cash_caixa_diario_rateio.Count;
                foreach (cash_conta_corrente_rateio rateio in rateiosContaCorrente)
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    // Progress is computed before cont is incremented, so the first item shows 0%.
                    // With 200 items, the item processed when cont is 50 shows 25%.
                    PercentualProgresso = (int)Math.Round((cont / totalItens) * 100, 0);
                    TarefaAtual = "Totalizando Rateio da Conta Corrente...|" + tempoDecorrido + "  Processando " + cont + " de " + totalItens + " itens";
                   
                    
                    cont++;
                    // A fresh holder is created instead of adding the loaded allocation, so its
                    // value can be set without further use of the loaded object.
                    var copiaRateio = new cash_conta_corrente_rateio();
                    copiaRateio.cash_conta_operacional = rateio.cash_conta_operacional;

                    // An allocation larger than its entry's movement value is cut down to that
                    // value in memory only, so the detail lines show it too; nothing is saved. The
                    // copy added to the totals takes the value after the cap.
                    if (rateio.valo_rateio > rateio.cash_conta_corrente.valo_movimento)
                    {
                        rateio.valo_rateio = rateio.cash_conta_corrente.valo_movimento;
                    }

                    copiaRateio.valo_rateio = rateio.valo_rateio;
                    cash_conta_corrente_rateios.Add(copiaRateio);
                    // A missing account or cost center is only reported, not skipped. The holder
                    // with a null account is still added and is dropped later when null groups are
                    // skipped.
                    if (rateio.cash_conta_operacional == null || rateio.cash_centro_custo == null)
                    {
                        // The heading is appended once per run; each later inconsistency adds only
                        // the bank reduced code and the entry code after it.
                        if (!TextoInconsistencia.Contains("Rateio Inconsistente no Lançto "))
                            TextoInconsistencia = TextoInconsistencia + "\nRateio Inconsistente no Lançto ";
                        TextoInconsistencia = TextoInconsistencia + rateio.cash_conta_corrente.cash_banco_caixa.nume_codigo_reduzido + " " + rateio.codi_conta_corrente;
                    }

                }

                // Continues the same cont and totalItens as the bank loop, so petty-cash items
                // report progress from where bank items stopped.
                foreach (var rateio in cash_caixa_diario_rateio)
                {
                    var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);
                    PercentualProgresso = (int)Math.Round((cont / totalItens) * 100, 0);
                    TarefaAtual = "Totalizando Rateio do Caixa Diário...|" + tempoDecorrido + "  Processando " + cont + " de " + totalItens + " itens";
                    cont++;

                    // Reversal status is tested again on the loaded entry before the holder is
                    // built; such allocations are counted for progress but add nothing.
                    if ((rateio.cash_caixa_diario.codi_caixa_diario_estorno > 0 || rateio.cash_caixa_diario.codi_caixa_diario_estornado > 0))
                        continue;

                    var copiaRateio = new cash_conta_corrente_rateio();
                    copiaRateio.cash_conta_operacional = rateio.cash_conta_operacional;
                    // Here the copy first takes the value before the cap below and is set
                    // again after it, so the petty-cash totals use the capped amount, as in the
                    // bank loop. Keep the order in mind if these steps are moved.
                    copiaRateio.valo_rateio = rateio.valo_rateio;

                    if (rateio.valo_rateio > rateio.cash_caixa_diario.valo_movimento)
                    {
                        rateio.valo_rateio = rateio.cash_caixa_diario.valo_movimento;
                    }
                    copiaRateio.valo_rateio = rateio.valo_rateio;
                    
                    cash_conta_corrente_rateios.Add(copiaRateio);
                    // Only a missing account is reported for petty cash; the cost center is fixed
                    // by the query filter.
                    if (rateio.cash_conta_operacional == null)
                    {
                        if (!TextoInconsistencia.Contains("Rateio Inconsistente no Caixa Diário :"))
                            TextoInconsistencia = TextoInconsistencia + "\nRateio Inconsistente no Caixa Diário :";
                        TextoInconsistencia = TextoInconsistencia +  rateio.codi_caixa_diario + " ";
                    }

                }

                // Manual petty-cash entries are loaded for the whole period without a cost-center
                // filter. The cost center and account are checked per allocation in the loop
                // below, through the manual allocation account.
                var cash_caixa_diario_saidas = (from p in entidade.cash_caixa_diario
                                           where p.data_movimento >= diaInicial
                                           && p.data_movimento <= diaFinal
                                           && p.tipo_movimento == "E"
                                           && p.cash_caixa_diario_controle.cash_banco_caixa.stat_caixa_manual
                                          
                                                select p
                                                ).ToList();
                
                var cash_caixa_diario_manual_rateios = new List<cash_caixa_diario_manual_rateio>();
                // Progress is not updated in this loop, so the bar stays at the value left by the
                // petty-cash loop.
                foreach (var caixaDiario in cash_caixa_diario_saidas)
                {
                    if (caixaDiario.codi_caixa_diario_estorno > 0 || caixaDiario.codi_caixa_diario_estornado > 0)
                        continue;
                    // The list is replaced for each entry, so it holds only the current entry's
                    // manual allocations.
                    cash_caixa_diario_manual_rateios = caixaDiario.cash_caixa_diario_manual_rateio.ToList();
                    foreach (cash_caixa_diario_manual_rateio itemRateio in cash_caixa_diario_manual_rateios)
                    {
                        // Each manual allocation is mapped to its allocation account with one
                        // query per item, so this loop issues database calls in proportion to the
                        // number of allocations.
                        var contaRateio = entidade.cash_caixa_diario_manual_conta_rateio.FirstOrDefault(p => (p.codi_conta == itemRateio.codi_conta_rateio));
                        // Skips allocations whose account belongs to another cost center or, when
                        // an account filter is set, to another operational account.
                        if (contaRateio.codi_centro_custo != codigoCentroDeCustos || (codigoContaOperacional > 0 && contaRateio.codi_conta_operacional != codigoContaOperacional))
                            continue;
                        // The operational account is looked up in the same context, so it can be
                        // grouped together with the bank and petty-cash holders.
                        var conta = entidade.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == contaRateio.codi_conta_operacional);
                        if (conta == null)
                            continue;
                        var itemRateioNovo = new cash_conta_corrente_rateio();

                        itemRateioNovo.cash_conta_operacional = conta; 
                        itemRateioNovo.valo_rateio = itemRateio.valo_rateio; 


                        // valo_movimento is nullable here. When it is null the comparison is false
                        // and no cap applies; the ?? 0 only matters when a value is present.
                        if (itemRateio.valo_rateio > caixaDiario.valo_movimento)
                            {
                                itemRateio.valo_rateio = caixaDiario.valo_movimento ?? 0;
                            }

                        itemRateioNovo.valo_rateio = itemRateio.valo_rateio;
                        cash_conta_corrente_rateios.Add(itemRateioNovo);

                    }
                }

                 // Groups all holders by their account object and sums the values, so .Value
                 // requires every holder to have a value. Accounts from one context come back as
                 // the same instance per key, which lets the bank, petty-cash and manual holders
                 // share a group.
                 var contas = (from p in cash_conta_corrente_rateios group p by p.cash_conta_operacional into grupo select new { Conta = grupo.Key, Valor = grupo.Sum(n => n.valo_rateio.Value) }).ToList();

                // listaFinal and valoresListaFinal are parallel lists: index i in both refers to
                // the same account, and the rollup below keeps them in step.
                var gerenciadorContaOperacional = new GerenciadorContaOperacional();
                var listaFinal = new List<cash_conta_operacional>();
                var valoresListaFinal = new List<decimal>();

                foreach (var registro in contas)
                {
                    // Drops the group of holders whose allocation had no account, after that
                    // inconsistency has been reported.
                    if (registro.Conta == null)
                        continue;
                    // An account already in the list, whether added earlier as a leaf or as a
                    // parent, is not added again.
                    if (listaFinal.Any(p => p.codi_conta_operacional == registro.Conta.codi_conta_operacional))
                        continue;

                    // The Titanium context copy of the account is what GerenciadorContaOperacional
                    // walks to find the parents.
                    var contaTitanium = Login.ContextoTitanium.cash_conta_operacional.First(p => p.codi_conta_operacional == registro.Conta.codi_conta_operacional);
                    listaFinal.Add(registro.Conta);
                    valoresListaFinal.Add(registro.Valor);

                    // Adds the leaf's total to its parents at levels 3, 2 and 1. If two leaves of
                    // 500 and 200 share all three parents, each parent ends with 700.
                    for (short nivel = 3; nivel > 0; nivel--)
                    {
                        // The parent comes from the Titanium context. It is matched to the entity
                        // in this report's context so that the list and dictionary keys all come
                        // from one context, and its name and fourth-level number are copied onto
                        // that entity in memory only.
                        var contaPai = gerenciadorContaOperacional.ObterPai(contaTitanium, nivel);
                        var pai = entidade.cash_conta_operacional.First(p => p.codi_conta_operacional == contaPai.codi_conta_operacional);
                        pai.nome_conta_operacional = contaPai.nome_conta_operacional;
                        pai.nume_nivel_quarto = contaPai.nume_nivel_quarto;

                        if (listaFinal.Any(p => p.codi_conta_operacional == pai.codi_conta_operacional))
                            valoresListaFinal[listaFinal.IndexOf(pai)] = valoresListaFinal[listaFinal.IndexOf(pai)] + registro.Valor;
                        else if(pai != null)
                        {
                            listaFinal.Add(pai);
                            valoresListaFinal.Add(registro.Valor);
                        }
                    }
                }

                // Turns the parallel lists into the account-to-value map used for layout. No
                // account appears twice in listaFinal, so Add does not meet a duplicate key.
                var Contas = new Dictionary<cash_conta_operacional, decimal>();
                for (var i = 0; i < listaFinal.Count; i++)
                {
                    Contas.Add(listaFinal[i], valoresListaFinal[i]);
                }

                // The group 1 subtotal is the account with first level 1 and no second level,
                // which is the top of that group after the rollup. FirstOrDefault on the
                // dictionary yields a pair with a null key when no such account exists.
                var grupoSubtotal = Contas.FirstOrDefault(p => p.Key.nume_nivel_primeiro == 1 && Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(p.Key.nume_nivel_segundo));
                // A null key means no group 1 account was found, so the subtotal is 0.
                var valoSubtotal = grupoSubtotal.Key != null ? grupoSubtotal.Value : 0;




                // The section is printed when it has a positive total, or always when no account
                // filter is set, so an unfiltered report shows the heading even at zero.
                if (valoSubtotal > 0 || codigoContaOperacional == 0)
                {
                    // Row fields are joined with "|": an empty code, the heading, the amount with
                    // group separators and two decimals, and "@" style markers.
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |ENTRADAS|" + string.Format("{0:###,###,###,##0.00}", valoSubtotal) + "|@negrito@sublinhado@12|", ""));

                    // Lists only accounts below the group top, ordered by extended code, which
                    // places each parent before its children.
                    var grupoReceitas = Contas.Keys.Where(p => p.nume_nivel_segundo != null && p.nume_nivel_primeiro == 1).OrderBy(p => p.nume_codigo_extendido);
                    foreach (cash_conta_operacional conta in grupoReceitas)
                    {
                        var registro = conta;
                        var nomeFormado = conta.nome_conta_operacional;
                        // Indentation grows by ten spaces for a third level and ten more for a
                        // nonzero fourth level, so a fourth-level account is indented twenty
                        // spaces.
                        if (conta.nume_nivel_terceiro != null) nomeFormado = "          " + nomeFormado;
                        if (conta.nume_nivel_quarto != 0) nomeFormado = "          " + nomeFormado;
                        // Accounts with fourth level zero (the parents) are always bold.
                        // Fourth-level accounts are bold and underlined only when income detail is
                        // requested, marking them as headings for their entries.
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio(conta.nume_codigo_extendido + "|" + nomeFormado + "|" + string.Format("{0:###,###,##0.00}", Contas[conta]) + "|" + ((conta.nume_nivel_quarto == 0) ? "@negrito" : (receitasDetalhadas ? "@negrito@sublinhado" : "")), ""));

                        if (receitasDetalhadas && conta.nume_nivel_quarto != 0)
                        {
                            var lancamentosX = new List<LanctosRateio>();
                            // Uses the preloaded entry lists, so detail lines come only from
                            // entries already restricted to this cost center and crop. The
                            // account's sum is taken over the entry's allocations to that account
                            // in this cost center.
                            foreach (var pDiario in cash_caixa_diario.Where(p => p.codi_caixa_diario_estornado == 0 && p.codi_caixa_diario_estorno == 0 && p.cash_caixa_diario_rateio.Any(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos && q.valo_rateio != 0)))
                            {
                                var somaLAnctos = pDiario.cash_caixa_diario_rateio.Where(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos).Sum(q => q.valo_rateio);
                                if (somaLAnctos == 0)
                                    continue;
                                // A detail row holds the date, history, control reference when
                                // present, entry code, document number and this cost center's sum
                                // for the account, printed at size 8.
                                var lcto = new LanctosRateio { dataMovimento = pDiario.data_movimento.Value, historicoLancamento = pDiario.data_movimento.Value.ToShortDateString() + "|" + pDiario.hist_movimento + " " + (pDiario.cash_caixa_diario_controle != null ? "" + pDiario.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido + pDiario.cash_caixa_diario_controle.codi_caixa_diario_controle : "") + " Lançto " + pDiario.codi_caixa_diario + " Doc. " + pDiario.nume_documento + " |" + string.Format("{0:###,###,##0.00}", somaLAnctos) + "|@8" };
                                
                                lancamentosX.Add(lcto);
                            }

                            // Bank entries come from the list loaded without an account filter;
                            // the allocation test here picks those with a nonzero allocation to
                            // this account and cost center.
                            foreach (var pBanco in cash_conta_corrente.Where(p => p.cash_conta_corrente_rateio.Any(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos && q.valo_rateio != 0)))
                            {
                                var somaLAnctos = pBanco.cash_conta_corrente_rateio.Where(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos).Sum(q => q.valo_rateio);
                                if (somaLAnctos == 0)
                                    continue;
                                // Bank entries whose codi_banco_caixa is null or zero get no
                                // detail row.
                                var valorBanco = pBanco.codi_banco_caixa ?? 0;
                                if (valorBanco == 0)
                                    continue;
                                // tipo_banco_caixa "B" labels the row " C/C "; any other value
                                // labels it " CX  ".
                                var lcto = new LanctosRateio { dataMovimento = pBanco.data_movimento.Value, historicoLancamento = pBanco.data_movimento.Value.ToShortDateString() + "|" + pBanco.nome_origem_favorecido + " " + ((pBanco.cash_banco_caixa.tipo_banco_caixa == "B") ? " C/C " : " CX  ") + pBanco.cash_banco_caixa.nume_codigo_reduzido + " Lançto." + pBanco.codi_conta_corrente + " Doc. " + pBanco.nume_documento + " " + pBanco.hist_movimento + "|" + string.Format("{0:###,###,##0.00}", somaLAnctos) + "|@8" };
                                lancamentosX.Add(lcto);
                            }

                            // Petty-cash and bank rows are merged and printed in date order; rows
                            // with the same date keep their insertion order, with petty cash
                            // first.
                            foreach (var pLcto in lancamentosX.OrderBy(P => P.dataMovimento))
                            {
                                saida.Add(new Titanium.Utilitarios.LinhaRelatorio("     " + pLcto.historicoLancamento, ""));
                            }

                            // A blank row closes each detailed account's entries.
                            saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));


                        }
                                            
                        
                    }




                    // A blank row separates the group 1 section from the group 2 section.
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                }

                // Group 2 subtotal, found the same way as group 1. It stays 0 when no group 2 top
                // account was reached by any allocation.
                var grupo2Subtotal = Contas.FirstOrDefault(p => p.Key.nume_nivel_primeiro == 2 && Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(p.Key.nume_nivel_segundo));
                var valoGrupo2 = grupo2Subtotal.Key != null ? grupo2Subtotal.Value : 0;

                // Same rule as group 1: printed when positive or when no account filter is set.
                if (valoGrupo2 > 0 || codigoContaOperacional == 0)
                {
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |SAÍDAS|" + string.Format("{0:###,###,###,##0.00}", valoGrupo2) + "|@negrito@sublinhado@12|", ""));


                    // Group 2 accounts below the top, in extended-code order, laid out exactly as
                    // in group 1 but governed by despesasDetalhadas.
                    var grupoDespesas = Contas.Keys.Where(p => p.nume_nivel_segundo != null && p.nume_nivel_primeiro == 2).OrderBy(p => p.nume_codigo_extendido);

                    foreach (cash_conta_operacional conta in grupoDespesas)
                    {
                        var registro = conta;
                        var nomeFormado = conta.nome_conta_operacional;
                        if (conta.nume_nivel_terceiro != null) nomeFormado = "          " + nomeFormado;
                        if (conta.nume_nivel_quarto != 0) nomeFormado = "          " + nomeFormado;

                        
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio(conta.nume_codigo_extendido + "|" + nomeFormado + "|" + string.Format("{0:###,###,##0.00}", Contas[conta]) + "|" + ((conta.nume_nivel_quarto == 0) ? "@negrito" : (despesasDetalhadas ? "@negrito@sublinhado" : "")), ""));

                        if (despesasDetalhadas && conta.nume_nivel_quarto != 0)
                        {
                            var lancamentosX = new List<LanctosRateio>();
                            // Petty-cash detail for expenses, built from the same preloaded entry
                            // list and the same nonzero-allocation test as the income branch.
                            foreach (var pDiario in cash_caixa_diario.Where(p => p.codi_caixa_diario_estornado == 0 && p.codi_caixa_diario_estorno == 0 && p.cash_caixa_diario_rateio.Any(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos && q.valo_rateio != 0)))
                            {
                                var somaLAnctos = pDiario.cash_caixa_diario_rateio.Where(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos).Sum(q => q.valo_rateio);
                                if (somaLAnctos == 0)
                                    continue;
                                // The row text is assembled step by step here but ends in the same
                                // field layout as the income branch.
                                var informacao = pDiario.data_movimento.Value.ToShortDateString() + "|";
                                informacao = informacao + pDiario.hist_movimento + " ";
                                // This branch checks cash_caixa_diario_controle for null, as the
                                // income branch does.
                                if (pDiario.cash_caixa_diario_controle != null)
                                {
                                    informacao = informacao +  pDiario.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido + pDiario.cash_caixa_diario_controle.codi_caixa_diario_controle;
                                }
                                informacao = informacao + 
                                            " Lançto " + pDiario.codi_caixa_diario +
                                            " Doc. " + pDiario.nume_documento + " |" + string.Format("{0:###,###,##0.00}", somaLAnctos) + "|@8";
                                var lcto = new LanctosRateio { dataMovimento = pDiario.data_movimento.Value, historicoLancamento = informacao };
                                lancamentosX.Add(lcto);
                            }

                            // Bank detail for expenses, with the same account, cost-center and
                            // nonzero tests as the income branch.
                            foreach (var pBanco in cash_conta_corrente.Where(p => p.cash_conta_corrente_rateio.Any(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos && q.valo_rateio != 0)))
                            {
                                var somaLAnctos = pBanco.cash_conta_corrente_rateio.Where(q => q.codi_conta_operacional == registro.codi_conta_operacional && q.codi_centro_custo == codigoCentroDeCustos).Sum(q => q.valo_rateio);
                                if (somaLAnctos == 0)
                                    continue;
                                // As in the income branch, bank entries with a null or zero
                                // codi_banco_caixa are skipped.
                                var banco = pBanco.codi_banco_caixa ?? 0;
                                if (banco == 0)
                                    continue;
                                // The label for a non-"B" account here is " CX " with a single
                                // trailing space, one shorter than in the income branch.
                                var lcto = new LanctosRateio { dataMovimento = pBanco.data_movimento.Value, historicoLancamento = pBanco.data_movimento.Value.ToShortDateString() + "|" + pBanco.nome_origem_favorecido + " " + ((pBanco.cash_banco_caixa.tipo_banco_caixa == "B") ? " C/C " : " CX ") + pBanco.cash_banco_caixa.nume_codigo_reduzido + " Lançto." + pBanco.codi_conta_corrente + " Doc. " + pBanco.nume_documento + " " + pBanco.hist_movimento + "|" + string.Format("{0:###,###,##0.00}", somaLAnctos) + "|@8" };
                                lancamentosX.Add(lcto);
                            }

                            foreach (var pLcto in lancamentosX.OrderBy(P => P.dataMovimento))
                            {
                                saida.Add(new Titanium.Utilitarios.LinhaRelatorio("     " + pLcto.historicoLancamento, ""));
                            }

                            saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));


                        }
                    }
                    // Three blank rows before the result line, added only when the result line
                    // will be printed.
                    if (codigoContaOperacional == 0)
                    {
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                    }
                    
                }
                

                // The result is the group 1 subtotal minus the group 2 subtotal. For example,
                // 12,000.00 of income and 7,500.00 of expenses print 4,500.00.
                if (codigoContaOperacional == 0)
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |                    RESULTADO DO CENTRO DE CUSTOS(R$):|" + string.Format("{0:###,###,###,##0.00}", valoSubtotal - valoGrupo2) + "|@negrito@12", ""));

                //SAFRA
                if (codigoSafra > 0)
                {
                    // The crop block runs only when a crop is chosen and is added after the result
                    // line, whether or not an account filter is set.
                    var safra = (from p in entidade.farms_safra where p.codi_safra == codigoSafra select p).First();
                    // Each missing or zero divisor defaults to 1, so the division cannot fail.
                    // Example: expenses 7,500 over 150 ha give 50.00 per hectare.
                    var areaSafra = (safra.area_total_plantada ?? 0) != 0 ? safra.area_total_plantada.Value : 1;
                    var sacosTotais = (safra.saco_total_colhido ?? 0) != 0 ? safra.saco_total_colhido.Value : 1;
                    var sacosSementeTotais = (safra.saco_total_semente_produzida ?? 0) != 0 ? safra.saco_total_semente_produzida.Value : 1;
                    var CustoPorHa = valoGrupo2 / areaSafra;
                    var LucroPorHa = (valoSubtotal - valoGrupo2) / areaSafra;
                    // Per-bag values use the harvested bag count. For example, 7,500 of expenses
                    // over 300 bags give 25.00 per bag.
                    var CustoPorSaco = valoGrupo2 / sacosTotais;
                    var LucroPorSaco = (valoSubtotal - valoGrupo2) / sacosTotais;

                    // The same cost and profit spread over seed bags produced, again with 1 in
                    // place of a missing or zero count.
                    var CustoPorSacoSemente = valoGrupo2 / sacosSementeTotais;
                    var LucroPorSacoSemente = (valoSubtotal - valoGrupo2) / sacosSementeTotais;

                    // {0:n0} prints the divisor with no decimals and {0:n2} prints the ratios with
                    // two. When a divisor defaulted to 1, the row shows 1 and the ratio equals the
                    // whole amount.
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |Area Plantada: " + string.Format("{0:n0}", areaSafra) + " Ha.   Custo por Ha: " + string.Format("{0:n2}", CustoPorHa) + " Lucro por Ha." + string.Format("{0:n2}", LucroPorHa) + "| |@negrito@12", ""));
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |Sc Colhidos (60kg): " + string.Format("{0:n0}", sacosTotais) + " Sc   Custo por Sc: " + string.Format("{0:n2}", CustoPorSaco) + " Lucro por Sc" + string.Format("{0:n2}", LucroPorSaco) + "| |@negrito@12", ""));
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |Sc Semente (40kg): " + string.Format("{0:n0}", sacosSementeTotais) + " Sc   Custo por Sc: " + string.Format("{0:n2}", CustoPorSacoSemente) + " Lucro por Sc." + string.Format("{0:n2}", LucroPorSacoSemente) + "| |@negrito@12", ""));
                }
            }

            

            // Returned only after the context is disposed. The rows are plain strings, so they
            // need no open context.
            return saida;

        }

        /// <summary>
        /// The income statement (accrual basis) of one cost center between diaInicial and diaFinal,
        /// both inclusive: the allocations of receivables by their issue date (data_emissao) and of
        /// payables by their expense date (data_despesa_dre), summed per operational account and
        /// carried up to the parent accounts, laid out as ColecaoDFCPorCentroDeCustoss lays out the
        /// cash flow (group 1 income, group 2 expenses, then the result). A zero codigoSafra or
        /// codigoContaOperacional means no filter on that field.
        /// </summary>
        private IEnumerable<Titanium.Utilitarios.LinhaRelatorio> ColecaoDREPorCentroDeCustoss(short codigoSafra, short codigoCentroDeCustos, short codigoContaOperacional, DateTime diaInicial, DateTime diaFinal, bool receitasDetalhadas, bool despesasDetalhadas)
        {
            // Start time for the elapsed-time text shown while the accounts are totalled.
            var inicio = DateTime.Now;
            var saida = new List<Titanium.Utilitarios.LinhaRelatorio>();
            using (var entidade = new CashEntidades(Login.ConexaoStringCash))
            {
                entidade.CommandTimeout = 480;
                // Unlike the cash-flow method, a missing cost center or account here leaves its
                // name out of the filter text instead of failing.
                var centroCusto = entidade.cash_centro_custo.FirstOrDefault(p => p.codi_centro_custo == codigoCentroDeCustos);
                TextoFiltro = "Centro de Custos: " + codigoCentroDeCustos + ". " + (centroCusto == null ? "" : centroCusto.nome_centro_custo) +
                              "  Período: DE " + diaInicial.ToString("dd/MM/yyyy") + "  ATÉ " + diaFinal.ToString("dd/MM/yyyy") + "\n";
                if (codigoContaOperacional > 0)
                {
                    var contaFiltro = entidade.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == codigoContaOperacional);
                    if (contaFiltro != null)
                        TextoFiltro = TextoFiltro + "   Conta Operacional: " + contaFiltro.nome_conta_operacional + "\n";
                }

                TarefaAtual = "Filtrando Rateio das Contas a Receber ...|";
                // Receivable allocations are selected by the receivable's issue date, not by any
                // payment date. Each allocation is projected together with its parent receivable,
                // so both are available after the query.
                var rateiosReceber = entidade.cash_conta_receber_rateio.Where(p => p.cash_conta_receber != null
                        && p.codi_centro_custo == codigoCentroDeCustos
                        && (codigoContaOperacional == 0 || p.codi_conta_operacional == codigoContaOperacional)
                        && (codigoSafra == 0 || p.codi_safra == codigoSafra)
                        && p.cash_conta_receber.data_emissao >= diaInicial
                        && p.cash_conta_receber.data_emissao <= diaFinal)
                    .Select(p => new { rateio = p, conta = p.cash_conta_receber }).ToList();

                TarefaAtual = "Filtrando Rateio das Contas a Pagar ...|";
                // Payable allocations are selected by data_despesa_dre, the date the expense is
                // booked to the statement, not by due or payment date.
                var rateiosPagar = entidade.cash_conta_pagar_rateio.Where(p => p.cash_conta_pagar != null
                        && p.codi_centro_custo == codigoCentroDeCustos
                        && (codigoContaOperacional == 0 || p.codi_conta_operacional == codigoContaOperacional)
                        && (codigoSafra == 0 || p.codi_safra == codigoSafra)
                        && p.cash_conta_pagar.data_despesa_dre >= diaInicial
                        && p.cash_conta_pagar.data_despesa_dre <= diaFinal)
                    .Select(p => new { rateio = p, conta = p.cash_conta_pagar }).ToList();

                // Receivables and payables are merged into one list of entries tagged with their
                // account; the totals and the detail rows are both taken from it.
                var lancamentos = new List<LanctosRateio>();
                foreach (var item in rateiosReceber)
                {
                    // Allocations without an account are skipped silently here, with no
                    // inconsistency message.
                    if (item.rateio.codi_conta_operacional == null) continue;
                    lancamentos.Add(new LanctosRateio
                    {
                        codigoLancamento = item.conta.codi_conta_receber,
                        codigoContaOperacional = item.rateio.codi_conta_operacional.Value,
                        dataMovimento = item.conta.data_emissao.Value,
                        valorRateio = item.rateio.valo_rateio ?? 0,
                        historicoLancamento = item.conta.data_emissao.Value.ToShortDateString() + "|" + item.conta.nume_documento + " C.Receber " + item.conta.codi_conta_receber + " " + item.conta.obse_documento
                    });
                }
                foreach (var item in rateiosPagar)
                {
                    if (item.rateio.codi_conta_operacional == null) continue;
                    lancamentos.Add(new LanctosRateio
                    {
                        codigoLancamento = item.conta.codi_conta_pagar,
                        codigoContaOperacional = item.rateio.codi_conta_operacional.Value,
                        dataMovimento = item.conta.data_despesa_dre.Value,
                        valorRateio = item.rateio.valo_rateio ?? 0,
                        historicoLancamento = item.conta.data_despesa_dre.Value.ToShortDateString() + "|" + item.conta.nome_favorecido + " C.Pagar " + item.conta.codi_conta_pagar + " Doc. " + item.conta.nume_documento
                    });
                }

                // Each account's total is added to the account and to its parents at levels 3, 2
                // and 1, so a leaf of 500 adds 500 to each of them.
                var gerenciadorContaOperacional = new GerenciadorContaOperacional();
                var Contas = new Dictionary<cash_conta_operacional, decimal>();
                decimal cont = 0;
                // Progress counts distinct accounts, not allocations. With no entries the loop
                // does not run, so the zero divisor is never used.
                decimal totalContas = lancamentos.Select(p => p.codigoContaOperacional).Distinct().Count();
                foreach (var grupo in lancamentos.GroupBy(p => p.codigoContaOperacional))
                {
                    PercentualProgresso = (int)Math.Round((cont / totalContas) * 100, 0);
                    TarefaAtual = "Totalizando as Contas Operacionais...|" + GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now) + "  Processando " + cont + " de " + totalContas + " contas";
                    cont++;
                    var valor = grupo.Sum(p => p.valorRateio);
                    // The account is needed in both contexts: this one for the dictionary keys and
                    // the Titanium one for walking the parents.
                    var conta = entidade.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == grupo.Key);
                    var contaTitanium = Login.ContextoTitanium.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == grupo.Key);
                    // Allocations to an account missing from either context are reported by code
                    // and excluded from all totals.
                    if (conta == null || contaTitanium == null)
                    {
                        if (!TextoInconsistencia.Contains("Rateio com Conta Operacional inexistente:"))
                            TextoInconsistencia = TextoInconsistencia + "\nRateio com Conta Operacional inexistente:";
                        TextoInconsistencia = TextoInconsistencia + " " + grupo.Key;
                        continue;
                    }
                    // Adds to any value already there, because the account may have been added
                    // earlier as a parent of another account.
                    Contas[conta] = (Contas.ContainsKey(conta) ? Contas[conta] : 0) + valor;
                    for (short nivel = 3; nivel > 0; nivel--)
                    {
                        var contaPai = gerenciadorContaOperacional.ObterPai(contaTitanium, nivel);
                        var pai = entidade.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == contaPai.codi_conta_operacional);
                        // Skips a parent that cannot be found, and a parent that is the account
                        // itself, so no account is counted twice for the same group.
                        if (pai == null || pai == conta)
                            continue;
                        Contas[pai] = (Contas.ContainsKey(pai) ? Contas[pai] : 0) + valor;
                    }
                }

                decimal valorReceitas = 0, valorDespesas = 0;
                // Lays out group 1 (income) and then group 2 (expenses) with one loop, choosing
                // the detail flag and heading by group number.
                foreach (var grupoPrimeiroNivel in new short[] { 1, 2 })
                {
                    var detalhado = grupoPrimeiroNivel == 1 ? receitasDetalhadas : despesasDetalhadas;
                    var subtotal = Contas.FirstOrDefault(p => p.Key.nume_nivel_primeiro == grupoPrimeiroNivel && Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(p.Key.nume_nivel_segundo));
                    var valorSubtotal = subtotal.Key != null ? subtotal.Value : 0;
                    // The subtotal is stored before the print test, so the result line uses it
                    // even when its section is not printed.
                    if (grupoPrimeiroNivel == 1) valorReceitas = valorSubtotal; else valorDespesas = valorSubtotal;
                    // Same rule as the cash-flow report: a section is printed when positive or
                    // when no account filter is set.
                    if (!(valorSubtotal > 0 || codigoContaOperacional == 0))
                        continue;

                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |" + (grupoPrimeiroNivel == 1 ? "RECEITAS" : "DESPESAS") + "|" + string.Format("{0:###,###,###,##0.00}", valorSubtotal) + "|@negrito@sublinhado@12|", ""));
                    foreach (var conta in Contas.Keys.Where(p => p.nume_nivel_segundo != null && p.nume_nivel_primeiro == grupoPrimeiroNivel).OrderBy(p => p.nume_codigo_extendido))
                    {
                        var nomeFormado = conta.nome_conta_operacional;
                        if (conta.nume_nivel_terceiro != null) nomeFormado = "          " + nomeFormado;
                        if (conta.nume_nivel_quarto != 0) nomeFormado = "          " + nomeFormado;
                        // Same indentation and style rules as the cash-flow report: parents bold,
                        // fourth-level accounts bold and underlined only when detail is on.
                        saida.Add(new Titanium.Utilitarios.LinhaRelatorio(conta.nume_codigo_extendido + "|" + nomeFormado + "|" + string.Format("{0:###,###,##0.00}", Contas[conta]) + "|" + ((conta.nume_nivel_quarto == 0) ? "@negrito" : (detalhado ? "@negrito@sublinhado" : "")), ""));

                        if (detalhado && conta.nume_nivel_quarto != 0)
                        {
                            // Detail rows come from the merged list of entries for this account,
                            // skipping zero values, in date order. Each row shows the entry's own
                            // allocation value, not a sum per document.
                            foreach (var lancamento in lancamentos.Where(p => p.codigoContaOperacional == conta.codi_conta_operacional && p.valorRateio != 0).OrderBy(p => p.dataMovimento))
                                saida.Add(new Titanium.Utilitarios.LinhaRelatorio("     " + lancamento.historicoLancamento + "|" + string.Format("{0:###,###,##0.00}", lancamento.valorRateio) + "|@8", ""));
                            saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                        }
                    }
                    // A blank row after each printed section.
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio("@emBranco", ""));
                }

                // The result is income minus expenses, printed only without an account filter.
                if (codigoContaOperacional == 0)
                    saida.Add(new Titanium.Utilitarios.LinhaRelatorio(" |                    RESULTADO DO EXERCÍCIO DO CENTRO DE CUSTOS(R$):|" + string.Format("{0:###,###,###,##0.00}", valorReceitas - valorDespesas) + "|@negrito@12", ""));
            }

            // The rows are plain strings, so they remain usable after the context is disposed.
            return saida;
        }
    }
}
