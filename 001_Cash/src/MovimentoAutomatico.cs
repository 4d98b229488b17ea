/*
 * Runs a maintenance pass over the cash database, then the automatic receivables processes, and
 * returns "Sucesso" or a message for the user. One context is opened at the start, shared by every
 * step in a fixed order, and disposed in the finally block. Each step calls SaveChanges on its
 * own, so a failure in a later step leaves the changes of earlier steps committed. The order is:
 * drop future-dated entries, merge duplicate card brands, settle receivables and payables, prune
 * transfer rows, fix the business date, run write-offs, fines and client limits, and, under one
 * system name, close a drawer left open too long.
 */
namespace Cash
{
    using Cash.Movimento.CaixaDiario;
    using Cash.Movimento.ContasReceber;
    using Cash.Movimento.Reprocessamento;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using Titanium;
    using Titanium.Utilitarios;

    /// <summary>
    /// Holds no fields. All state lives in the local context and in the static Login, Settings and
    /// parameter values read during the run.
    /// </summary>
    public class MovimentoAutomatico : IMovimentoAutomatico
    {
        /// <summary>
        /// The result stays "Sucesso" unless the automatic write-off returns another text or
        /// closing an old drawer throws, which yields the notice built in that catch. Exceptions
        /// from the other steps, except the two wrapped ones, leave the method after the context is
        /// disposed.
        /// </summary>
        public string ExecutaMovimento()
        {
            string mensagem = "Sucesso";

            // Returns at once, with no database work, when the upper-cased system name contains
            // either marker or the configured database name matches the excluded one.
            if (Login.NomeSistema.ToUpper().Contains("PDV") ||
                Login.NomeSistema.ToUpper().Contains("PERSONAL") ||
                Settings.Default.nomeBanco.ToUpper() == "TITANIUM")
                return mensagem;

            bool continuaSempre = false;
            var db = new CashEntidades(Login.ConexaoStringCash);
            try
            {
                // CommandTimeout is in seconds, so each command may run for up to 1560 s (26
                // minutes) before it times out.
                db.CommandTimeout = 1560;

                DateTime dataHoje = DateTime.Today;

                #region Exclui movimentos com data maiores que a atual

                // Deletes payables paid after today, and the Any check avoids loading and saving
                // when there are none. dataHoje is midnight, so a stored time later today also
                // counts as greater and that row is removed too.
                if (db.cash_conta_pagar.Any(p => p.data_pagamento > dataHoje))
                {
                    db.cash_conta_pagar
                        .Where(p => p.data_pagamento > dataHoje)
                        .ToList().ForEach(db.cash_conta_pagar.DeleteObject);
                    db.SaveChanges();
                }

                // The same rule applies to receivables, judged by data_recebimento.
                if (db.cash_conta_receber.Any(p => p.data_recebimento > dataHoje))
                {
                    db.cash_conta_receber
                        .Where(p => p.data_recebimento > dataHoje)
                        .ToList().ForEach(db.cash_conta_receber.DeleteObject);
                    db.SaveChanges();
                }

                // Payables with no data_despesa_dre get their issue date copied in, so later steps
                // never meet a null in that column.
                if (db.cash_conta_pagar.Any(p => p.data_despesa_dre == null))
                {
                    db.cash_conta_pagar
                        .Where(p => p.data_despesa_dre == null)
                        .ToList().ForEach(p => p.data_despesa_dre = p.data_emissao);
                    db.SaveChanges();
                }

                #endregion

                #region Transformação de bandeiras de cartao

                // Keeps one brand per company and accent-free name. It is filled from tracked
                // entities, so the names stripped here are the ones compared in the merge below.
                List<cash_bandeira_cartao> listaBandeiraCerta = new List<cash_bandeira_cartao>();
                // Ordering by name decides which duplicate survives: the first brand of each
                // company whose accent-stripped name is seen is kept, later ones of that company
                // with the same name are merged into it. The accent removal is also written back
                // to the kept rows on the next SaveChanges.
                foreach (var itemBandeira in db.cash_bandeira_cartao.OrderBy(p => p.nome_bandeira_cartao).ToList())
                {
                    itemBandeira.nome_bandeira_cartao = TrataString.RemoveAcentos(itemBandeira.nome_bandeira_cartao);
                    // The match is on name within the same company.
                    if (listaBandeiraCerta.Exists(p => p.codi_empresa == itemBandeira.codi_empresa && p.nome_bandeira_cartao == itemBandeira.nome_bandeira_cartao))
                        continue;

                    listaBandeiraCerta.Add(itemBandeira);
                }

                #region Usa bandeira de cartao oficial na tabela cash_conta_receber

                //As bandeiras de cartão da abaixo devem ser transformadas nas padrão oficial
                db.cash_bandeira_cartao.ToList().ForEach(bandeiraErrada =>
                {
                    // A brand missing from the kept list is a duplicate. For example, if company 1
                    // has brands 4 and 7 that reduce to the same name and 4 comes first in name
                    // order, receivables coded 7 switch to 4 and brand 7 is deleted. First always
                    // finds a match, because the duplicate was only skipped when such a kept entry
                    // already existed.
                    if (!listaBandeiraCerta.Exists(q => q.codi_bandeira_cartao == bandeiraErrada.codi_bandeira_cartao && q.codi_empresa == bandeiraErrada.codi_empresa))
                    {
                        short codigoBandeiraCerta = listaBandeiraCerta.First(q => q.codi_empresa == bandeiraErrada.codi_empresa &&
                            q.nome_bandeira_cartao == TrataString.RemoveAcentos(bandeiraErrada.nome_bandeira_cartao)).codi_bandeira_cartao;
                        db.cash_conta_receber.Where(p => p.codi_bandeira_cartao == bandeiraErrada.codi_bandeira_cartao).ToList().ForEach(q => q.codi_bandeira_cartao = codigoBandeiraCerta);
                        db.cash_bandeira_cartao.DeleteObject(bandeiraErrada);
                    }
                });
                // One save commits the accent-free names of kept brands, the reassigned
                // receivables and the deleted duplicates together.
                db.SaveChanges();

                #endregion

                #region Ajuste no nome da bandeira

                // Each of the four passes picks one fixed pair by index, a wrong name and the name
                // it folds into. Indexes 2 and 3 both fold into the same target.
                for (int bandeiraErradaIndex = 0; bandeiraErradaIndex < 4; bandeiraErradaIndex++)
                {
                    var nomeBandeiraErrada = "ELECTRON";
                    var nomeBandeiraCerta = "VISA";
                    if (bandeiraErradaIndex == 1)
                    {
                        nomeBandeiraErrada = "MAESTRO";
                        nomeBandeiraCerta = "MASTERCARD";
                    }
                    if (bandeiraErradaIndex == 2)
                    {
                        nomeBandeiraErrada = "ELO CREDITO";
                        nomeBandeiraCerta = "ELO";
                    }
                    if (bandeiraErradaIndex == 3)
                    {
                        nomeBandeiraErrada = "ELO DEBITO";
                        nomeBandeiraCerta = "ELO";
                    }

                    // Only the first row with the wrong name is handled in each pass, whatever its
                    // company. Other companies holding that name stay as they are until a later
                    // run.
                    var bandeiraErrada = db.cash_bandeira_cartao
                        .FirstOrDefault(p => p.nome_bandeira_cartao == nomeBandeiraErrada);
                    if (bandeiraErrada == null)
                        continue;

                    var codigoEmpresaBandeira = bandeiraErrada.codi_empresa;
                    var bandeiraCerta = db.cash_bandeira_cartao
                        .FirstOrDefault(p => p.codi_empresa == codigoEmpresaBandeira && p.nome_bandeira_cartao == nomeBandeiraCerta);
                    // When that company has no brand with the right name, the row is renamed in
                    // place and saved, so its receivables keep their code.
                    if (bandeiraCerta == null)
                    {
                        bandeiraErrada.nome_bandeira_cartao = nomeBandeiraCerta;
                        db.SaveChanges();
                        continue;
                    }
                    var codigoBandeiraCerta = bandeiraCerta.codi_bandeira_cartao;

                    var codigoBandeiraErrada = bandeiraErrada.codi_bandeira_cartao;

                    // Otherwise its receivables take the right brand's code and the wrong row is
                    // deleted. These changes wait for the save after the loop, unless a rename
                    // save in a later pass commits them first.
                    db.cash_conta_receber
                        .Where(p => p.codi_bandeira_cartao == codigoBandeiraErrada)
                        .ToList().ForEach(q => q.codi_bandeira_cartao = codigoBandeiraCerta);

                    db.cash_bandeira_cartao.DeleteObject(bandeiraErrada);
                    continue;
                }

                db.SaveChanges();

                #endregion

                #endregion

                #region Bacia contas a receber

                // Receivables with nothing left open are marked LIQUIDADA. Rows already settled
                // are not touched, so a rerun changes nothing.
                if (db.cash_conta_receber.Any(p => p.valo_aberto == 0 && p.situ_conta != "LIQUIDADA"))
                {
                    var listabaixa = db.cash_conta_receber.Where(p => p.valo_aberto == 0 && p.situ_conta != "LIQUIDADA").ToList();
                    foreach (var itemContaReceber in listabaixa)
                    {
                        itemContaReceber.situ_conta = "LIQUIDADA";
                    }

                    db.SaveChanges();
                }

                #endregion

                // An open receivable tied to a grouping is settled when that grouping is
                // LIQUIDADA: its open value drops to 0 and its status changes. Each receivable
                // needs one grouping lookup, and a missing grouping leaves the receivable as it
                // is.
                if (db.cash_conta_receber.Any(p => p.valo_aberto > 0
                    && p.situ_conta != "LIQUIDADA"
                    && p.codi_agrupamento != null
                    && p.codi_agrupamento > 0))
                {
                    var listabaixa = db.cash_conta_receber
                        .Where(p => p.codi_agrupamento > 0
                            && p.valo_aberto > 0
                            && p.situ_conta != "LIQUIDADA").ToList();
                    foreach (var itemContaReceber in listabaixa)
                    {
                        var itemAgrupamento = db.cash_agrupamento_conta_receber
                        .FirstOrDefault(p => p.codi_agrupamento_conta_receber == itemContaReceber.codi_agrupamento);
                        if (itemAgrupamento != null && itemAgrupamento.situ_conta == "LIQUIDADA")
                        {
                            itemContaReceber.valo_aberto = 0;
                            itemContaReceber.situ_conta = "LIQUIDADA";
                        }
                    }

                    db.SaveChanges();
                }

                #region Bacia contas a pagar

                // A payable counts as settled once the amount paid reaches the net amount. For
                // example, with net 100, paid 100 or 120 qualifies and paid 99.99 does not.
                if (db.cash_conta_pagar.Any(p => p.valo_liquidado >= p.valo_liquido && p.situ_conta != "LIQUIDADA"))
                {
                    db.cash_conta_pagar
                        .Where(p => p.valo_liquidado >= p.valo_liquido && p.situ_conta != "LIQUIDADA").ToList()
                        .ForEach(q =>
                        {
                            q.valo_aberto = 0;
                            q.situ_conta = "LIQUIDADA";
                        });
                    db.SaveChanges();
                }

                #endregion

                #region Exclui movimentos de transferencia entre contas duplicados

                // Any exception in this step is discarded and the run moves on.
                try
                {
                    // Only transfer-type entries from the last 10 days are considered. Entries
                    // whose document number lacks "FECH." and that have no origin or destination
                    // transfer link are deleted.
                    var data10dias = DateTime.Today.AddDays(-10);
                    var listaDeletar = db.cash_conta_corrente
                        .Where(p => p.tipo_conta_origem == "T"
                            && p.data_movimento > data10dias
                            && !p.nume_documento.Contains("FECH.")
                            && !p.cash_transferencia_origem.Any()
                            && !p.cash_transferencia_destino.Any()).ToList();
                    if (listaDeletar.Any())
                    {
                        listaDeletar.ForEach(db.cash_conta_corrente.DeleteObject);
                        db.SaveChanges();
                    }
                }
                catch (Exception) { }

                #endregion

                #region Deleta movimentos invalidos da tabela de transferencia

                // Transfer rows whose tipo_origem is null or empty are deleted.
                var listaTranferenciaInvalida = db.cash_conta_corrente_transferencia
                    .Where(p => p.tipo_origem == null || p.tipo_origem == "").ToList();
                if (listaTranferenciaInvalida.Any())
                {
                    listaTranferenciaInvalida.ForEach(db.cash_conta_corrente_transferencia.DeleteObject);
                    db.SaveChanges();
                }

                #endregion

                #region Continua processamento

                // continuaSempre ends false only when the single-day cash parameter is "S" and
                // exactly one drawer has stat_caixa_diario set. In every other case today remains
                // the business date.
                continuaSempre = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) != "S" ||
                    db.cash_banco_caixa.Count(p => p.stat_caixa_diario) != 1;

                // In single-day mode the run stops with "Sucesso" if the company has no open
                // control row. Otherwise the movement date of the first open row replaces dataHoje
                // for the processes below.
                if (!continuaSempre)
                {
                    //Verifica se ainda existe movimento aberto
                    if (!db.cash_caixa_diario_controle.Where(p =>
                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                        p.data_hora_abertura != null &&
                        p.data_hora_fechamento == null).Any())
                        return mensagem;

                    dataHoje = db.cash_caixa_diario_controle.Where(p =>
                    p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                        p.data_hora_abertura != null &&
                        p.data_hora_fechamento == null).First().data_movimento.Value;
                }

                #endregion

                #region Processos

                // The write-off runs against dataHoje. A result other than "Sucesso" is returned
                // as is, and everything after it is skipped.
                mensagem = GerenciadorContasReceber.BaixaAutomaticaContasReceber(db, dataHoje);
                if (mensagem != "Sucesso")
                    return mensagem;

                // Fines and interest are updated after the write-off, on the same context.
                GerenciadorContasReceber.AtualizaMultasJurosVencidas(db);

                try
                {
                    // Limits are recalculated for each distinct client with an open receivable,
                    // then for prepaid-card clients not in that first list, so the two loops never
                    // repeat a client. Null relations are skipped, and any exception silently ends
                    // the remaining recalculations.
                    var listaCliente = db.cash_conta_receber
                        .Where(p => p.valo_aberto > 0)
                        .Select(p => p.geral_relacionamento).Distinct().ToList();
                    foreach (var itemCliente in listaCliente)
                    {
                        if (itemCliente != null)
                            new GerenciadorLimiteClientes().ReprocessaLimiteClientes(itemCliente.codi_relacionamento, false);
                    }

                    var lista = db.cash_cartao_prepago
                    .Select(p => p.geral_relacionamento).Distinct().ToList();
                    foreach (var itemCliente in lista)
                    {
                        if (itemCliente != null &&
                        (!listaCliente.Exists(p => p != null && p.codi_relacionamento == itemCliente.codi_relacionamento)))
                            new GerenciadorLimiteClientes().ReprocessaLimiteClientes(itemCliente.codi_relacionamento, false);
                    }
                }
                catch { }

                if (Login.NomeSistema.ToUpper().Equals("RALRITOR") && Login.VersaoSistema.Contains("."))
                {
                    // The automatic closing only runs under RALRITOR with a dotted version string. It
                    // closes one drawer per run: the first one open for more than 35 days.
                    var data35Dias = DateTime.Today.AddDays(-35);
                    // The candidate must belong to the registered company, have a real opening
                    // time and no closing time, and use a drawer flagged for daily cash.
                    // FirstOrDefault takes whichever qualifying row the database returns first.
                    var caixaDiario = db.cash_caixa_diario_controle.Where(
                        p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                             && p.data_hora_abertura != null
                             && p.data_hora_abertura != DateTime.MinValue
                             && p.data_hora_fechamento == null
                             && p.cash_banco_caixa != null
                             && p.cash_banco_caixa.stat_caixa_diario
                             && p.data_hora_abertura < data35Dias).FirstOrDefault();
                    if (caixaDiario != null)
                    {
                        int codigoCaixaDiarioControleAtual = caixaDiario.codi_caixa_diario_controle;
                        //Verificar saldo inicial do movimento anterior para efetuar a soma dos movimentos do dia
                        decimal saldoAtual = 0;
                        // When the code is above 1, the running balance starts from this same
                        // control row's saldo_inicial, since the lookup uses its own code.
                        // Otherwise it starts from 0.
                        if (codigoCaixaDiarioControleAtual > 1)
                            saldoAtual = db.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual).saldo_inicial.Value;

                        foreach (var itemMovimento in db.cash_caixa_diario.Where(
                            p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual).AsNoTracking().ToList())
                        {
                            // Movements flagged stat_nao_altera_saldo are ignored. Type S
                            // subtracts and E adds, and a null value counts as 0. For example,
                            // start 500 with E 200 and S 50 gives 650. AsNoTracking keeps these
                            // rows out of the context.
                            if (!itemMovimento.stat_nao_altera_saldo)
                            {
                                if (itemMovimento.tipo_movimento == "S")
                                    saldoAtual -= itemMovimento.valo_movimento ?? 0;
                                else if (itemMovimento.tipo_movimento == "E")
                                    saldoAtual += itemMovimento.valo_movimento ?? 0;
                            }
                        }

                        try
                        {
                            // The drawer is closed with the computed balance and saved before the
                            // next control row is prepared.
                            caixaDiario.data_hora_fechamento = DateTime.Now;
                            caixaDiario.usua_fechamento = Login.UsuarioRegistrado.nome_usuario;
                            caixaDiario.saldo_final = saldoAtual;
                            db.SaveChanges();

                            var codigoCaixaDiarioAbertoAtual = GerenciadorCaixaDiario.ObterCaixaAbertoAtual(caixaDiario.codi_banco_caixa.Value);
                            // With no open control row and none waiting to be opened, a new row is
                            // created whose opening balance is the final balance. If a row is
                            // already open, its opening balance is overwritten with that figure.
                            if (codigoCaixaDiarioAbertoAtual == 0 && GerenciadorCaixaDiario.ObterCaixaParaAbrir(db, caixaDiario.codi_banco_caixa.Value) == 0)
                            {
                                var movimento = new cash_caixa_diario_controle();
                                movimento.codi_empresa = caixaDiario.codi_empresa;
                                movimento.codi_banco_caixa = caixaDiario.codi_banco_caixa;
                                movimento.saldo_inicial = saldoAtual;
                                db.cash_caixa_diario_controle.AddObject(movimento);
                                db.SaveChanges();
                            }
                            else if (codigoCaixaDiarioAbertoAtual > 0)
                            {
                                var itemCaixaDiario = db.cash_caixa_diario_controle.FirstOrDefault(
                                p => p.codi_caixa_diario_controle == codigoCaixaDiarioAbertoAtual);
                                if (itemCaixaDiario != null)
                                {
                                    itemCaixaDiario.saldo_inicial = saldoAtual;
                                    db.SaveChanges();
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // A failure while closing or reopening becomes a notice asking the
                            // user to close the drawer. It names the movement number, the drawer,
                            // the company and the opening time, and it is returned at the end even
                            // if the close was already saved.
                            mensagem = Login.UsuarioRegistrado.nome_usuario +
                                ", o movimento nº" + caixaDiario.codi_caixa_diario_controle +
                                " do Caixa Diário " + caixaDiario.cash_banco_caixa.nume_codigo_reduzido +
                                "-" + caixaDiario.cash_banco_caixa.nome_banco_caixa +
                                " da Empresa " + caixaDiario.codi_empresa + "\n" +
                                "está aberto desde " + caixaDiario.data_hora_abertura.ToString() + ".\n" +
                                "Por gentileza, providencie seu fechamento. Obrigado.";
                        }
                    }
                }

                #endregion
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try.
                if (db != null)
                    db.Dispose();
            }

            return mensagem;
        }
    }
}
