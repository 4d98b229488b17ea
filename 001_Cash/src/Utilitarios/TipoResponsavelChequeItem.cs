/*
 * Builds the lists of choices that the combo boxes take, one class per kind of choice. Each
 * constructor fills ListaItens with ItemCaixaCombinacao entries, pairing a key (in chaveCaractere,
 * chaveNumerica, chaveSbyte or chaveInteira, depending on the class) with display text. Some lists
 * are fixed in code. The others open a CashEntidades context on Login.ConexaoStringCash, read one
 * table and map each row's code and name into an item. Constructors that take a filter narrow the
 * rows first, and those that take primeiroItem insert an extra item at index 0, built from null, 0
 * and that text. The classes share no state: a new list, and for database lists a new table read,
 * is produced on every construction.
 */
using Titanium;
using Titanium.Controles;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Cash.Utilitarios
{
    /// <summary>
    /// Who is responsible for a cheque, keyed by a one-letter code in chaveCaractere: "C" for
    /// client, "T" for third party.
    /// </summary>
    public class TipoResponsavelChequeItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoResponsavelChequeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveCaractere = "C", texto = "Cliente"},
                    new ItemCaixaCombinacao { chaveCaractere = "T", texto = "Terceiro"}
            };
        }
    }
    /// <summary>
    /// Kinds of financial entry, keyed in chaveNumerica: 1 for discount, 2 for surcharge.
    /// </summary>
    public class TipoLancamentoFinanceiroItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoLancamentoFinanceiroItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveNumerica = 1, texto = "DESCONTO"},
                    new ItemCaixaCombinacao { chaveNumerica = 2, texto = "ACRÉSCIMO"},
            };
        }
    }
    /// <summary>
    /// Kinds of account, keyed by letter: "B" for bank, "C" for cash box. This "C" belongs to a
    /// separate list from the "C" in TipoResponsavelChequeItem, even though both use
    /// chaveCaractere.
    /// </summary>
    public class BancoCaixaTipoContaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public BancoCaixaTipoContaItem()
        {

            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveCaractere = "B", texto = "Bancária"},
                    new ItemCaixaCombinacao { chaveCaractere = "C", texto = "Caixa"}
            };
        }
    }

    /// <summary>
    /// PIX key kinds. This is the only list here that puts its key in chaveSbyte.
    /// </summary>
    public class TipoChavePixItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoChavePixItem()
        {
            // Keys of tipo_chave_pix: 0 no key, 1 CPF, 2 CNPJ, 3 phone, 4 e-mail, 5 random key.
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveSbyte = 0, texto = "Nenhuma" },
                    new ItemCaixaCombinacao { chaveSbyte = 1, texto = "CPF" },
                    new ItemCaixaCombinacao { chaveSbyte = 2, texto = "CNPJ" },
                    new ItemCaixaCombinacao { chaveSbyte = 3, texto = "Telefone" },
                    new ItemCaixaCombinacao { chaveSbyte = 4, texto = "E-mail" },
                    new ItemCaixaCombinacao { chaveSbyte = 5, texto = "Chave Aleatória" }
            };
        }
    }

    public class TipoPessoaJuridicaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoPessoaJuridicaItem()
        {
            // The first entry has key 0 and empty text, which gives a blank choice at the top,
            // ahead of the two legal forms.
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveNumerica = 0, texto = "" },
                    new ItemCaixaCombinacao { chaveNumerica = 1, texto = "Sociedade Limitada" },
                    new ItemCaixaCombinacao { chaveNumerica = 2, texto = "Empresário Individual" }
            };
        }
    }

    public class LayoutChequePaginasFolhaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public LayoutChequePaginasFolhaItem()
        {
            // Page counts from 1 to 6, where the key and the text carry the same number.
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveNumerica = 1, texto = "1" },
                    new ItemCaixaCombinacao { chaveNumerica = 2, texto = "2" },
                    new ItemCaixaCombinacao { chaveNumerica = 3, texto = "3" },
                    new ItemCaixaCombinacao { chaveNumerica = 4, texto = "4" },
                    new ItemCaixaCombinacao { chaveNumerica = 5, texto = "5" },
                    new ItemCaixaCombinacao { chaveNumerica = 6, texto = "6" }

            };
        }

    }

    public class BandeirasCartaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public BandeirasCartaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {

                // Brands with a higher indi_prioridade come first, and ties are sorted by name, so
                // prioritised brands lead the list whatever their names. The key is
                // codi_bandeira_cartao.
                foreach (cash_bandeira_cartao bandeiraCartao in c.cash_bandeira_cartao.OrderByDescending(q => q.indi_prioridade).ThenBy(r => r.nome_bandeira_cartao))
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = bandeiraCartao.codi_bandeira_cartao, texto = bandeiraCartao.nome_bandeira_cartao });
            }
        }
    }
    /// <summary>
    /// Fixed list of card brands for NF-e, built from a name array rather than read from the
    /// database.
    /// </summary>
    public class BandeiraCartaoNFeItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public BandeiraCartaoNFeItem()
        {
            // The NF-e card brand codes (codi_bandeira_cartao_nfe), as Dados fills them from the names.
            var nomes = new[] { "VISA", "MASTERCARD", "AMERICAN EXPRESS", "SOROCRED", "DINERS CLUB", "ELO", "HIPERCARD", "AURA", "CABAL", "ALELO", "BANES CARD",
                                "CALCARD", "CREDZ", "DISCOVER", "GOODCARD", "GREENCARD", "HIPER", "JCB", "MAIS", "MAXVAN", "POLICARD", "REDECOMPRAS", "SODEXO",
                                "VALECARD", "VEROCHEQUE", "VR", "TICKET" };
            ListaItens = new List<ItemCaixaCombinacao>();
            // Each key is the array index plus one, so VISA gets 1 and TICKET, the 27th name, gets
            // 27. The order of the array therefore fixes every code, and inserting a name in the
            // middle would shift the codes of every name after it.
            for (short i = 0; i < nomes.Length; i++)
                ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = (short)(i + 1), texto = nomes[i] });
            // OUTROS is appended last with the fixed key 99, outside the 1–27 run.
            ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = 99, texto = "OUTROS" });
        }
    }
    public class CarteiraCobrancaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public CarteiraCobrancaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {

                // Takes every row of cash_carteira_cobranca in the order the query returns them.
                // The text joins abbreviation and description with " - ", so abbreviation "CS" and
                // description "SIMPLES" give "CS - SIMPLES".
                foreach (cash_carteira_cobranca carteiraCobranca in c.cash_carteira_cobranca)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = carteiraCobranca.codi_carteira_cobranca, texto = carteiraCobranca.abre_carteira_cobranca + " - " + carteiraCobranca.desc_carteira_cobranca });
            }
        }

        public CarteiraCobrancaItem(System.Func<cash_carteira_cobranca, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // A null filter takes every row. Otherwise, because filtro is a Func, Where binds
                // to Enumerable.Where: the table is read and the rows are filtered in memory, so
                // the filter may use any C# code.
                var listaTemp = filtro == null ? c.cash_carteira_cobranca.AsEnumerable() : c.cash_carteira_cobranca.Where(filtro);
                foreach (cash_carteira_cobranca carteiraCobranca in listaTemp)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = carteiraCobranca.codi_carteira_cobranca, texto = carteiraCobranca.abre_carteira_cobranca + " - " + carteiraCobranca.desc_carteira_cobranca });

                // The leading item is inserted after the rows, so it ends up at index 0 whatever
                // the filter returned, even when no row matched.
                if (!string.IsNullOrEmpty(primeiroItem))
                    ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
    public class StatusChequeItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public StatusChequeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {

                // Statuses are sorted by abbreviation. The text joins abbreviation and description
                // with a bare hyphen, and the key is codi_cheque_status.
                foreach (cash_cheque_recebido_status statusCheque in c.cash_cheque_recebido_status.OrderBy(p => p.abre_cheque_status))
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = statusCheque.codi_cheque_status, texto = statusCheque.abre_cheque_status + "-" + statusCheque.desc_cheque_status });
            }
        }
        public StatusChequeItem(System.Func<cash_cheque_recebido_status, bool> filtro, string primeiroItem = "")
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // The Func filter runs in memory after the table is read. The sort by abbreviation
                // comes after it, so the order matches the default constructor. With the default
                // primeiroItem of "", no leading item is added.
                var listaTemp = c.cash_cheque_recebido_status.Where(filtro).OrderBy(p => p.abre_cheque_status);
                foreach (cash_cheque_recebido_status statusCheque in listaTemp)
                {

                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = statusCheque.codi_cheque_status, texto = statusCheque.abre_cheque_status + "-" + statusCheque.desc_cheque_status + ")" });
                }
                if (!string.IsNullOrEmpty(primeiroItem))
                    ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
    public class ChequesLayoutItem
    {

        public List<ItemCaixaCombinacao> ListaItens { get; set; }


        public ChequesLayoutItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            var c = new CashEntidades(Login.ConexaoStringCash);

            // The blank entry with key -1 is added before any layout is read, so the list holds at
            // least this one item even when the table is empty.
            ListaItens.Add(new ItemCaixaCombinacao { texto = "", chaveNumerica = -1 });
            foreach (cash_cheque_proprio_layout lay in c.cash_cheque_proprio_layout)
                ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = lay.codi_cheque_proprio_layout, texto = lay.nome_layout });
        }
    }

    /// <summary>
    /// Cash-day control records, keyed in chaveInteira by codi_caixa_diario_controle, with text
    /// describing the number, dates and state of each record.
    /// </summary>
    public class CaixaDiarioControleItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        /// <summary>
        /// Read from the company parameter when the object is created. Only "S" turns on the
        /// single-day text format; any other value, null included, leaves it off. The filtered
        /// constructor relies on this initializer, while the default constructor reads the
        /// parameter again.
        /// </summary>
        public bool usaCaixaDiaUnico = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S";
        public CaixaDiarioControleItem()
        {
            this.usaCaixaDiaUnico = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S";
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // Keeps only the records of the logged-in company. This lambda goes through
                // IQueryable, so the condition is part of the SQL query. No ordering is applied.
                System.Linq.IQueryable<cash_caixa_diario_controle> listaTemp = c.cash_caixa_diario_controle.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                foreach (cash_caixa_diario_controle cdc in listaTemp)
                {
                    // Trace with the single-day format on, number 12, a movement date set and no
                    // opening: "12 de <short date> Abertura:PENDENTE ". A null or minimum-value
                    // movement date gives "12 de ?  Abertura:…" instead. With the format off, the
                    // date part is left out: "12 Abertura:<opening>". "  Fechamento:<closing>" is
                    // appended only when data_hora_fechamento has a value. The short date form
                    // follows the current culture.
                    string texto = usaCaixaDiaUnico ? cdc.nume_caixa_diario_controle + (Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue(cdc.data_movimento) ? " de ? " : " de " + cdc.data_movimento.Value.ToShortDateString()) + " Abertura:" + (cdc.data_hora_abertura.HasValue ? cdc.data_hora_abertura.ToString() : "PENDENTE ") + (cdc.data_hora_fechamento.HasValue ? "  Fechamento:" + cdc.data_hora_fechamento.ToString() : "") : cdc.nume_caixa_diario_controle + " Abertura:" + (cdc.data_hora_abertura.HasValue ? cdc.data_hora_abertura.ToString() : "PENDENTE ") + (cdc.data_hora_fechamento.HasValue ? "  Fechamento:" + cdc.data_hora_fechamento.ToString() : "");
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = cdc.codi_caixa_diario_controle, texto = texto });
                }
            }
        }
        public CaixaDiarioControleItem(System.Func<cash_caixa_diario_controle, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // There is no company condition here, so any narrowing comes from filtro, which
                // runs in memory. The rows are then ordered by codi_caixa_diario_controle.
                var listaTemp = c.cash_caixa_diario_controle.Where(filtro).OrderBy(p => p.codi_caixa_diario_controle);
                foreach (cash_caixa_diario_controle cdc in listaTemp)
                {
                    // Same text as the default constructor, plus the opening and closing user
                    // names, each padded with spaces when not null, and a trailing ☻ when
                    // stat_conferido is true.
                    string texto = usaCaixaDiaUnico ? cdc.nume_caixa_diario_controle + (Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue(cdc.data_movimento) ? " de ? " : " de " + cdc.data_movimento.Value.ToShortDateString()) + " Abertura:" + (cdc.data_hora_abertura.HasValue ? cdc.data_hora_abertura.ToString() : "PENDENTE ") + (cdc.usua_abertura == null ? "" : " " + cdc.usua_abertura + " ") + (cdc.data_hora_fechamento.HasValue ? "  Fechamento:" + cdc.data_hora_fechamento.ToString() : "") + (cdc.usua_fechamento == null ? "" : " " + cdc.usua_fechamento + " ") + (cdc.stat_conferido ? "☻" : "") : cdc.nume_caixa_diario_controle + " Abertura:" + (cdc.data_hora_abertura.HasValue ? cdc.data_hora_abertura.ToString() : "PENDENTE ") + (cdc.usua_abertura == null ? "" : " " + cdc.usua_abertura + " ") + (cdc.data_hora_fechamento.HasValue ? "  Fechamento:" + cdc.data_hora_fechamento.ToString() : "") + (cdc.usua_fechamento == null ? "" : " " + cdc.usua_fechamento + " ") + (cdc.stat_conferido ? "☻" : "");
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = cdc.codi_caixa_diario_controle, texto = texto });
                }
            }
            if (!string.IsNullOrEmpty(primeiroItem) && (ListaItens.Count > 1 || primeiroItem.ToUpper().Contains("NENHUM")))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
    public class ControleBalancoFinanceiroItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public ControleBalancoFinanceiroItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // Financial-balance control records of the logged-in company, filtered in SQL and
                // unordered. The code serves both as the key and as the number shown at the start
                // of the text.
                System.Linq.IQueryable<cash_balanco_financeiro_controle> listaTemp = c.cash_balanco_financeiro_controle.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                foreach (cash_balanco_financeiro_controle cbf in listaTemp)
                {
                    // Gives "<code> Abertura:<opening or PENDENTE >", followed by "
                    // Fechamento:<closing>" only when a closing time exists.
                    string texto = cbf.codi_balanco_financeiro_controle + " Abertura:" + (cbf.data_hora_abertura.HasValue ? cbf.data_hora_abertura.ToString() : "PENDENTE ") + (cbf.data_hora_fechamento.HasValue ? "  Fechamento:" + cbf.data_hora_fechamento.ToString() : "");
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = cbf.codi_balanco_financeiro_controle, texto = texto });
                }
            }
        }
        public ControleBalancoFinanceiroItem(System.Func<cash_balanco_financeiro_controle, bool> filtro, string primeiroItem = "")
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // The filter runs in memory, then the rows are ordered by code.
                var listaTemp = c.cash_balanco_financeiro_controle.Where(filtro).OrderBy(p => p.codi_balanco_financeiro_controle);
                foreach (cash_balanco_financeiro_controle cbf in listaTemp)
                {
                    // Adds the opening and closing user names, each padded with spaces and left
                    // out when null.
                    string texto = cbf.codi_balanco_financeiro_controle + " Abertura:" + (cbf.data_hora_abertura.HasValue ? cbf.data_hora_abertura.ToString() : "PENDENTE ") + (cbf.usua_abertura == null ? "" : " " + cbf.usua_abertura + " ")  + (cbf.data_hora_fechamento.HasValue ? "  Fechamento:" + cbf.data_hora_fechamento.ToString() : "") + (cbf.usua_fechamento == null ? "" : " " + cbf.usua_fechamento + " ");
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = cbf.codi_balanco_financeiro_controle, texto = texto });
                }
            }
            // Same leading-item rule as CaixaDiarioControleItem: at least two rows, or a text
            // containing "NENHUM".
            if (!string.IsNullOrEmpty(primeiroItem) && (ListaItens.Count > 1 || primeiroItem.ToUpper().Contains("NENHUM")))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
    public class FormasPagamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public FormasPagamentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // Sorting happens in the query. ToList loads every row before the context is
                // disposed, and AsNoTracking keeps the rows out of change tracking. The text is
                // just the description.
                var formasPagamento = c.cash_forma_pagamento.OrderBy(p => p.desc_forma_pagamento).AsNoTracking().ToList();
                foreach (cash_forma_pagamento fp in formasPagamento)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = fp.codi_forma_pagamento, texto = fp.desc_forma_pagamento });
            }
        }
        public FormasPagamentoItem(System.Func<cash_forma_pagamento, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // filtro is a Func, so filtering and sorting by description run in memory.
                var listaTemp = c.cash_forma_pagamento.Where(filtro).OrderBy(p => p.desc_forma_pagamento);
                foreach (cash_forma_pagamento fp in listaTemp)
                {
                    // The code is appended to the text, so "DINHEIRO" with code 1 becomes
                    // "DINHEIRO  (Cód.1)", with two spaces before the bracket.
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = fp.codi_forma_pagamento, texto = fp.desc_forma_pagamento + "  (Cód." + fp.codi_forma_pagamento.ToString() + ")" });
                }
                // primeiroItem defaults to null, and both null and "" add nothing.
                if (!string.IsNullOrEmpty(primeiroItem))
                    ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }




    public class EmpreendimentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public EmpreendimentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {
                // Reads ralritor_departamento_produto sorted by name. The key is
                // codi_departamento_produto and the text is the name alone.
                var listaTemp = from s in c.ralritor_departamento_produto
                                orderby s.nome_departamento_produto
                                select s;
                foreach (ralritor_departamento_produto dep in listaTemp)
                {
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = dep.codi_departamento_produto, texto = dep.nome_departamento_produto });
                }
            }
        }
        public EmpreendimentoItem(System.Linq.Expressions.Expression<System.Func<ralritor_departamento_produto, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var c = new CashEntidades(Login.ConexaoStringCash))
            {

                // Unlike the other filtered constructors, filtro here is an Expression, so Where
                // binds to Queryable and the filter becomes part of the SQL. It may only use what
                // Entity Framework can translate; otherwise the query throws when the loop
                // enumerates it.
                var listaTemp = c.ralritor_departamento_produto.Where(filtro).OrderBy(p => p.nome_departamento_produto);
                string texto;
                foreach (ralritor_departamento_produto dep in listaTemp)
                {
                    texto = dep.nome_departamento_produto;

                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = dep.codi_departamento_produto, texto = texto });
                }
            }
            // Inserted after the context is closed, whenever primeiroItem is neither null nor
            // empty, even if no rows matched.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }

    public class TipoPrecoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoPrecoItem()
        {

            // Three price levels, keyed 1 to 3 in the order shown.
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                    new ItemCaixaCombinacao { chaveNumerica = 1, texto = "PREÇO 1"},
                    new ItemCaixaCombinacao { chaveNumerica = 2, texto = "PREÇO 2"},
                    new ItemCaixaCombinacao { chaveNumerica = 3, texto = "PREÇO 3"}
            };
        }
    }



    public class EmitenteChequeItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public EmitenteChequeItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            // Reads every row of cash_cheque_proprio_emitente in the order the query returns them,
            // keyed by codi_cheque_proprio_emitente and showing nome_emitente. No blank entry is
            // added, unlike ChequesLayoutItem.
            CashEntidades c = new CashEntidades(Login.ConexaoStringCash);
            foreach (cash_cheque_proprio_emitente emit in c.cash_cheque_proprio_emitente)
                ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = emit.codi_cheque_proprio_emitente, texto = emit.nome_emitente });
        }

    }

}
