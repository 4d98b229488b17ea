/*
 * Seeds and repairs fixed reference data in the Cash database each time a Dados object is built.
 * The constructor opens one entity context and runs a fixed sequence of sections: card brands, the
 * daily cash account, collection portfolios, the operational chart of accounts, payment methods, a
 * raw MySQL pass that replaces NULL payroll-event flags with 0, payroll events, and
 * received-cheque statuses. Most sections insert their rows only when the table is empty, and each
 * section saves before the next one starts. A failure in most sections writes a message to
 * Titanium.EstruturaBase.ErroDadosFixos and returns at once, so every later section is skipped on
 * that run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace Cash
{
    /// <summary>
    /// The class has no methods besides its constructor. Creating an instance is what runs the
    /// seeding, so callers get the effect from new Dados(). The instance itself holds only
    /// TabelaAtual, which the constructor never reads or writes.
    /// </summary>
    public class Dados
    {
        public string TabelaAtual;

        /// <summary>
        /// All work happens here, in order, against one context. Each section has its own try
        /// block. Seeding sections first check whether their table already has rows, so running the
        /// constructor again on a filled database inserts nothing except payroll events that are
        /// missing by number. Failures in the daily cash account section and in the raw SQL block
        /// are absorbed and the constructor goes on. A failure in any other section ends the
        /// constructor with return.
        /// </summary>
        public Dados()
        {
            // The context is built from Titanium.Login.ConexaoStringCash, so the login step must
            // set that value before a Dados is created. The using block disposes the context on
            // every exit, including the early returns in the catch blocks, and any changes a
            // failed section had not yet saved are dropped with it.
            using (var c = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {

                //bandeira_cartao
                try
                {
                    // Card brands are seeded only when the table has no rows at all. A table that
                    // holds even one brand keeps exactly what it has, and only the backfill loop
                    // below reaches those older rows.
                    if (!c.cash_bandeira_cartao.Any())
                    {
                        // Seed rows are staged in a list and then added to the context one by one.
                        // Nothing reaches the database until the SaveChanges at the end of this
                        // section.
                        var lstCons = new System.Collections.Generic.List<cash_bandeira_cartao>();

                        // Both seed brands already carry their NFe code, so the backfill loop
                        // below never has to classify them. Their debit and credit terms, 2 and 32
                        // days, are the same day counts that the card payment methods further down
                        // use for their first installment.
                        lstCons.Add(new cash_bandeira_cartao { nome_bandeira_cartao = "VISA", dias_prazo_debito = 2, dias_prazo_credito = 32, codi_bandeira_cartao_nfe = 1 });
                        lstCons.Add(new cash_bandeira_cartao { nome_bandeira_cartao = "MASTERCARD", dias_prazo_debito = 2, dias_prazo_credito = 32, codi_bandeira_cartao_nfe = 2 });

                        // AddObject only queues inserts in the context. The LINQ query that
                        // follows runs against the database, so these pending rows are not part of
                        // its result. That does no harm, because their code is already non-zero.
                        foreach (var novo in lstCons) c.cash_bandeira_cartao.AddObject(novo);
                    }

                    //para evitar perda com as bandeiras de cartão, preencher o campo que indica qual é qual bandeira para nfe

                    foreach (var bc in c.cash_bandeira_cartao.Where(p => p.codi_bandeira_cartao_nfe == 0).ToList())
                    {
                        // Rows with code 0 are the ones not yet classified. ToList materializes
                        // them before the loop, so the entities can be changed while iterating.
                        // The name is upper-cased so that the tests below ignore case. A null name
                        // would throw here; the catch then records the error and stops the
                        // constructor.
                        var aux = bc.nome_bandeira_cartao.ToUpper();

                        // The tests run in order and the first substring hit wins, so a name that
                        // contains two keys gets the code of the key tested first. For example, a
                        // name holding the longer key tested for 7 also contains the shorter key
                        // tested for 17, and it gets 7 because the longer key comes earlier. A
                        // name that hits none of the keys gets 99, so no row is left at 0 and the
                        // next run skips it. If you add a key, pick its position with this in
                        // mind: placing a short key above a longer key that contains it sends
                        // those names to the short key's code.
                        if (aux.Contains("VISA")) bc.codi_bandeira_cartao_nfe = 1;
                        else if (aux.Contains("MASTER")) bc.codi_bandeira_cartao_nfe = 2;
                        else if (aux.Contains("AMERICAN")) bc.codi_bandeira_cartao_nfe = 3;
                        else if (aux.Contains("SOROCRED")) bc.codi_bandeira_cartao_nfe = 4;
                        else if (aux.Contains("DINERS")) bc.codi_bandeira_cartao_nfe = 5;
                        else if (aux.Contains("ELO")) bc.codi_bandeira_cartao_nfe = 6;
                        else if (aux.Contains("HIPERCARD")) bc.codi_bandeira_cartao_nfe = 7;
                        else if (aux.Contains("AURA")) bc.codi_bandeira_cartao_nfe = 8;
                        else if (aux.Contains("CABAL")) bc.codi_bandeira_cartao_nfe = 9;
                        else if (aux.Contains("ALELO")) bc.codi_bandeira_cartao_nfe = 10;
                        else if (aux.Contains("BANES")) bc.codi_bandeira_cartao_nfe = 11;
                        else if (aux.Contains("CALCARD")) bc.codi_bandeira_cartao_nfe = 12;
                        else if (aux.Contains("CREDZ")) bc.codi_bandeira_cartao_nfe = 13;
                        else if (aux.Contains("DISCOVER")) bc.codi_bandeira_cartao_nfe = 14;
                        else if (aux.Contains("GOODCAR")) bc.codi_bandeira_cartao_nfe = 15;
                        else if (aux.Contains("GREENCARD")) bc.codi_bandeira_cartao_nfe = 16;
                        else if (aux.Contains("HIPER")) bc.codi_bandeira_cartao_nfe = 17;
                        else if (aux.Contains("JCB")) bc.codi_bandeira_cartao_nfe = 18;
                        else if (aux.Contains("MAIS")) bc.codi_bandeira_cartao_nfe = 19;
                        else if (aux.Contains("MAXVAN")) bc.codi_bandeira_cartao_nfe = 20;
                        else if (aux.Contains("POLICARD")) bc.codi_bandeira_cartao_nfe = 21;
                        else if (aux.Contains("REDECOMPRAS")) bc.codi_bandeira_cartao_nfe = 22;
                        else if (aux.Contains("SODEXO")) bc.codi_bandeira_cartao_nfe = 23;
                        else if (aux.Contains("VALECARD")) bc.codi_bandeira_cartao_nfe = 24;
                        else if (aux.Contains("VEROCHEQUE")) bc.codi_bandeira_cartao_nfe = 25;
                        else if (aux.Contains("VR")) bc.codi_bandeira_cartao_nfe = 26;
                        else if (aux.Contains("TICKET")) bc.codi_bandeira_cartao_nfe = 27;
                        else bc.codi_bandeira_cartao_nfe = 99; //outros
                    }

                    // One SaveChanges writes the seed inserts and the backfilled codes together.
                    // The entity context saves in a single transaction, so if the call throws,
                    // none of this section's changes are kept and the catch below ends the
                    // constructor.
                    c.SaveChanges();

                }

                catch (Exception ex)
                {
                    // Concatenating InnerException calls its ToString, so the message carries the
                    // inner exception's type and text. When there is no inner exception, the
                    // string simply ends after the colon. Because the constructor returns right
                    // after, each construction writes at most one section's message, and the table
                    // name in the text shows where seeding stopped.
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_bandeira_cartao :" + ex.InnerException;
                    // Returning here skips every later section, including the payroll-event
                    // repair, until the next Dados is built.
                    return;
                }

                //banco_caixa
                try
                {
                    // This if has no braces, so it guards only the if that follows. Without a
                    // registered company nothing in this section runs, and that keeps the read of
                    // EmpresaRegistrada.codi_empresa below from hitting null. The section does
                    // nothing when any account is already flagged as the daily cash account.
                    // Errors here are caught and ignored: unlike the other sections, this one
                    // writes no ErroDadosFixos message and does not return, so the sections below
                    // still run.
                    if(Titanium.Login.EmpresaRegistrada!=null)
                    if (!c.cash_banco_caixa.Any(p => p.stat_caixa_diario))
                    {
                        // When no account is flagged, an existing account whose name contains
                        // CAIXA is used before a new one is created. For example, with accounts
                        // BANCO X and CAIXA LOJA and neither flagged, CAIXA LOJA becomes the daily
                        // cash account and no row is inserted.
                        if (c.cash_banco_caixa.Any(p => p.nome_banco_caixa.Contains("CAIXA")))
                        {
                            // First applies the same filter as the Any check just above, so a
                            // match is present at this point. Only one row is flagged, even when
                            // several names contain CAIXA.
                            c.cash_banco_caixa.First(p => p.nome_banco_caixa.Contains("CAIXA")).stat_caixa_diario = true;
                        }
                        else
                        {
                            // The new account belongs to the registered company rather than to
                            // company 1, the company used by the chart of accounts below. It is
                            // created with type C, short code CXD, and both print flags set to
                            // true.
                            c.cash_banco_caixa.AddObject(new cash_banco_caixa
                            {
                                codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa,
                                impr_apuracao_resultado = true,
                                impr_fluxo_caixa = true,
                                nome_banco_caixa = "CAIXA DIARIO",
                                stat_caixa_diario = true,
                                tipo_banco_caixa = "C",
                                nume_codigo_reduzido = "CXD"
                            });
                        }
                        // This SaveChanges sits inside the not-flagged branch. It covers either
                        // the flag update or the insert, and it runs only when one of them
                        // happened.
                        c.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                }

                //carteira_cobranca
                try
                {
                    // Count() < 1 is the same empty-table test as Any() above. The two portfolio
                    // rows are added only when the table has none, so a table with a single custom
                    // row gets neither default.
                    if (c.cash_carteira_cobranca.Count() < 1)
                    {
                        // Rows are staged in a list, as for the card brands. Only the abbreviation
                        // and description are set; every other column keeps its entity default.
                        var lstCons = new System.Collections.Generic.List<cash_carteira_cobranca>();

                        lstCons.Add(new cash_carteira_cobranca { abre_carteira_cobranca = "CS", desc_carteira_cobranca = "COBRANCA SIMPLES" });
                        lstCons.Add(new cash_carteira_cobranca { abre_carteira_cobranca = "BOL", desc_carteira_cobranca = "BOLETO" });

                        // Both adds and the save are inside the empty check, so on a table that
                        // already has rows this section costs only the count query.
                        foreach (var novo in lstCons) c.cash_carteira_cobranca.AddObject(novo);
                        c.SaveChanges();
                    }
                }

                catch (Exception ex)
                {
                    // A failure here also skips the chart of accounts, payment methods, the SQL
                    // repair, payroll events and cheque statuses for this run.
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_carteira_cobranca :" + ex.InnerException;
                    return;
                }

                // This try covers two independent steps: seeding the chart of accounts when it is
                // empty, and resetting default cost centres when they are all 1. An exception in
                // either step records the error and stops the constructor.
                try
                {
                    //conta_operacional
                    if (c.cash_conta_operacional.Count() < 1)
                    {
                        // The chart is a four-level tree. nume_codigo_extendido holds the dotted
                        // code, and the four nume_nivel fields repeat its parts as numbers, with 0
                        // for the levels the code does not reach. For example, 2.3.01.0005 has
                        // levels 2, 3, 1, 5; its group 2.3.01 has 2, 3, 1, 0; and the top node 2
                        // has 2, 0, 0, 0.
                        var lstCons = new System.Collections.Generic.List<cash_conta_operacional>();

                        // Rows under branch 1 have type R and rows under branch 2 have type D, so
                        // tipo_natureza_conta follows the first level. Every seed row goes to
                        // company 1 with an empty short code, is active, is shown in the
                        // operational report and has default cost centre 0. A new row should keep
                        // those fields and have levels that agree with its dotted code.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1", nome_conta_operacional = "RECEITAS", nume_nivel_primeiro = 1, nume_nivel_segundo = 0, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.1", nome_conta_operacional = "RECEITAS OPERACIONAIS", nume_nivel_primeiro = 1, nume_nivel_segundo = 1, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.1.01", nome_conta_operacional = "VENDAS ", nume_nivel_primeiro = 1, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.1.01.0001", nome_conta_operacional = "VENDAS DE MERCADORIAS", nume_nivel_primeiro = 1, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // The level numbers are read from the dotted code, not from where the row
                        // sits in the list: 1.2.02.0005 gives 1, 2, 2, 5 and 1.2.04.0001 gives 1,
                        // 2, 4, 1.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.2.02.0005", nome_conta_operacional = "ENTRADAS DE EMPRESTIMOS (CAPITAL DE GIRO - ADM)", nume_nivel_primeiro = 1, nume_nivel_segundo = 2, nume_nivel_terceiro = 2, nume_nivel_quarto = 5, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.2.02.0006", nome_conta_operacional = "JUROS ATIVOS (CAPITAL DE GIRO - ADM)", nume_nivel_primeiro = 1, nume_nivel_segundo = 2, nume_nivel_terceiro = 2, nume_nivel_quarto = 6, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.2.02.0007", nome_conta_operacional = "JUROS ATIVOS (SOBRE PATRIMONIO)", nume_nivel_primeiro = 1, nume_nivel_segundo = 2, nume_nivel_terceiro = 2, nume_nivel_quarto = 7, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "1.2.04.0001", nome_conta_operacional = "OUTRAS ENTRADAS NÃO OPERACIONAIS", nume_nivel_primeiro = 1, nume_nivel_segundo = 2, nume_nivel_terceiro = 4, nume_nivel_quarto = 1, tipo_natureza_conta = "R", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // This is the top node of the expense branch. Every row from here to the
                        // end of the list has type D.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2", nome_conta_operacional = "DESPESAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 0, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1", nome_conta_operacional = "IMPOSTOS SOBRE VENDAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Leaf codes pad the fourth part to four digits, and the fourth level
                        // stores it without padding: 2.1.01.0001 stores nume_nivel_quarto 1, and
                        // 2.3.01.0010 stores 10.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0001", nome_conta_operacional = "SIMPLES NACIONAL", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0002", nome_conta_operacional = "ICMS DE TRANSPORTE", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0003", nome_conta_operacional = "IPI", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0004", nome_conta_operacional = "ISSQN", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0005", nome_conta_operacional = "PIS", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0006", nome_conta_operacional = "COFINS", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0007", nome_conta_operacional = "IRPJ", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 7, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0008", nome_conta_operacional = "CSOC - CSSLL", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 8, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01.0009", nome_conta_operacional = "OUTROS IMPOSTOS SOBRE VENDAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 9, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        #region 2.2.01.0001 - 9999
                        // From here on the rows are not in code order. Groups and leaves are
                        // mixed, and some groups come after their leaves: 2.1.01, for example, is
                        // added near the end of the list, after 2.1.01.0001 to 0009 above. List
                        // order is insert order, so anything that needs tree order has to sort on
                        // the level fields or the dotted code rather than on the order in which
                        // rows were written.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2", nome_conta_operacional = "GASTOS INDIRETOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Third-level groups have a three-part code and nume_nivel_quarto 0, as
                        // 2.2.01 does here with levels 2, 2, 1, 0.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01", nome_conta_operacional = "GASTO MANUTENÇÃO GERAL OPERACIONAL (DESPESAS COM MAQUINAS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0001", nome_conta_operacional = "POSTO COMBUSTIVEL  (SETOR OFICINA)", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0002", nome_conta_operacional = "SERVIÇOS TERCEIRIZADOS DIVERSOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0003", nome_conta_operacional = "SERVIÇOS RETIFICAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0004", nome_conta_operacional = "SERVIÇOS TORNEARIA", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0005", nome_conta_operacional = "MANUTENÇAO DE VEICULOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.01.0006", nome_conta_operacional = "REFORMA OU MANUTENÇAO DE MAQUINAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 1, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // The second-level group 2.3 holds the groups 2.3.01 to 2.3.04. Their
                        // leaves continue further down the list: 2.3.01 reaches 0037, 2.3.02
                        // reaches 0017, 2.3.03 reaches 0008 and 2.3.04 reaches 0007.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3", nome_conta_operacional = "GASTOS GERAIS ADMINISTRATIVOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01", nome_conta_operacional = "GASTOS ADMINISTRATIVOS E COMERCIAIS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0001", nome_conta_operacional = "AGUA - DAE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0002", nome_conta_operacional = "AGUA - MINERAL", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0003", nome_conta_operacional = "ENERGIA - CEMAT", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0004", nome_conta_operacional = "TELEFONE CELULAR", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0005", nome_conta_operacional = "TELEFONE FIXO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Some leaves have placeholder names like this one. They are ordinary rows
                        // that take the next fourth-level number, here 6, and they are saved like
                        // any other row.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0006", nome_conta_operacional = "-DISPONIVEL PARA CADASTRAR", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0007", nome_conta_operacional = "ALUGUEL", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 7, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0008", nome_conta_operacional = "MATERIAIS DE EXPEDIENTE, ESCRITORIOS E OUTROS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 8, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0009", nome_conta_operacional = "INTERNET E PROVEDORES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 9, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Two-digit leaves follow the same rule: 2.3.01.0010 has levels 2, 3, 1,
                        // 10.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0010", nome_conta_operacional = "MATERIAIS DE LIMPEZA", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 10, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0011", nome_conta_operacional = "BRINDES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 11, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0012", nome_conta_operacional = "PROPAGANDA, PUBLICIDADE E ANUNCIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 12, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0013", nome_conta_operacional = "UNIFORMES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 13, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0014", nome_conta_operacional = "MENSALIDADE  WEB SITE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 14, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0015", nome_conta_operacional = "DESPESAS COM ANIMAIS (RAÇAO, VETERINARIO)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 15, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0016", nome_conta_operacional = "DOAÇOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 16, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0017", nome_conta_operacional = "EMBALAGENS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 17, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0018", nome_conta_operacional = "ENTRETENIMENTO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 18, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0019", nome_conta_operacional = "SUPORTE INFORMÁTICA", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 19, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0020", nome_conta_operacional = "PROGRAMAS - SOFTWARES DIVERSOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 20, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0021", nome_conta_operacional = "CARTORIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 21, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0022", nome_conta_operacional = "COMISSOES DE TERCEIROS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 22, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0023", nome_conta_operacional = "ASSOSSIAÇÃO ", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 23, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0024", nome_conta_operacional = "CORREIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 24, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0025", nome_conta_operacional = "DESPESAS JUDICIAIS (ADVOGADOS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 25, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0026", nome_conta_operacional = "FRETES E CARRETOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 26, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0027", nome_conta_operacional = "REFORMA OU  MANUTENÇAO DE IMOVEIS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 27, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0028", nome_conta_operacional = "SEGUROS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 28, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0029", nome_conta_operacional = "VIAGENS DE TRABALHO OU NEGOCIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 29, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0030", nome_conta_operacional = "OUTRAS GASTOS ADMINISTRATIVOS E COMERCIAIS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 30, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Group 2.3.02 has leaves 0001 to 0014 here, and 0015 to 0017 further
                        // down.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02", nome_conta_operacional = "GASTOS TRABALHISTAS E ENCARGOS SOCIAIS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0001", nome_conta_operacional = "ACIDENTES TRABALHO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0002", nome_conta_operacional = "ASSISTENCIA, CONSULTAS E EXAMES MEDICOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0003", nome_conta_operacional = "DIARISTAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0004", nome_conta_operacional = "EDUCAÇAO, CURSOS E PALESTRAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0005", nome_conta_operacional = "FGTS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0006", nome_conta_operacional = "HORAS EXTRAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0007", nome_conta_operacional = "INSS - GPS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 7, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0008", nome_conta_operacional = "RESSISOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 8, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0009", nome_conta_operacional = "SALARIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 9, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0010", nome_conta_operacional = "SEGURO DE VIDA (FUNCIONARIOS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 10, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0011", nome_conta_operacional = "ALIMENTAÇÃO - REFEIÇÃO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 11, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0012", nome_conta_operacional = "VALE TRANSPORTE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 12, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0013", nome_conta_operacional = "OUTROS BENEFICIOS, GRATIFICAÇOES, BONUS E PREMIAÇOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 13, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0014", nome_conta_operacional = "COMISSÃO DE VENDAS (FUNCIONARIO)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 14, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Group 2.3.03 has leaves 0001 to 0007 here; 0008 is added near the end of
                        // the list.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03", nome_conta_operacional = "DESPESAS COM IMPOSTOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0001", nome_conta_operacional = "ALVARA", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0002", nome_conta_operacional = "FEDERAÇOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0003", nome_conta_operacional = "IPTU", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0004", nome_conta_operacional = "IPVA, LICENCIAMENTO E SEGURO OBRIGATÓRIO - DPVAT", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0005", nome_conta_operacional = "ICMS DIFERENCIAL DE ALIQUOTA", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0006", nome_conta_operacional = "ICMS GARANTIDO INTEGRAL", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0007", nome_conta_operacional = "OUTROS IMPOSTOS (NÃO INCID S VENDAS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 7, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // Group 2.3.04 has leaves 0001 to 0006 here; 0007 is added near the end of
                        // the list.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04", nome_conta_operacional = "DESPESAS FINANCEIRAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0001", nome_conta_operacional = "JUROS PASSIVOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0002", nome_conta_operacional = "TARIFAS BRADESCO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0003", nome_conta_operacional = "TARIFAS BANCO DO BRASIL", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 3, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0004", nome_conta_operacional = "TARIFAS CARTAO CREDITO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 4, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0005", nome_conta_operacional = "TARIFAS EMISSAO E BAIXA DE BOLETOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 5, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0006", nome_conta_operacional = "OUTRAS DESPESAS - SAIDAS DIVERSAS FINANCEIRAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 6, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // This is the group for the 2.1.01 leaves seeded near the top. It has the
                        // same name as 2.1, so the two rows can be told apart only by code or
                        // levels.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.1.01", nome_conta_operacional = "IMPOSTOS SOBRE VENDAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // 2.4, 2.5 and 2.6 are second-level nodes with levels 2, n, 0, 0. Their
                        // groups and leaves come later in the list, for example 2.4.01 further
                        // down.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.4", nome_conta_operacional = "DESPESAS NÃO OPERACIONAIS (DESP. DE INVESTIMENTOS E OUTROS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 4, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5", nome_conta_operacional = "INVESTIMENTOS / AQUISICOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.6", nome_conta_operacional = "SAIDAS PARA TERCEIROS,FUNCIONARIOS E OUTROS", nume_nivel_primeiro = 2, nume_nivel_segundo = 6, nume_nivel_terceiro = 0, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.6.01", nome_conta_operacional = "SAIDA PARA SOCIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 6, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.6.01.0001", nome_conta_operacional = "-- DISPONIVEL PARA CADASTRAR", nume_nivel_primeiro = 2, nume_nivel_segundo = 6, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // This leaf is out of list order: 2.3.01.0031 continues the 2.3.01 series
                        // after 0030. With 0032 to 0037 added below, the next free number in that
                        // group after seeding is 0038.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0031", nome_conta_operacional = "CONTADOR HONORÁRIOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 31, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // 2.2.02 is a third-level group, levels 2, 2, 2, 0, added after the 2.3
                        // rows. Its single leaf follows on the next line.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.02", nome_conta_operacional = "GASTOS INDIRETOS (SETOR A CADASTRAR)............", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 2, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.2.02.0001", nome_conta_operacional = "COMPRA DE MERCADORIAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 2, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // 2.5.01 and its two leaves 0001 and 0002 give the 2.5 node its first
                        // group.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.01", nome_conta_operacional = "SAIDA PARA INVESTIMENTO - TERRENOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.01.0001", nome_conta_operacional = "SAIDA PARA INVESTIMENTOS DE VEICULOS , MAQUINAS , CAMINHOES", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.01.0002", nome_conta_operacional = "SAIDA PARA INVESTIMENTO TERRENO", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 1, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0032", nome_conta_operacional = "LAVA JATO ADM", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 32, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0033", nome_conta_operacional = "COMBUSTIVEL", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 33, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0034", nome_conta_operacional = "MULTAS DE TRANSITO", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 34, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0035", nome_conta_operacional = "PLANO DE SAUDE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 35, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0036", nome_conta_operacional = "COMISSÕES SOBRE VENDAS", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 36, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // 2.4.01 and its leaf 2.4.01.0001 use the same name as 2.4, word for word.
                        // The three rows share one name and differ only in code and levels.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.4.01", nome_conta_operacional = "DESPESAS NÃO OPERACIONAIS (DESP. DE INVESTIMENTOS E OUTROS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 4, nume_nivel_terceiro = 1, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.4.01.0001", nome_conta_operacional = "DESPESAS NÃO OPERACIONAIS (DESP. DE INVESTIMENTOS E OUTROS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 4, nume_nivel_terceiro = 1, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.01.0037", nome_conta_operacional = "DISPONIVEL PARA CADASTRAR....", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 1, nume_nivel_quarto = 37, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // 2.5.02 has no leaf in this list, so after seeding it is a third-level
                        // node with nothing under it.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.02", nome_conta_operacional = "VEICULOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 2, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.03", nome_conta_operacional = "SAIDA PARA EMPRESTIMOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 3, nume_nivel_quarto = 0, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.5.03.0001", nome_conta_operacional = "SAIDA PARA EMPRESTIMOS", nume_nivel_primeiro = 2, nume_nivel_segundo = 5, nume_nivel_terceiro = 3, nume_nivel_quarto = 1, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        // The rows from here to the end extend groups already seeded above, each
                        // with the next fourth-level number in its group: 2.3.02 gets 0015 to
                        // 0017, 2.3.03 gets 0008, 2.3.04 gets 0007 and 2.4.01 gets 0002.
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0015", nome_conta_operacional = "COMISSÃO GERENTE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 15, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.03.0008", nome_conta_operacional = "SINDICATO DOS TRABALHADORES", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 3, nume_nivel_quarto = 8, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0016", nome_conta_operacional = "IRPF", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 16, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.04.0007", nome_conta_operacional = "JUROS PASSIVOS (DESP. DE INVESTIMENTOS)", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 4, nume_nivel_quarto = 7, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.4.01.0002", nome_conta_operacional = "COMPRA DE EQUIPAMENTOS ", nume_nivel_primeiro = 2, nume_nivel_segundo = 4, nume_nivel_terceiro = 1, nume_nivel_quarto = 2, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        lstCons.Add(new cash_conta_operacional { codi_empresa = 1, nume_codigo_reduzido = "", nume_codigo_extendido = "2.3.02.0017", nome_conta_operacional = "CHAPAS - SERVIÇOS EMBARQUE", nume_nivel_primeiro = 2, nume_nivel_segundo = 3, nume_nivel_terceiro = 2, nume_nivel_quarto = 17, tipo_natureza_conta = "D", esta_inativo = false, codi_centro_custo_padrao = 0, stat_oculta_relatorio_operacional = false });
                        #endregion
                        // All 118 staged rows are queued and then written by the single
                        // SaveChanges below. A failure on any row leaves the chart empty, and the
                        // next run tries the whole list again.
                        foreach (var novo in lstCons) c.cash_conta_operacional.AddObject(novo);

                        c.SaveChanges();
                    }

                    // This step runs whether or not the chart was just seeded. All is true only
                    // when every row has default cost centre 1, and then those rows are reset to
                    // 0. For example, three rows at 1 become 0, 0, 0, while rows at 1, 1, 0 are
                    // left alone because one row is already 0. On an empty table All is also true,
                    // but the Where finds nothing and SaveChanges has nothing to write.
                    if (c.cash_conta_operacional.All(p => p.codi_centro_custo_padrao == 1))
                    {
                        // ToList loads the rows before ForEach changes them, because ForEach is a
                        // List method. The context tracks the changes, and the SaveChanges that
                        // follows writes them.
                        c.cash_conta_operacional.Where(p => p.codi_centro_custo_padrao == 1).ToList().ForEach(p => p.codi_centro_custo_padrao = 0);
                        c.SaveChanges();
                    }
                }

                catch (Exception ex)
                {
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_conta_operacional :" + ex.InnerException;
                    // A failure here skips the payment methods, the SQL repair, the payroll events
                    // and the cheque statuses.
                    return;
                }

                // cash_forma_pagamento
                try
                {
                    // Payment methods are seeded only into an empty table, with explicit keys 1 to
                    // 4. A table with any row keeps its own rows and gets none of these four.
                    if (c.cash_forma_pagamento.Count() < 1)
                    {
                        var lstCons = new System.Collections.Generic.List<cash_forma_pagamento>();

                        // Only the first method sets nume_preco_base, exig_entrada and
                        // stat_forma_pagamento_padrao_venda. The other three leave those columns
                        // at their entity defaults, so method 1 is the only one seeded with the
                        // sales-default flag set.
                        lstCons.Add(new cash_forma_pagamento { codi_forma_pagamento = 1, desc_forma_pagamento = "A VISTA", codi_cliente_padrao = 1, codi_modalidade_venda = 1, dias_intervalo_primeira = 0, nume_parcelas = 1, exig_cliente_cadastrado = false, nume_preco_base = 1, exig_entrada = false, stat_forma_pagamento_padrao_venda = true });
                        // The card methods have first-installment intervals of 2 and 32 days, the
                        // same numbers the two seeded card brands use as their debit and credit
                        // terms.
                        lstCons.Add(new cash_forma_pagamento { codi_forma_pagamento = 2, desc_forma_pagamento = "CARTÃO DÉBITO", codi_cliente_padrao = 3, codi_modalidade_venda = 2, dias_intervalo_primeira = 2, nume_parcelas = 1, exig_cliente_cadastrado = false });
                        lstCons.Add(new cash_forma_pagamento { codi_forma_pagamento = 3, desc_forma_pagamento = "CARTÃO CRÉDITO", codi_cliente_padrao = 2, codi_modalidade_venda = 3, dias_intervalo_primeira = 32, nume_parcelas = 1, exig_cliente_cadastrado = false });
                        // This is the only method that requires a registered customer, and the
                        // only one with codi_cliente_padrao 0. Its first installment falls 30 days
                        // out, and like the others it has a single installment.
                        lstCons.Add(new cash_forma_pagamento { codi_forma_pagamento = 4, desc_forma_pagamento = "PRAZO 30 DIAS", codi_cliente_padrao = 0, codi_modalidade_venda = 6, dias_intervalo_primeira = 30, nume_parcelas = 1, exig_cliente_cadastrado = true });

                        foreach (var novo in lstCons) c.cash_forma_pagamento.AddObject(novo);

                        // All four methods are saved in one call, so afterward either all four
                        // exist or none do and the catch ends the constructor.
                        c.SaveChanges();
                    }
                }

                catch (Exception ex)
                {
                    // A failure here skips the SQL repair, the payroll events and the cheque
                    // statuses.
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_forma_pagamento :" + ex.InnerException;
                    return;
                }

                // le holds the server name used in the connection string below. It starts as the
                // configured address. If that address, upper-cased, equals this machine's name
                // with accents removed and upper-cased, le becomes LOCALHOST instead. For example,
                // a configured address servidor on a computer named SERVIDOR connects to
                // LOCALHOST. Any other address is used as configured.
                var le = Titanium.Settings.Default.enderecoBanco;
                //for serviço
                if (Titanium.Settings.Default.enderecoBanco.ToUpper() == Titanium.Utilitarios.TrataString.RemoveAcentos(SystemInformation.ComputerName, null).ToUpper()) le = "LOCALHOST";

                // This is a separate raw MySQL connection, built from the configured database name
                // and the login's user, password and port, and used to run SQL updates outside the
                // entity context. The using block disposes it however the try below ends.
                using (var con = new MySql.Data.MySqlClient.MySqlConnection("server=" + le + ";" + "database=" + Titanium.Settings.Default.nomeBanco + "; " + "uid=" + Titanium.Login.UserBanco + "; " + "password=" + Titanium.Login.PasswordBanco + "; " + "port=" + Titanium.Login.PortaMySqlServer))
                {
                    try
                    {
                        // These updates must run before the payroll-event section below. That
                        // section loads cash_evento_folha_pagamento rows as entities and reads
                        // flags such as stat_desconto_inss as plain bool, which a NULL column
                        // cannot fill, so NULLs in those columns are replaced with 0 first.
                        con.Open();
                        // Each statement changes only rows where its flag is NULL, so running it
                        // again on a repaired table changes nothing.
                        var Cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_agrupa_hollerith = 0 WHERE stat_agrupa_hollerith is null;", con);
                        Cmd.CommandType = System.Data.CommandType.Text;
                        // Each update has its own transaction, committed right after it, so the
                        // five statements succeed or fail one at a time. If the third one throws,
                        // the first two stay applied and the last two are not run.
                        var tr = con.BeginTransaction();
                        Cmd.ExecuteNonQuery();
                        tr.Commit();

                        Cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_salario_base = 0 WHERE stat_salario_base is null;", con);
                        Cmd.CommandType = System.Data.CommandType.Text;
                        tr = con.BeginTransaction();
                        Cmd.ExecuteNonQuery();
                        tr.Commit();

                        Cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_ocorrencia_unica_periodo = 0 WHERE stat_ocorrencia_unica_periodo is null;", con);
                        Cmd.CommandType = System.Data.CommandType.Text;
                        tr = con.BeginTransaction();
                        Cmd.ExecuteNonQuery();
                        tr.Commit();

                        Cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_evento_fixo = 0 WHERE stat_evento_fixo is null;", con);
                        Cmd.CommandType = System.Data.CommandType.Text;
                        tr = con.BeginTransaction();
                        Cmd.ExecuteNonQuery();
                        tr.Commit();

                        // stat_desconto_inss is the flag the payroll section reads directly when
                        // it checks event 5.
                        Cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_desconto_inss = 0 WHERE stat_desconto_inss is null;", con);
                        Cmd.CommandType = System.Data.CommandType.Text;
                        tr = con.BeginTransaction();
                        Cmd.ExecuteNonQuery();
                        tr.Commit();

                        con.Close();
                    }
                    catch (Exception)
                    {

                        // Any failure in this block is absorbed here. The connection is closed, no
                        // ErroDadosFixos message is written, and the constructor goes on to the
                        // payroll events.
                        con.Close();
                    }
                }

                //cash_evento_folha_pagamento
                try
                {
                    // This section has no empty-table guard. Every run compares the fixed list
                    // with the table by event number and inserts only the numbers that are
                    // missing. For example, a table holding events 1 to 10 gets 12, 13 and 14
                    // added, while an existing row numbered 3 stays as it is, name included.
                    var lstCons = new System.Collections.Generic.List<cash_evento_folha_pagamento>();

                    // The list has 13 events, numbered 1 to 10 and 12 to 14. Each event has
                    // tipo_provento_desconto P or D.
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 1, nome_evento = "SALÁRIO BASE", tipo_provento_desconto = "P", stat_salario_base = true, stat_ocorrencia_unica_periodo = true });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 2, nome_evento = "ADIANTAMENTO QUINZENAL", tipo_provento_desconto = "P", stat_ocorrencia_unica_periodo = true });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 3, nome_evento = "SALDO CREDOR MÊS ANTERIOR", tipo_provento_desconto = "P", });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 4, nome_evento = "SALDO DEVEDOR MÊS ANTERIOR", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 5, nome_evento = "I.N.S.S.", tipo_provento_desconto = "D", stat_desconto_inss = true });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 6, nome_evento = "I.R.R.F.", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 7, nome_evento = "ADIANTAMENTO QUINZENAL (DESCONTO)", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 8, nome_evento = "DESCONTO ADIANTAMENTO PARCELADO", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 9, nome_evento = "FALTAS", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 10, nome_evento = "ADIANTAMENTO / VALE / REQUISIÇÃO", tipo_provento_desconto = "D" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 12, nome_evento = "13º SALÁRIO 1ª PARCELA", tipo_provento_desconto = "P" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 13, nome_evento = "13º SALÁRIO INTEGRAL", tipo_provento_desconto = "P" });
                    lstCons.Add(new cash_evento_folha_pagamento { nume_evento = 14, nome_evento = "13º SALÁRIO - DESCONTO DA 1ª PARCELA", tipo_provento_desconto = "D" });

                    // The loop stages inserts and the one flag change. Nothing is saved until the
                    // SaveChanges after the loop.
                    foreach (var novo in lstCons)
                    {
                        // Each lookup is a database query by nume_evento, so rows staged earlier
                        // in this loop are not seen. The numbers in the list are all different, so
                        // this cannot stage the same event twice in one run.
                        var x = c.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == novo.nume_evento);

                        if (x == null)
                        {
                            // Before a new event is added, every flag in this chain is set to
                            // false and valo_fixo to 0. The inserted row therefore has no NULL in
                            // those columns and does not need the SQL repair above on a later run.
                            novo.stat_agrupa_hollerith = novo.stat_salario_base = novo.stat_ocorrencia_unica_periodo = novo.stat_evento_fixo = novo.stat_desconto_inss = novo.stat_ferias = novo.stat_salario_familia = novo.stat_pro_labore = novo.stat_outros_proventos = novo.stat_decimo_terceiro = novo.stat_desconto_irrf = false;
                            novo.valo_fixo = 0;
                            // New events are marked as internal to the system and assigned to
                            // company 1, the same company as the seeded chart of accounts.
                            novo.stat_interno_sistema = true;
                            novo.codi_empresa = 1;
                            c.cash_evento_folha_pagamento.AddObject(novo);
                        }
                        else
                        {
                            // For an event already in the table, only event 5 can change: if its
                            // stat_desconto_inss is false, it is set to true. Every other existing
                            // event is left unchanged, and so is event 5 when the flag is already
                            // true.
                            if (x.nume_evento == 5 && !x.stat_desconto_inss) x.stat_desconto_inss = true; //sempre que atualizar/criar o sistema deve marcar o evento 5 como stat_desconto_inss
                        }
                    }

                    // One SaveChanges writes the inserts and the event 5 flag. When no event was
                    // missing and the flag was already set, it has nothing to write.
                    c.SaveChanges();
                }

                catch (Exception ex)
                {
                    // A failure here skips the cheque status section that follows.
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_evento_folha_pagamento :" + ex.InnerException;
                    return;
                }

                //cash_cheque_recebido_status
                try
                {
                    // Cheque statuses follow the empty-table rule: the four rows are added only
                    // when the table has none.
                    if (c.cash_cheque_recebido_status.Count() < 1)
                    {
                        var lstCons = new System.Collections.Generic.List<cash_cheque_recebido_status>();

                        // Each status pairs a three-letter abbreviation with a description. The
                        // seed sets no key, so the abbreviation is the only short identifier
                        // given.
                        lstCons.Add(new cash_cheque_recebido_status { abre_cheque_status = "PRE", desc_cheque_status = "CH.PRÉ" });
                        lstCons.Add(new cash_cheque_recebido_status { abre_cheque_status = "VIS", desc_cheque_status = "CH.A VISTA" });
                        lstCons.Add(new cash_cheque_recebido_status { abre_cheque_status = "CUS", desc_cheque_status = "CH.EM CUSTÓDIA" });
                        lstCons.Add(new cash_cheque_recebido_status { abre_cheque_status = "DEV", desc_cheque_status = "CH.DEVOLVIDO" });

                        foreach (var novo in lstCons) c.cash_cheque_recebido_status.AddObject(novo);

                        // This is the constructor's last save. After it, or when the table already
                        // had rows, the using block disposes the context.
                        c.SaveChanges();


                    }
                }

                catch (Exception ex)
                {
                    // Failing here loses only this last section, because every earlier section has
                    // already saved its changes.
                    Titanium.EstruturaBase.ErroDadosFixos = "Dados Fixos em cash_cheque_recebido_status :" + ex.InnerException;
                    // Nothing follows in the constructor, so this return has the same effect as
                    // leaving the catch.
                    return;
                }

            }

        }

    }
}
