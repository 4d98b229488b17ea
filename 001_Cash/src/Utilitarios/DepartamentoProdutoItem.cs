/*
 * Builds the lists of key and text items (ItemCaixaCombinacao) that fill the application's
 * selection boxes. DepartamentoProdutoItem plugs into the shared base ListaItemCaixaBase by
 * supplying a context, a table and a projection. Every other class fills a public ListaItens list
 * in its constructor. Some of those lists are fixed. Some are read from the Cash database through
 * a CashEntidades context that is opened and disposed inside the constructor. Others are trimmed
 * by company parameters, where only the exact value "S" switches an option on.
 */
using System;
using System.Linq.Expressions;

using System.Collections.Generic;

using System.Data.Entity;
using System.Linq;

using Titanium;
namespace Cash.Utilitarios
{
    /// <summary>
    /// Supplies the three hooks the base list needs: how to open a context, which table to read,
    /// and how to turn each row into an item. The filter and first-item text given to the
    /// constructor go straight to the base.
    /// </summary>
    public class DepartamentoProdutoItem : Titanium.Utilitarios.ListaItemCaixaBase<ralritor_departamento_produto, CashEntidades>
    {
        public DepartamentoProdutoItem() : base(null, null) { }
        public DepartamentoProdutoItem(Expression<System.Func<ralritor_departamento_produto, bool>> filtro, string primeiroItem) : base(filtro, primeiroItem) { }

        protected override CashEntidades CriarContexto()
        {
            // Opens a fresh context on the Cash connection string held by Login each time the base
            // asks for one.
            return new CashEntidades(Login.ConexaoStringCash);
        }

        protected override IQueryable<ralritor_departamento_produto> ObterDbSet(CashEntidades contexto)
        {
            return contexto.ralritor_departamento_produto;
        }

        /// <summary>
        /// The department code becomes the numeric key, narrowed to short, and the department name
        /// becomes the shown text.
        /// </summary>
        protected override Expression<System.Func<ralritor_departamento_produto, Titanium.Controles.ItemCaixaCombinacao>> ExpressaoProjecao()
        {
            return x => new Titanium.Controles.ItemCaixaCombinacao
            {
                chaveNumerica = Convert.ToInt16(x.codi_departamento_produto),
                texto = x.nome_departamento_produto
            };
        }
    }

    /// <summary>
    /// Lists payment means from the TipoMeioDePagamento enum in enum order. Each item's key is the
    /// enum's integer value and its text is the enum's description. Values are left out when their
    /// company parameter is not enabled.
    /// </summary>
    public class MeioDePagamentoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        /// <summary>
        /// This field is static, so setting it affects every instance built afterwards. It must be
        /// set before the constructor runs, because it is only read there.
        /// </summary>
        public static bool OcultaMeioDePagamentoTef = false;
        public MeioDePagamentoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            foreach (TipoMeioDePagamento tipoMeioPagamento in Enum.GetValues(typeof(TipoMeioDePagamento)))
            {
                // The enum value is cast to int and converted through a string to short. A value
                // outside the short range would make Convert.ToInt16 throw an OverflowException.
                short numero = System.Convert.ToInt16(((int)tipoMeioPagamento).ToString());
                // When OcultaMeioDePagamentoTef is true, the four values 19 to 22 are skipped
                // regardless of any parameter.
                if ((numero == 19 || numero == 20 || numero == 21 || numero == 22) && OcultaMeioDePagamentoTef) { continue; }

                // Each of these checks hides one value unless its parameter is exactly "S". A
                // null, "N" or lower-case "s" hides the item.
                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_CARTEIRA_DIGITAL_SN) != "S") && (numero == 24)) { continue; } // CARTEIRA DIGITAL

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_CREDITO_EM_CONTA_SN) != "S") && (numero == 13)) { continue; } // CREDITO EM CONTA

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_CASHBACK_SN) != "S") && (numero == 25)) { continue; } // CASHBACK

                // One parameter controls two values. For example, with the cheque parameter set to
                // "N", both 4 and 5 are skipped.
                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_CHEQUE_SN) != "S") && ((numero == 4) || (numero == 5))) { continue; } // CHEQUE

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TROCO_COM_VALE_HAVER_SN) != "S") && (numero == 7)) { continue; } // VALE HAVER

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DEVOLUCAO_DE_VENDAS_SN) != "S") && (numero == 9)) { continue; } // DEVOLUÇÃO DE VENDAS

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_RECEBIMENTO_COM_PREPAGO_SN) != "S") && (numero == 12)) { continue; } // PRÉ PAGO

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_CREDITO_RECORRENTE_SN) != "S") && (numero == 16)) { continue; } // CARTÃO DE CRÉDITO RECORRENTE

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_VALE_PRESENTE_SN) != "S") && (numero == 10)) { continue; } // VALE PRESENTE

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_VALE_COMBUSTIVEL_SN) != "S") && (numero == 11)) { continue; } // VALE COMBUSTIVEL

                if ((Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACEITA_FORMA_PAGAMENTO_VALE_ALIMENTACAO_SN) != "S") && (numero == 8)) { continue; } // VALE ALIMENTAÇÃO

                // Only values that passed every check above reach this point. Because no check
                // covers the remaining values, they are always listed.
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = numero, texto = Titanium.Utilitarios.GerenciadorObjetos.ObterDescricaoEnun(tipoMeioPagamento) });
            }
        }
    }

    /// <summary>
    /// Builds the receiving-mode list in a fixed order with fixed texts, not enum descriptions.
    /// Keys are the TipoMeioDePagamento values converted to short.
    /// </summary>
    public class ModalidadeRecebimentoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public ModalidadeRecebimentoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.DINHEIRO), texto = "Dinheiro" });

            // The three electronic options, debit TEF, credit TEF and Pix QR code, appear only
            // when the access point's prov_tef is above zero. They then come right after Dinheiro.
            if (Titanium.Login.PontoDeAcesso.prov_tef > 0)
            {
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CARTAO_DEBITO_TEF), texto = "Cart. Débito TEF" });
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CARTAO_CREDITO_TEF), texto = "Cart. Crédito TEF" });
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.PIX_QRCODE), texto = "Pix QrCode" });
            }

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CARTAO_DEBITO), texto = "Cartão de Débito" });

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CARTAO_CREDITO), texto = "Cartão de Crédito" });

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.PIX), texto = "Pix Manual" });

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.BOLETO_LIQUIDADO), texto = "Boleto Liquidado" });

            // Both cheque entries depend on the same parameter and are added together or not at
            // all.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ACEITA_FORMA_PAGAMENTO_CHEQUE_SN) == "S")
            {
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CHEQUE_A_VISTA), texto = "Cheque a Vista" });
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CHEQUE_A_PRAZO), texto = "Cheque a Prazo" });
            }

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CREDITO_EM_CONTA), texto = "Crédito em Conta" });

            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_TROCO_COM_VALE_HAVER_SN) == "S")
            {
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.TROCO_COM_VALE_HAVER), texto = "Vale Haver" });
            }

            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_RECEBIMENTO_COM_PREPAGO_SN) == "S")
            {
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.PRE_PAGO), texto = "Pré-Pago" });
            }

            // Crédito de Cliente depends on the customer and supplier current-account parameter,
            // not on a payment-means parameter.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTA_CORRENTE_DE_CLIENTE_FORNECEDOR_SN) == "S")
            {
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.CREDITO_DE_CLIENTE), texto = "Crédito de Cliente" });
            }
        }
    }

    /// <summary>
    /// Builds a two-item list of payment sources. Each item carries an icon in addition to its key
    /// and text.
    /// </summary>
    public class ModalidadePagamentoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public ModalidadePagamentoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao
            {
                chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.DINHEIRO),
                texto = "Dinheiro do Caixa Diário",
                figura = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/Titanium;component/Images/dinheiro_icone.png"))
            });

            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao
            {
                chaveNumerica = System.Convert.ToInt16(TipoMeioDePagamento.TROCO_COM_VALE_HAVER),
                texto = "Vale Crédito",
                figura = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/Titanium;component/Images/troco_icone.png"))
            });
        }
    }

    /// <summary>
    /// Items use character keys: C and D always, and H only when the parameter for issuing own
    /// cheques when settling payables is "S".
    /// </summary>
    public class TipoPagamentoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoPagamentoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "C", texto = "Banco ou Caixa" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "D", texto = "Caixa Diário" });

            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_EMISSAO_DE_CHEQUE_PROPRIO_NA_BAIXA_DE_CONTA_A_PAGAR_SN) == "S")
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "H", texto = "Emissão de Cheque" });

        }
    }

    /// <summary>
    /// The numeric key equals the digit count shown, 2, 3 or 4.
    /// </summary>
    public class ListaLayoutChequeDigitosAno
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public ListaLayoutChequeDigitosAno()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 2, texto = "2" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 3, texto = "3" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 4, texto = "4" });
        }
    }

    /// <summary>
    /// The keys do not match the number printed in the text. "1. VISUALIZAR" has key 2, and so on
    /// up to "4. EXCLUIR" with key 5, while "0. SEM PERMISSÃO" has key 0. No item uses key 1, so
    /// code reading the key must use these stored values, not the label's digit.
    /// </summary>
    public class NivelPermissaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public NivelPermissaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 0, texto = "0. SEM PERMISSÃO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 2, texto = "1. VISUALIZAR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 3, texto = "2. INCLUIR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 4, texto = "3. ALTERAR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 5, texto = "4. EXCLUIR" });
        }
    }

    public class CaixaDiarioItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Lists every daily cash register ordered by document number. The code becomes the short
        /// key and the document number becomes the text.
        /// </summary>
        public CaixaDiarioItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            using (CashEntidades contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var x = contexto.cash_caixa_diario
                                .OrderBy(p => p.nume_documento);
                // The query is enumerated inside the using block. It must be fully read before the
                // context is disposed.
                foreach (var item in x)
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(item.codi_caixa_diario), texto = item.nume_documento });
            }
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where binds to the in-memory LINQ overload.
        /// The table's rows are fetched and then filtered and sorted in the application.
        /// </summary>
        public CaixaDiarioItem(Func<cash_caixa_diario, bool> filtro)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            using (CashEntidades contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var x = contexto.cash_caixa_diario
                                .Where(filtro)
                                .OrderBy(p => p.nume_documento);
                foreach (var item in x)
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = System.Convert.ToInt16(item.codi_caixa_diario), texto = item.nume_documento });
            }
        }
    }

    public class FuncionariosPeriodoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// The payroll periods (months) of an employee, or of everyone with 0: from the month of the
        /// earliest payroll, advance or thirteenth-salary entry up to the current month, the latest
        /// first. Each item's chaveData is the month's last day, texto the month as MMMM/yyyy.
        /// </summary>
        public FuncionariosPeriodoItem(short codigoFuncionario)
        {
            // Start from the first day of the current month, so the current month is always listed
            // even with no entries.
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            var hoje = DateTime.Today;
            var inicio = new DateTime(hoje.Year, hoje.Month, 1);
            using (var contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var datas = new List<DateTime?>
                {
                    contexto.cash_folha_pagamento.Where(p => codigoFuncionario == 0 || p.codi_funcionario == codigoFuncionario).Min(p => p.data_lancamento),
                    contexto.cash_folha_adiantamento.Where(p => codigoFuncionario == 0 || p.codi_funcionario == codigoFuncionario).Min(p => p.data_lancamento),
                    contexto.cash_folha_decimo_terceiro.Where(p => codigoFuncionario == 0 || p.codi_funcionario == codigoFuncionario).Min(p => p.data_lancamento)
                };
                // Null minimums are ignored. The Where lambda reads inicio as it changes, so only
                // dates earlier than the current start move it back, and the loop ends on the
                // first day of the earliest month found.
                foreach (var data in datas.Where(p => p.HasValue && p.Value < inicio))
                    inicio = new DateTime(data.Value.Year, data.Value.Month, 1);
            }
            // The loop walks backwards one month at a time from the current month to inicio. For
            // example, if today is in March and the earliest entry is in the previous November,
            // the items are March, February, January, December and November. For the March item,
            // the first of March plus one month minus one day gives the key March 31. The month
            // name comes from the current culture and is upper-cased.
            for (var mes = new DateTime(hoje.Year, hoje.Month, 1); mes >= inicio; mes = mes.AddMonths(-1))
                ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveData = mes.AddMonths(1).AddDays(-1), texto = mes.ToString("MMMM/yyyy").ToUpper() });
        }
    }

    public class InstituicaoFinanceiraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Lists all financial institutions ordered by name. Rows are read without change tracking
        /// and materialised with ToList before the context closes.
        /// </summary>
        public InstituicaoFinanceiraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var x = contexto.cash_instituicao_financeira.OrderBy(p => p.nome_instituicao_financeira).AsNoTracking().ToList();

                foreach (var item in x)
                {
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = item.codi_instituicao_financeira, texto = item.nome_instituicao_financeira });
                }
            }
        }

        /// <summary>
        /// Lists the institutions linked to the first payment means matching the filter. The filter
        /// is a Func, so FirstOrDefault scans the table in memory and takes the first match in the
        /// order rows are returned.
        /// </summary>
        public InstituicaoFinanceiraItem(Func<cash_meio_pagamento, bool> filtro)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (CashEntidades contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                cash_meio_pagamento tipo = contexto.cash_meio_pagamento.FirstOrDefault(filtro);

                // When no payment means matches, the constructor returns with ListaItens empty but
                // not null.
                if (tipo == null) { return; } // Não tem linha para apresentar os tipos de combinações nos filtros

                // The linked items and each item's institution name are read while the context is
                // still open.
                List<cash_meio_pagamento_item> itens = tipo.cash_meio_pagamento_item.ToList();

                foreach (cash_meio_pagamento_item item in itens)
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = (System.Int16)item.codi_instituicao_financeira, texto = item.cash_instituicao_financeira.nome_instituicao_financeira });
            }
        }
    }

    /// <summary>
    /// The same C and D pair as TipoPagamentoItem, without the optional cheque-issue entry.
    /// </summary>
    public class TipoBancoOuCaixaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoBancoOuCaixaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "C", texto = "Banco ou Caixa" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "D", texto = "Caixa Diário" });
        }
    }

    /// <summary>
    /// Adds an N ("NENHUM") choice ahead of the C and D pair, so a caller can select no
    /// destination.
    /// </summary>
    public class DestinoCreditoClienteItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public DestinoCreditoClienteItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "N", texto = "NENHUM" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "C", texto = "Banco ou Caixa" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "D", texto = "Caixa Diário" });
        }
    }

    /// <summary>
    /// The numeric keys 0 to 3 select the installment identification format. The text shows the
    /// format with a sample.
    /// </summary>
    public class TipoIdentificacaoParcelaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoIdentificacaoParcelaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 0, texto = "dd-mm-aa (ex.: 16-06-13)" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 1, texto = "MMM/aa (ex.: Jun/13)" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 2, texto = "dd/mm/aa (ex.: 16/06/13" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = 3, texto = "mmmm/aa (ex.: 16/06/13" });
        }
    }

    /// <summary>
    /// The character key equals the shown text, so code that filters by status compares against
    /// these exact strings, including the space in "A PAGAR".
    /// </summary>
    public class SituacaoContasPagarItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public SituacaoContasPagarItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "TODAS", texto = "TODAS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "A PAGAR", texto = "A PAGAR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "PAGAS", texto = "PAGAS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "VENCIDAS", texto = "VENCIDAS" });
        }
    }

    /// <summary>
    /// Like the payables list, keys equal the texts. Only the open and settled labels differ: "A
    /// RECEBER" and "RECEBIDAS".
    /// </summary>
    public class SituacaoContasReceberItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public SituacaoContasReceberItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "TODAS", texto = "TODAS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "A RECEBER", texto = "A RECEBER" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "RECEBIDAS", texto = "RECEBIDAS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "VENCIDAS", texto = "VENCIDAS" });
        }
    }

    /// <summary>
    /// Uses sbyte keys. Zero stands for all, and 19 and 20 are the two TEF card values that
    /// MeioDePagamentoItem can hide.
    /// </summary>
    public class MeioDePagamentoConciliacaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public MeioDePagamentoConciliacaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 0, texto = "TODOS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 19, texto = "CARTÃO DÉBITO TEF" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 20, texto = "CARTÃO CRÉDITO TEF" });
        }
    }

    public class SituacaoChequeRecebidoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public SituacaoChequeRecebidoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "TODOS", texto = "TODOS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "A BAIXAR", texto = "A BAIXAR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "BAIXADOS", texto = "BAIXADOS" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "DEVOLVIDOS", texto = "DEVOLVIDOS" });
        }
    }

    /// <summary>
    /// Keys are C, F and the two-character CF for records that are both customer and supplier, so a
    /// key check on only its first character would not tell CF from C.
    /// </summary>
    public class TipoRelacionamentoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoRelacionamentoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "C", texto = "CLIENTE" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "F", texto = "FORNECEDOR" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "CF", texto = "CLIENTE E FORNECEDOR" });
        }
    }
}
