/*
 * Closes a financial balance period and carries its balances into a new one.
 * FecharBalancoFinanceiro loads the control record by key and refuses one that is missing or
 * already closed, showing an alert. Otherwise it calls CarregarSaldosAtuais to write today's final
 * balances into the control's lines, stamps the closing time and user, and adds a new open control
 * whose lines start from the closed lines' final balances. CarregarSaldosAtuais finds each line by
 * a substring of nome_conta_patrimonial and adds lines for daily registers and bank accounts only
 * while the control is open. It also leaves the asset and liability totals in static properties of
 * ListaBalancoFinanceiro, and both methods save through the caller's CashEntidades context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Cash.Movimento.ContaCorrente;

namespace Cash.Movimento.BalancoFinanceiro
{
    public class GerenciadorBalancoFinanceiro
    {
        #region "FECHAMENTO DF DESPESAS"

        /// <summary>
        /// Returns false, with an alert, when the control row is missing or already closed.
        /// Otherwise it returns true after two saves: one inside CarregarSaldosAtuais and one for
        /// the closing stamp plus the new open control.
        /// </summary>
        public static bool FecharBalancoFinanceiro(CashEntidades contexto, int codigoBalancoControleAtual)
        {            
            bool retorno;
            cash_balanco_financeiro_controle balancoFinanceiroFechado, balancoFinanceiroAberto;

            cash_balanco_financeiro balancoConta;

            // The closed period is the control row with this key, looked up in the tracked context
            // so the closing stamp below is persisted by SaveChanges.
            balancoFinanceiroFechado = contexto.cash_balanco_financeiro_controle
                .FirstOrDefault(p => p.codi_balanco_financeiro_controle == codigoBalancoControleAtual);

            if (balancoFinanceiroFechado == null)
            {
                MensagemAlerta.Exibe("Opa ! O Controle desse Balanço Financeiro FOI REMOVIDO DO BANCO DE DADOS. Acione o SUPORTE TÉCNICO URGENTE.", Titanium.Controles.CorFundo.Critica);
                retorno = false;
            }
            else if (balancoFinanceiroFechado.data_hora_fechamento.HasValue)
            {
                // The message shows when and by whom the period was closed, taken from the control
                // row itself.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Balanço Financeiro já foi FECHADO em " + balancoFinanceiroFechado.data_hora_fechamento.Value.ToString() + " " + balancoFinanceiroFechado.usua_fechamento,
                    Titanium.Controles.CorFundo.Critica);
                retorno = false;
            }
            else
            {
                // Balances are refreshed before the closing stamp is set, because
                // CarregarSaldosAtuais only creates missing register and bank lines while
                // data_hora_fechamento is empty. Its own SaveChanges therefore persists the
                // refreshed lines before the period is marked closed.
                CarregarSaldosAtuais(balancoFinanceiroFechado, contexto);

                balancoFinanceiroFechado.data_hora_fechamento = DateTime.Now;
                balancoFinanceiroFechado.usua_fechamento = UsuarioRegistrado.nome_usuario;

                //==== força o INSERT de NOVO Controle ( para que gere o novo Identity do Controle, sem tirar a referencia do balanco Financeiro )
                balancoFinanceiroAberto = new cash_balanco_financeiro_controle()
                {
                    data_hora_abertura = DateTime.Now,
                    usua_abertura = TrataString.Trunca(UsuarioRegistrado.nome_usuario, 30),
                    codi_empresa = EmpresaRegistrada.codi_empresa
                };

                // ToList takes a snapshot of the closed control's lines, so iterating is not
                // affected by the collection being changed during the loop.
                foreach (cash_balanco_financeiro balancoConta_Atual in balancoFinanceiroFechado.cash_balanco_financeiro.ToList())
                {
                    // Each new line copies the account identity and grouping, and turns the closed
                    // line's final balances into the new line's starting balances. For example,
                    // sald_final_conta 1500 becomes sald_inicial_conta 1500, while the new final
                    // balances are left at their defaults until the next refresh.
                    balancoConta = new cash_balanco_financeiro()
                    {
                        nome_conta_patrimonial = balancoConta_Atual.nome_conta_patrimonial,
                        grup_conta = balancoConta_Atual.grup_conta,
                        subg_conta = balancoConta_Atual.subg_conta,
                        item_conta = balancoConta_Atual.item_conta,
                        tipo_ativo_passivo = balancoConta_Atual.tipo_ativo_passivo,
                        sald_inicial_conta = balancoConta_Atual.sald_final_conta,
                        sald_inicial_grupo = balancoConta_Atual.sald_final_grupo,
                        tota_grupo = balancoConta_Atual.tota_grupo
                    };
                    // Lines are attached through the new control's navigation collection, so they
                    // are inserted with it and receive its generated key.
                    balancoFinanceiroAberto.cash_balanco_financeiro.Add(balancoConta);
                }

                // Adding the new control to the set makes SaveChanges insert it together with its
                // lines and update the closed control in the same call.
                contexto.cash_balanco_financeiro_controle.AddObject(balancoFinanceiroAberto);


                contexto.SaveChanges();

                retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// The method always returns true. Every total is computed as of DateTime.Today, and lines
        /// whose names are not found are skipped without error. Each lookup takes the first line
        /// whose name contains the searched text, so the order of the control's lines decides which
        /// row is updated when several match.
        /// </summary>
        public static bool CarregarSaldosAtuais(cash_balanco_financeiro_controle controleBalancoFinanceiro, CashEntidades contexto)
        {
            List<cash_banco_caixa> listaCaixasDiarios;
            bool possuiCaixaFechado;
            decimal totalCaixasDiarios = 0, totalDisponibilidades = 0;
            cash_banco_caixa caixaDiario;
            decimal saldoCaixaDiarioAtual;
            cash_banco_caixa caixa;
            List<cash_caixa_diario_controle> listaCaixaDiarioAnterior;
            cash_caixa_diario_controle caixaDiarioAnterior;
            cash_balanco_financeiro balancoFinanceiro;

            List<cash_banco_caixa> lstBancos;
            List<cash_banco_caixa> lstCaixas;
            List<cash_conta_receber> lstContaReceber;
            decimal totalContasBancariasECaixas = 0, totalContasCaixa = 0, totalChequesAReceber = 0, totalContasReceberVencidasAte60Dias = 0,
                totalContasReceberVencidasMais60Dias = 0, totalContasReceberAVencer = 0, totalContasReceber = 0;
            // Used for bank and cash accounts, whose final balance as of today is asked of
            // GerenciadorContaCorrente instead of the daily-register history.
            GerenciadorContaCorrente ger = new GerenciadorContaCorrente();

            // Daily registers are the banco_caixa rows flagged stat_caixa_diario; they are read
            // without tracking because only their keys are used here.
            listaCaixasDiarios = contexto.cash_banco_caixa.Where(p => p.stat_caixa_diario == true).AsNoTracking().ToList();


            string nomeContaTotal = "";
            DateTime dataFinal = DateTime.Today;

            // Set to true when some register's latest daily control has no closing time.
            possuiCaixaFechado = (false);
            foreach (cash_banco_caixa item in listaCaixasDiarios)
            {
                caixaDiario = item;
                int codigoContaSelecionada = caixaDiario.codi_banco_caixa;

                saldoCaixaDiarioAtual = 0;
                // The same register is read again by key, this time through the tracked context,
                // to build the line name.
                caixa = contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

                // Only daily controls up to today that have an opening balance count. Ordering
                // them by data_movimento makes Last() the latest day, whose saldo_final becomes
                // the register's current balance.
                listaCaixaDiarioAnterior = contexto.cash_caixa_diario_controle
                        .Where(p => p.codi_banco_caixa == codigoContaSelecionada
                                 && p.data_movimento <= dataFinal
                                 && p.saldo_inicial != null).OrderBy(p => p.data_movimento).AsNoTracking().ToList();
                // An empty control stands in when the register has no history, so the balance
                // stays 0 and the status below reads ABERTO because its closing time is null.
                caixaDiarioAnterior = new cash_caixa_diario_controle();
                if (listaCaixaDiarioAnterior.Any())
                {
                    caixaDiarioAnterior = listaCaixaDiarioAnterior.Last();
                    saldoCaixaDiarioAtual = caixaDiarioAnterior.saldo_final ?? 0;
                    if (caixaDiarioAnterior.data_hora_fechamento == null)
                        possuiCaixaFechado = true;
                }
                // Register lines use code and name joined by a bare hyphen, for example code 10
                // and name Loja give "10-Loja".
                string nomeContaPatrimonial = caixa.nume_codigo_reduzido + "-" + caixa.nome_banco_caixa;
                // CRIA NOVA CONTA QUANDO É UM NOVO CAIXA ENCONTRADO
                balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaPatrimonial));
                // A register without a line gets a new asset line in group 1 with the current
                // balance, but only while the control has no closing date (null or
                // DateTime.MinValue).
                if (balancoFinanceiro == null && GerenciadorObjetos.EstaNullOuMinValue(controleBalancoFinanceiro.data_hora_fechamento))
                {
                    balancoFinanceiro = new cash_balanco_financeiro()
                    {
                        nome_conta_patrimonial = nomeContaPatrimonial,
                        tipo_ativo_passivo = "A",
                        grup_conta = "1",
                        sald_inicial_conta = 0,
                        sald_final_conta = saldoCaixaDiarioAtual
                    };
                    controleBalancoFinanceiro.cash_balanco_financeiro.Add(balancoFinanceiro);
                }
                if (balancoFinanceiro != null)
                {
                    // Any old status suffix is cut at the first '(' and replaced by the latest
                    // day's status. For example, "10-Loja (ABERTO )" becomes "10-Loja (FECHADO )"
                    // once that day is closed, and the result is capped at 80 characters.
                    balancoFinanceiro.nome_conta_patrimonial = TrataString.Trunca((balancoFinanceiro.nome_conta_patrimonial.Split('(')[0].Trim() + " (" + ((caixaDiarioAnterior.data_hora_fechamento != null) ? "FECHADO" : "ABERTO") + " )").ToString(), (short)80);
                    // Group-total rows keep their amount in sald_final_grupo and ordinary rows in
                    // sald_final_conta; the same rule is applied to every account line below.
                    if (balancoFinanceiro.tota_grupo)
                        balancoFinanceiro.sald_final_grupo = saldoCaixaDiarioAtual;
                    else
                        balancoFinanceiro.sald_final_conta = saldoCaixaDiarioAtual;
                    nomeContaTotal = TrataString.Trunca(balancoFinanceiro.nome_conta_patrimonial, (short)80);
                }

                // The register's balance is added even when no line exists for it, so the totals
                // below include every daily register.
                totalCaixasDiarios += saldoCaixaDiarioAtual;
            }

            totalDisponibilidades += totalCaixasDiarios;

            // With one register, the total row is looked up by that register's own line name. With
            // more than one, the fixed total name is used instead. When the list is empty,
            // nomeContaTotal is still "", and no total row is updated.
            if (listaCaixasDiarios.Count > 1)
            {
                nomeContaTotal = "Total dos CAIXAS DIÁRIOS ";
            }

            // Contains("") is true for every name, so an empty nomeContaTotal would match the
            // first line; the check on the next line keeps that row from being overwritten.
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null && nomeContaTotal != "")
            {
                nomeContaTotal += ((possuiCaixaFechado) ? "(Sujeito a Alteração)" : "");
                balancoFinanceiro.sald_final_grupo = totalCaixasDiarios;
            }

            //================== Carrega contas Bancarias conforme Balaco anterior
            lstBancos = contexto.cash_banco_caixa.Where(p => p.stat_caixa_diario == false && p.impr_apuracao_resultado == true && p.tipo_banco_caixa == "B")
                                                  .ToList();

            nomeContaTotal = "";
            foreach (cash_banco_caixa itemBanco in lstBancos)
            {
                caixa = itemBanco;

                decimal saldoFinalConta = ger.ObterSaldoFinal(DateTime.Today, caixa.codi_banco_caixa, contexto);

                // Bank and cash account lines use " - " with spaces, for example "20 - Banco",
                // unlike the daily register names above.
                string nomeContaPatrimonial = caixa.nume_codigo_reduzido + " - " + caixa.nome_banco_caixa;
                balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaPatrimonial));
                // Missing bank lines are created as group 2 asset lines, again only while the
                // control is still open.
                if (balancoFinanceiro == null && GerenciadorObjetos.EstaNullOuMinValue(controleBalancoFinanceiro.data_hora_fechamento))
                {
                    balancoFinanceiro = new cash_balanco_financeiro()
                    {
                        nome_conta_patrimonial = nomeContaPatrimonial,
                        tipo_ativo_passivo = "A",
                        grup_conta = "2",
                        sald_inicial_conta = 0,
                        sald_final_conta = saldoFinalConta
                    };
                    controleBalancoFinanceiro.cash_balanco_financeiro.Add(balancoFinanceiro);
                }

                if (balancoFinanceiro != null)
                {
                    if (balancoFinanceiro.tota_grupo)
                        balancoFinanceiro.sald_final_grupo = saldoFinalConta;
                    else
                        balancoFinanceiro.sald_final_conta = saldoFinalConta;
                    nomeContaTotal = TrataString.Trunca(balancoFinanceiro.nome_conta_patrimonial, (short)80);
                }

                totalContasBancariasECaixas += saldoFinalConta;
            }

            totalDisponibilidades += totalContasBancariasECaixas;

            // As with the registers, a single bank account means the total row is found by that
            // account's own line name, and several accounts use the fixed total name.
            if (lstBancos.Count > 1)
            {
                nomeContaTotal = "Total das CONTAS BANCÁRIAS";
            }

            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null && nomeContaTotal != "")
            {
                balancoFinanceiro.sald_final_grupo = totalContasBancariasECaixas;
            }
            //=== Cashe ==//

            lstCaixas = contexto.cash_banco_caixa.Where(p => p.stat_caixa_diario == false && p.impr_apuracao_resultado == true && p.tipo_banco_caixa == "C")
                                                  .ToList();
            nomeContaTotal = "";
            foreach (cash_banco_caixa itemCaixaConta in lstCaixas)
            {
                caixa = itemCaixaConta;

                decimal saldoFinalConta = ger.ObterSaldoFinal(DateTime.Today, caixa.codi_banco_caixa, contexto);

                string nomeContaPatrimonial = caixa.nume_codigo_reduzido + " - " + caixa.nome_banco_caixa;
                balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaPatrimonial));
                if (balancoFinanceiro != null)
                {
                    if (balancoFinanceiro.tota_grupo)
                        balancoFinanceiro.sald_final_grupo = saldoFinalConta;
                    else
                        balancoFinanceiro.sald_final_conta = saldoFinalConta;
                    nomeContaTotal = TrataString.Trunca(balancoFinanceiro.nome_conta_patrimonial, (short)80);
                }

                totalContasCaixa += saldoFinalConta;
            }

            totalDisponibilidades += totalContasCaixa;

            if (lstCaixas.Count > 1)
            {
                nomeContaTotal = "Total das CONTAS DE CAIXA";
            }

            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null && nomeContaTotal != "")
            {
                balancoFinanceiro.sald_final_grupo = totalContasCaixa;
            }

            //=========== fim do Cashe ========================//
            //======================== Valor dos Cheques Baixados
            totalChequesAReceber = 0;
            // Cheques count as receivable when issued on or before today and not yet cleared as of
            // today: no clearing date, a MinValue date, or a clearing date after today. The Any
            // check keeps the database-side Sum from running over an empty set, and the total
            // stays 0 then.
            if (contexto.cash_cheque_recebido
                .Any(p => p.data_emissao <= dataFinal && (p.data_baixa == null || p.data_baixa == DateTime.MinValue || p.data_baixa > dataFinal)))
            {
                totalChequesAReceber = contexto.cash_cheque_recebido
                    .Where(p => p.data_emissao <= dataFinal
                             && (p.data_baixa == null || p.data_baixa == DateTime.MinValue || p.data_baixa > dataFinal))
                    .Sum(q => q.valo_cheque.Value);
            }
            // Disponibilidades is the sum of daily registers, bank accounts, cash accounts and
            // open cheques, built up step by step above.
            totalDisponibilidades += totalChequesAReceber;
            nomeContaTotal = "Total dos CHEQUES A RECEBER";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
            {
                balancoFinanceiro.sald_final_grupo = totalChequesAReceber;
            }
            //======================== Total Disponibilidades
            nomeContaTotal = "Total DAS DISPONIBILIDADES";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
            {
                balancoFinanceiro.sald_final_grupo = totalDisponibilidades;
            }

            //------------ Contas a Receber
            lstContaReceber = contexto.cash_conta_receber
                .Where(p =>
                            p.data_emissao <= dataFinal)
                            .AsNoTracking()
                            .ToList();

            // Each bucket keeps only unreceived titles (no receipt date or MinValue) that have an
            // open value. A vencer means due after today.
            totalContasReceberAVencer = lstContaReceber
                .Where(p =>
                                p.data_vencimento > dataFinal && (p.data_recebimento == null || p.data_recebimento == DateTime.MinValue) && p.valo_aberto != null)
                                .Sum(q => q.valo_aberto.Value);
            // A title due 59 days ago falls in this bucket; one due exactly 60 days ago does not,
            // because the lower bound is strict.
            totalContasReceberVencidasAte60Dias = lstContaReceber
                .Where(p =>
                                p.data_vencimento <= dataFinal
                             && p.data_vencimento > dataFinal.AddDays(-60)
                             && (p.data_recebimento == null || p.data_recebimento == DateTime.MinValue)
                             && p.valo_aberto != null)
                             .Sum(q => q.valo_aberto.Value);
            // This bucket takes titles due on or before today minus 60 days, so a title due
            // exactly 60 days ago lands here.
            totalContasReceberVencidasMais60Dias = lstContaReceber
                .Where(p =>
                                p.data_emissao <= dataFinal
                             && p.data_vencimento <= dataFinal.AddDays(-60)
                             && (p.data_recebimento == null || p.data_recebimento == DateTime.MinValue)
                             && p.valo_aberto != null)
                             .Sum(q => q.valo_aberto.Value);

            // The receivables total is built from the three buckets in turn, each also written to
            // its own line's sald_final_conta.
            totalContasReceber = totalContasReceberAVencer;
            nomeContaTotal = "CONTAS A RECEBER - A VENCER";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_conta = totalContasReceberAVencer;

            totalContasReceber += totalContasReceberVencidasAte60Dias;
            nomeContaTotal = "CONTAS A RECEBER - VENCIDAS ATÉ 60 DIAS";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_conta = totalContasReceberVencidasAte60Dias;

            totalContasReceber += totalContasReceberVencidasMais60Dias;
            nomeContaTotal = "CONTAS A RECEBER - VENCIDAS A MAIS DE 60 DIAS";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_conta = totalContasReceberVencidasMais60Dias;

            //======================== Totais
            nomeContaTotal = "Total das CONTAS A RECEBER";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_grupo = totalContasReceber;

            nomeContaTotal = "Total do ATIVO CIRCULANTE";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            // Ativo circulante is the sum of the five asset totals; the same value goes to the
            // static TotalAtivo whether or not the row exists.
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_grupo = totalCaixasDiarios + totalContasBancariasECaixas + totalContasCaixa + totalChequesAReceber + totalContasReceber;
            ListaBalancoFinanceiro.TotalAtivo = totalCaixasDiarios + totalContasBancariasECaixas + totalContasCaixa + totalChequesAReceber + totalContasReceber;

            //=========== Passivo
            decimal totalAPagar = 0;
            // Payables are every unpaid title with an open value, with no date limit, summed in
            // memory.
            contexto.cash_conta_pagar.Where(p => (p.data_pagamento == null || p.data_pagamento == DateTime.MinValue) && p.valo_aberto != null).AsNoTracking().ToList().ForEach(
                     q =>
                     {
                         totalAPagar += q.valo_aberto ?? 0;
                     }
                    );


            nomeContaTotal = "Total de CONTAS A PAGAR";
            balancoFinanceiro = controleBalancoFinanceiro.cash_balanco_financeiro.FirstOrDefault(p => p.nome_conta_patrimonial.Contains(nomeContaTotal));
            if (balancoFinanceiro != null)
                balancoFinanceiro.sald_final_grupo = totalAPagar;

            // TotalPassivo is set on the static ListaBalancoFinanceiro even when no payables total
            // row is found.
            ListaBalancoFinanceiro.TotalPassivo = totalAPagar;


            // Persists every line change and every newly created line on the caller's context.
            contexto.SaveChanges();

            return true;
        }

        #endregion
    }

}
