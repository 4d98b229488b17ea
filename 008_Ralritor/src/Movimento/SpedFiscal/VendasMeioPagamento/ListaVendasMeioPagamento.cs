/*
 * Lists the logged-in company's sales-by-payment-method rows, newest movement date first, inside a
 * shared list control. It also lets the user delete or rebuild the type "A" rows for a chosen
 * period. The period is held in static date properties of the filter window: the constructor seeds
 * them, the filter window's success event swaps in a new list filter, and both header actions and
 * the period label read them. Totalling runs on a BackgroundWorker that walks each financial
 * institution and each sale code between the lowest and highest. It adds card, Pix, boleto, cheque
 * and account-credit amounts into rows keyed by institution, day, type and company, reuses rows
 * that are added but not yet saved through obterVendaMeioPagamento, and commits everything with
 * one SaveChanges. After every list refresh the footer sums the visible rows per payment method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;
using System.Windows.Media;
using Cash;
using Frota;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento
{
    /// <summary>
    /// Exposes through ILista the collection, filter, search predicate and permission, and every
    /// query, add, delete and save in the class goes through the one Contexto created in the
    /// constructor.
    /// </summary>
    public class ListaVendasMeioPagamento : UserControl, ILista
    {
        #region Campos
        /// <summary>
        /// Created once per control and kept for its lifetime, so entities loaded, added, changed
        /// or deleted by one action stay tracked until the next SaveChanges.
        /// obterVendaMeioPagamento relies on this to find rows that were added but not yet saved.
        /// </summary>
        public RalritorEntidades Contexto;
        const string Titulo = "Vendas por Meio de Pagamento";
        ListaBase fbc;
        /// <summary>
        /// Backing field for Filtro; while it is null, Colecao returns every row of the company
        /// without a compound filter.
        /// </summary>
        Func<Object, Boolean> fbd;
        #endregion Campos

        #region Permissoes

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscalTL; } }

        #endregion Permissoes

        #region Propriedades
        public ListaBase ListaBaseTela { get => fbc; private set => fbc = value; }

        /// <summary>
        /// Rebuilt on every read: the rows of the logged-in company ordered by data_movimento
        /// descending. Each access therefore runs a fresh query, including the several reads the
        /// constructor makes.
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {
                var colecaoLista = Contexto
                .fiscal_venda_meio_pagamento
                .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                .OrderByDescending(p => p.data_movimento);

                // Filtro is a Func rather than an expression, so Where binds to the in-memory LINQ
                // overload. All company rows are fetched and the predicate runs client side,
                // lazily, when the result is enumerated. Without a filter, the query is
                // materialized at once with ToList.
                return Filtro != null ? colecaoLista.Where(Filtro) : colecaoLista.ToList();
            }
        }
        public Func<Object, Boolean> Filtro { get => fbd; set => fbd = value; }

        #endregion Propriedades

        #region Construtor

        public ListaVendasMeioPagamento()
        {
            // Everything below shares this context, including the background totalling and both
            // header actions.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // The bindings name properties of fiscal_venda_meio_pagamento, and the institution
            // name is reached through its navigation property. Amounts use {0:n2}, so 1234.5 shows
            // as 1,234.50 under an en-US culture; separators follow the current culture.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto nº", new Binding("codi_venda_meio_pagamento") { StringFormat = "{0:n0}" }, 0.05, AlinhamentoColuna.Esquerdo),
                new ColunaTexto("TP",        new Binding("tipo_movimento"), 0.03, AlinhamentoColuna.Esquerdo),
                new ColunaTexto("Movimento", new Binding("data_movimento") { StringFormat = "{0:d}" }, 0.12, AlinhamentoColuna.Esquerdo),
                new ColunaTexto("Instituição Financeira", new Binding("cash_instituicao_financeira.nome_instituicao_financeira"), 0.30, AlinhamentoColuna.Esquerdo),
                new ColunaTexto("Pix", new Binding("venda_produto_pix") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Cartão Crédito", new Binding("venda_produto_cart_cred") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Cartão Débito", new Binding("venda_produto_cart_deb") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Receb.Boleto", new Binding("venda_produto_boleto") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Compens.Cheque", new Binding("venda_produto_cheq_comp") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Crédito em Conta", new Binding("venda_produto_cred_conta") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direito),
                new ColunaTexto("Total", new Binding("valo_total") { StringFormat = "{0:n2}" }, 0.2, AlinhamentoColuna.Direito)
            };

            // The filter window instance created here is kept on the list. Its static
            // DataInicialAtual and DataFinalAtual are what exibeFiltrosAtivos and both header
            // actions read.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) 
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow), 
                TipoTelaDetalhe = typeof(DetalheVendasMeioPagamento),
                JanelaPesquisaComposta = new SelecaoFiltroVendasMeioPagamento()
            };

            // When the user confirms the compound filter, its predicate is copied into Filtro,
            // which Colecao applies. The list is then refreshed and the period label is redrawn
            // from the window's static dates.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista();
                exibeFiltrosAtivos();
            };

            // Both header actions work on the period held in the filter window's static dates, not
            // on the rows currently shown in the grid.
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Totalizar Vendas", "Ctrl T", TotalizarVendas_Click);
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Remove Totalização", "Ctrl X", RemoverTotalizacaoVendas_Click);

            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
            // Deleting the selected row is routed to ListaBaseExcluiSelecionado, which checks
            // whether deletion is allowed and asks for confirmation.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Each time the list refreshes, the footer totals are recomputed from the rows now in
            // the grid.
            ListaBaseTela.ListaAtualizada += (o, args) => { atualizaTotaisRodape(); };

            // AddChild places the list control as this UserControl's content, so it must run after
            // the list is fully configured above.
            this.AddChild(ListaBaseTela);

            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            // This second filter title, index 1, receives the period text in exibeFiltrosAtivos;
            // the first one only holds the fixed label.
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            // Three footer labels, indexes 0 to 2, are filled by atualizaTotaisRodape by index, so
            // exactly three must be added here.
            ListaBaseTela.AdicionaNovoTituloRodape("");
            ListaBaseTela.AdicionaNovoTituloRodape("");
            ListaBaseTela.AdicionaNovoTituloRodape("");


            //PRIMEIRA LEITURA: VERIFICA SE NAO ENCONTRA MOVIMENTO A PARTIR DE HOJE
            var dataInicialAtual = DateTime.Today;
            // Any() makes sure a row exists before Max(...).Value is read. Example: if rows exist
            // but the newest is dated three days ago and none is from today on, the start becomes
            // that newest date, so the first view shows the last recorded movement instead of an
            // empty list. Otherwise the start stays at today.
            if (Colecao.Any() &&
                !Colecao.Cast<fiscal_venda_meio_pagamento>()
                .Any(p => p.data_movimento >= dataInicialAtual)) dataInicialAtual = Colecao
                        .Cast<fiscal_venda_meio_pagamento>()
                        .Max(p => p.data_movimento).Value;
            // These statics must be set before the refresh and label calls below, which read them;
            // the period always ends today on first load.
            SelecaoFiltroVendasMeioPagamento.DataInicialAtual = dataInicialAtual;
            SelecaoFiltroVendasMeioPagamento.DataFinalAtual = DateTime.Today;

            ListaBaseTela.AtualizaLista();
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Writes the period into filter title 1. It shows a single date when start and end are
        /// equal, otherwise "start a end", both in the current culture's short date format.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVendasMeioPagamento.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroVendasMeioPagamento.DataInicialAtual == SelecaoFiltroVendasMeioPagamento.DataFinalAtual ? "" : " a " + SelecaoFiltroVendasMeioPagamento.DataFinalAtual.ToShortDateString();
        }

        /// <summary>
        /// Deletes every type "A" row of the company whose date lies in the selected period and
        /// whose institution is 0 or one of the registered institutions. It then saves once and
        /// reloads the list from the store.
        /// </summary>
        private void RemoverTotalizacaoVendas_Click(object sender, RoutedEventArgs e)
        {

            (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = "Removendo Totalização de Vendas por Meio de Pagamento...";

            var dataInicio = SelecaoFiltroVendasMeioPagamento.DataInicialAtual;
            var dataFinal = SelecaoFiltroVendasMeioPagamento.DataFinalAtual;
            var encontrouSemInstituicao = false;
            var houveAlteracao = false;

            // Rows with institution 0 match the query for every institution, so they come back on
            // each pass of this loop until the single SaveChanges below writes the deletions.
            foreach (var instituicaoSelecionada in Contexto.cash_instituicao_financeira.ToList())
            {
                var listaVendasMeioPagamento = Contexto.fiscal_venda_meio_pagamento.Where(p => ((p.codi_instituicao_financeira == 0) ||
                                                                                           (p.codi_instituicao_financeira == instituicaoSelecionada.codi_instituicao_financeira)) &&
                                                                                              p.data_movimento >= dataInicio && p.data_movimento <= dataFinal && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                                                                        .ToList();

                // Counter for the status text, reset for each institution.
                var contador = 1;
                foreach (var vendaMeioPagamento in listaVendasMeioPagamento)
                {
                    (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = $"Removendo as Vendas lançadas na Instituição {instituicaoSelecionada.nome_instituicao_financeira} {contador}/{listaVendasMeioPagamento.Count}...";

                    Contexto.fiscal_venda_meio_pagamento.DeleteObject(vendaMeioPagamento);
                    // This flag becomes true as soon as any row is marked deleted, and it only
                    // gates the SaveChanges call below.
                    encontrouSemInstituicao = true;
                    contador++;
                }
            }

            // Nothing is written until here; if no row matched, no save is issued at all.
            if (encontrouSemInstituicao) Contexto.SaveChanges();

            (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = "";
            // AtualizaLista(true) reloads after the deletions so the removed rows disappear from
            // the grid.
            ListaBaseTela.AtualizaLista(true);
            ListaBaseTela.TextoPesquisaTextBox.Focus();
        }

        /// <summary>
        /// Sums the six payment-method amounts over the rows currently in the grid, which reflect
        /// the active filter and search, and writes them into the three footer labels.
        /// </summary>
        public void atualizaTotaisRodape()
        {
            decimal vendaProdutoCartaoCredito = 0;
            decimal vendaProdutoCartaoDebito = 0;
            decimal vendaProdutoPix = 0;
            decimal vendaProdutoBoleto = 0;
            decimal vendaProdutoChequeCompensado = 0;
            decimal vendaProdutoCreditoEmConta = 0;

            // Grid items are cast to the entity type; the list only ever holds
            // fiscal_venda_meio_pagamento rows from Colecao.
            foreach (fiscal_venda_meio_pagamento fechamentoCaixa in ListaBaseTela.GridPesquisa.Items.Cast<fiscal_venda_meio_pagamento>())
            {
                vendaProdutoCartaoCredito += fechamentoCaixa.venda_produto_cart_cred;
                vendaProdutoCartaoDebito += fechamentoCaixa.venda_produto_cart_deb;
                vendaProdutoPix += fechamentoCaixa.venda_produto_pix;
                vendaProdutoBoleto += fechamentoCaixa.venda_produto_boleto;
                vendaProdutoChequeCompensado += fechamentoCaixa.venda_produto_cheq_comp;
                vendaProdutoCreditoEmConta += fechamentoCaixa.venda_produto_cred_conta;
            }

            ListaBaseTela.ObterTituloRodape(0).Content = $"Cartão Crédito R$: {string.Format("{0:n2}", vendaProdutoCartaoCredito)}   Cartão de Débito R$: {string.Format("{0:n2}", vendaProdutoCartaoDebito)}";
            ListaBaseTela.ObterTituloRodape(1).Content = $"Pix  R$          : {string.Format("{0:n2}", vendaProdutoPix)}   Recebim.  Boleto R$: {string.Format("{0:n2}", vendaProdutoBoleto)}";
            // The total is recomputed from the six sums rather than read from valo_total. Example:
            // credit 100.00, debit 50.00, Pix 25.50 and the rest zero show TOTAL R$: 175.50, with
            // separators per the current culture.
            ListaBaseTela.ObterTituloRodape(2).Content = $"Compens.Cheque R$: {string.Format("{0:n2}", vendaProdutoChequeCompensado)}   Transf.Recebidas R$: {string.Format("{0:n2}", vendaProdutoCreditoEmConta)}  --->  TOTAL R$: {string.Format("{0:n2}", vendaProdutoCartaoCredito + vendaProdutoCartaoDebito + vendaProdutoPix + vendaProdutoBoleto + vendaProdutoChequeCompensado + vendaProdutoCreditoEmConta)}";
        }

        /// <summary>
        /// Rebuilds the type "A" totals for the selected period on a background thread. Two checks
        /// run first on the UI thread: confirmation when the grid already has rows, and a financial
        /// institution set on every bank-type account.
        /// </summary>
        private void TotalizarVendas_Click(object sender, RoutedEventArgs e)
        {

            // A non-empty grid is taken as a sign that the period was totalled before. Any answer
            // but Sim aborts before any work starts.
            if (ListaBaseTela.GridPesquisa.Items.Cast<fiscal_venda_meio_pagamento>().Count() > 0)
                if (Titanium.Controles.MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, lançamentos deste período já foram totalizados anteriormente. Eles serão atualizados. Posso Totalizar mesmo assim ? ", CorFundo.DadosIncorretos) != BotaoSelecao.Sim) return;

            var msgErro = "";

            // Collects each account of type "B" whose institution is null or zero into one
            // message, with the header added only once. Any such account blocks the run.
            foreach (var conta in Contexto.cash_banco_caixa.ToList())
            {
                if (conta.tipo_banco_caixa == "B" && conta.codi_instituicao_financeira.EstaNuloOuZero())
                {
                    msgErro += string.IsNullOrEmpty(msgErro) ? "Falta informar a Instituição Financeira das Contas:" : "";
                    msgErro += $"\n{conta.nume_codigo_reduzido}-{conta.nome_banco_caixa}";
                }
            }
            if (!string.IsNullOrEmpty(msgErro))
            {
                Titanium.Controles.MensagemAlerta.Exibe(msgErro, CorFundo.Erro);
                return;
            }

            msgErro = "";

            (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = "Processando as Vendas por Meio de Pagamento...";

            // The dates are copied into locals before the worker starts, so later changes to the
            // filter statics do not affect a running totalization.
            var dataInicioEfd = SelecaoFiltroVendasMeioPagamento.DataInicialAtual;
            var dataFinalEfd = SelecaoFiltroVendasMeioPagamento.DataFinalAtual;

            // Start time for the elapsed-time message shown in RunWorkerCompleted.
            DateTime horaInicio = DateTime.Now;

            // Both values are captured by the worker lambda and the completion handler. contador
            // feeds the progress text, and the final state of listaVendas decides the "nothing to
            // total" message.
            var contador = 1;
            var listaVendas = new List<ralritor_venda>();

            // DoWork runs on a thread-pool thread, so status text is set through
            // Dispatcher.Invoke. RunWorkerCompleted comes back on the UI thread because the worker
            // is started from it.
            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                // Extends the inclusive end to 23:59 of the final day, since data_venda carries a
                // time; a sale at 14:30 on the last day is included.
                var dataFinalComHora = dataFinalEfd.AddHours(23).AddMinutes(59);
                var codigoPrimeiraVenda = 0;
                // Fallback for an empty table: Count()-1 is -1 while the first code stays 0, so
                // the descending loop below does not run at all.
                var codigoUltimaVenda = Contexto.ralritor_venda.Count() - 1;

                // Reads the lowest and highest codi_venda; every integer between them is then
                // probed one by one.
                foreach (ralritor_venda o2 in Contexto.ralritor_venda.OrderBy(p => p.codi_venda).Take(1).ToList()) codigoPrimeiraVenda = o2.codi_venda;
                foreach (ralritor_venda o1 in Contexto.ralritor_venda.OrderByDescending(p => p.codi_venda).Take(1).ToList()) codigoUltimaVenda = o1.codi_venda;

                // Used only as the denominator of the progress text; for example, codes 100 to 350
                // give 250.
                var qtdeVendas = codigoUltimaVenda - codigoPrimeiraVenda;

                //VARRE CADA INSTITUICAO FINANCEIRA

                foreach (var instituicaoSelecionada in Contexto.cash_instituicao_financeira.ToList())
                {
                    //VARRE CADA VENDA, DO FIM DO PERIODO ATE O INICIO
                    int codigoVenda;
                    // Walks the codes downward from the highest. Gaps and sales outside the period
                    // are skipped by the null check, and each probe is a separate query.
                    for (int iVenda = codigoUltimaVenda; iVenda >= codigoPrimeiraVenda; iVenda--)
                    {
                        codigoVenda = iVenda;

                        // Cancellation is checked per code. Returning here skips the final
                        // SaveChanges, so none of the accumulated changes are written.
                        if ((o as BackgroundWorker).CancellationPending == true)
                        {
                            args.Cancel = true;
                            return;
                        }

                        //ITERA SOMENTE AS VENDAS DA FAIXA DESEJADA
                        var venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == codigoVenda && p.data_venda >= dataInicioEfd && p.data_venda <= dataFinalComHora);
                        if (venda == null) continue;

                        // Prefers the sale when its nota fiscal number lies strictly between 0 and
                        // 900000 and a nota fiscal type is set. If that finds nothing, the sale is
                        // taken by code alone.
                        listaVendas = Contexto.ralritor_venda.Where(venda1 => venda1.codi_venda == venda.codi_venda && venda1.vdnf_nume_nota_fiscal > 0 && venda1.vdnf_nume_nota_fiscal < 900000 && venda.vdnf_tipo_nota_fiscal != null).ToList();

                        if (listaVendas.Count == 0)
                        {
                            listaVendas = Contexto.ralritor_venda.Where(venda1 => venda1.codi_venda == venda.codi_venda).ToList();
                        }
                        foreach (var venda1 in listaVendas)
                        {
                            // Only the date part is kept, so the key matches data_movimento, which
                            // rows store per day.
                            var dataVenda = Convert.ToDateTime(venda1.data_venda).Date;
                            // Payment items and parcels are matched by codi_venda_fiscal, not by
                            // codi_venda.
                            var codigoVendaFiscal = venda1.codi_venda_fiscal;

                            //VERIFICA VALORES LANÇADOS POR CADA MEIO DE PAGAMENTO

                            Dispatcher.Invoke(() => (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = $"Verificando Vendas na Instit.Fin {instituicaoSelecionada.nome_instituicao_financeira} - {contador}/{qtdeVendas} - {Convert.ToDateTime(dataVenda).ToShortDateString()}");


                            // Queries through the ObjectSet go to the database and do not return
                            // rows added but not yet saved. That is why obterVendaMeioPagamento
                            // checks the added entries separately.
                            System.Data.Objects.ObjectSet<fiscal_venda_meio_pagamento> vendaMeioPagamento = Contexto.fiscal_venda_meio_pagamento;

                            // Each method's cash_meio_pagamento record is looked up by modality.
                            // When it is missing, no row is prepared for that method before the
                            // active-coupon branch.
                            var meioPagamentoDebito = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.nume_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.CartaoDebito);
                            // The credit, debit and Pix lookups use the same predicate, so they
                            // resolve to the same institution/day row. The three variables differ
                            // only in which payment method must exist before a row is created.
                            var vendaMeioPagamentoCartaoDebito = vendaMeioPagamento.FirstOrDefault(p => p.codi_instituicao_financeira == instituicaoSelecionada.codi_instituicao_financeira && p.data_movimento == dataVenda && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                            // A new row is created only when the payment method is registered, and
                            // it is added to the context.
                            if ((vendaMeioPagamentoCartaoDebito == null) && (meioPagamentoDebito != null)) vendaMeioPagamentoCartaoDebito = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);

                            var meioPagamentoCredito = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.nume_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.CartaoCredito);
                            var vendaMeioPagamentoCartaoCredito = vendaMeioPagamento.FirstOrDefault(p => p.codi_instituicao_financeira == instituicaoSelecionada.codi_instituicao_financeira && p.data_movimento == dataVenda && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                            if ((vendaMeioPagamentoCartaoCredito == null) && (meioPagamentoCredito != null)) vendaMeioPagamentoCartaoCredito = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);

                            var meioPagamentoPix = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.nume_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.Pix);
                            var vendaMeioPagamentoPix = vendaMeioPagamento.FirstOrDefault(p => p.codi_instituicao_financeira == instituicaoSelecionada.codi_instituicao_financeira && p.data_movimento == dataVenda && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                            if ((vendaMeioPagamentoPix == null) && (meioPagamentoPix != null)) vendaMeioPagamentoPix = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);


                            //VERIFICA VALORES LANÇADOS

                            if (venda.cupom_atigo)
                            {
                                //CUPOM ATIVO
                                if (vendaMeioPagamentoCartaoCredito != null)
                                {
                                    // Active coupon: the credit amount is the sum of item_total
                                    // over the payment items of this fiscal sale for the credit
                                    // method and company. For example, items of 30.00 and 20.00
                                    // add 50.00 to venda_produto_cart_cred.
                                    var itemVendaProdutoNaoAprazoCredito = Contexto.cash_meio_pagamento_item.Where(p => p.codi_meio_pagamento == meioPagamentoCredito.codi_meio_pagamento &&
                                                                                                                        p.codi_venda == codigoVendaFiscal &&
                                                                                                                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                    // Adds each sale's items, so for an active coupon the card
                                    // credit total grows across sales of the same day.
                                    vendaMeioPagamentoCartaoCredito.venda_produto_cart_cred += itemVendaProdutoNaoAprazoCredito.Sum(p => p.item_total);
                                }

                                // Same pattern for debit and then Pix. Each amount goes into its
                                // own column, even when all three variables point to one row.
                                if (vendaMeioPagamentoCartaoDebito != null)
                                {
                                    var itemVendaProdutoNaoAprazoDebito = Contexto.cash_meio_pagamento_item.Where(p => p.codi_meio_pagamento == meioPagamentoDebito.codi_meio_pagamento &&
                                                                                                                        p.codi_venda == codigoVendaFiscal &&
                                                                                                                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                    vendaMeioPagamentoCartaoDebito.venda_produto_cart_deb += itemVendaProdutoNaoAprazoDebito.Sum(p => p.item_total);
                                }

                                if (vendaMeioPagamentoPix != null)
                                {
                                    var itemVendaProdutoPix = Contexto.cash_meio_pagamento_item.Where(p => p.codi_meio_pagamento == meioPagamentoPix.codi_meio_pagamento &&
                                                                                                                        p.codi_venda == codigoVendaFiscal &&
                                                                                                                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                    vendaMeioPagamentoPix.venda_produto_pix += itemVendaProdutoPix.Sum(p => p.item_total);
                                }
                            }
                            else
                            {
                                //CUPOM FINALIZADO

                                foreach (ralritor_venda_parcela parcelasVendasMtoPagto in Contexto.ralritor_venda_parcela.Where(p => p.codi_venda == codigoVendaFiscal).ToList())
                                {
                                    // Finalized coupon: each parcel's institution is derived from
                                    // the sale's receivable, then its bank account, then that
                                    // account's institution. It stays 0 when any link is missing
                                    // or the bank code is not positive.
                                    var codigoInstituicaoFinanceira = 0;
                                    if (parcelasVendasMtoPagto.ralritor_venda != null)
                                        if (parcelasVendasMtoPagto.ralritor_venda.cash_conta_receber != null)
                                            if (parcelasVendasMtoPagto.ralritor_venda.cash_conta_receber.codi_banco_caixa > 0)
                                            {
                                                var codigoBanco = parcelasVendasMtoPagto.ralritor_venda.cash_conta_receber.codi_banco_caixa.ToInt16();
                                                var contaBanco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBanco);
                                                if (contaBanco != null) codigoInstituicaoFinanceira = contaBanco.codi_instituicao_financeira.ToInt();

                                                // Assigns the resolved institution to the tracked
                                                // receivable, so the final SaveChanges writes this
                                                // change too. The value is null when no institution
                                                // has the code.
                                                parcelasVendasMtoPagto.ralritor_venda.cash_conta_receber.cash_instituicao_financeira = Contexto.cash_instituicao_financeira.FirstOrDefault(p => p.codi_instituicao_financeira == codigoInstituicaoFinanceira);
                                            }


                                    // Parcels of other institutions are left for their own pass of
                                    // the outer loop.
                                    if (codigoInstituicaoFinanceira != instituicaoSelecionada.codi_instituicao_financeira) continue;

                                    // Unlike the active-coupon branch, rows are created here on
                                    // demand whatever cash_meio_pagamento holds. Example: two
                                    // credit parcels of 40.00 and 60.00 add 100.00 to
                                    // venda_produto_cart_cred.
                                    if (parcelasVendasMtoPagto.codi_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.CartaoCredito)
                                    {
                                        //LANÇA VALORES DE RECEBIVEIS DE VENDAS POR CARTAO DE CREDITO
                                        if (vendaMeioPagamentoCartaoCredito == null)
                                        {
                                            vendaMeioPagamentoCartaoCredito = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);
                                        }
                                        vendaMeioPagamentoCartaoCredito.venda_produto_cart_cred += parcelasVendasMtoPagto.valo_parcela;
                                    }
                                    else if (parcelasVendasMtoPagto.codi_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.CartaoDebito)
                                    {
                                        //LANÇA VALORES DE RECEBIVEIS DE VENDAS POR CARTAO DE DEBITO
                                        if (vendaMeioPagamentoCartaoDebito == null)
                                        {
                                            vendaMeioPagamentoCartaoDebito = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);
                                        }
                                        vendaMeioPagamentoCartaoDebito.venda_produto_cart_deb += parcelasVendasMtoPagto.valo_parcela;
                                    }
                                    else if (parcelasVendasMtoPagto.codi_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.Pix)
                                    {
                                        //LANÇA VALORES DE RECEBIVEIS DE VENDAS POR PIX
                                        if (vendaMeioPagamentoPix == null)
                                        {
                                            vendaMeioPagamentoPix = obterVendaMeioPagamento(instituicaoSelecionada, dataVenda);
                                        }
                                        vendaMeioPagamentoPix.venda_produto_pix += parcelasVendasMtoPagto.valo_parcela;
                                    }
                                }
                            }

                            // Only when the sale carries a positive codi_entrada_estoque_cliente
                            // are its cash items and receivable receipts examined for boleto,
                            // cheque and account-credit amounts.
                            if (venda.codi_entrada_estoque_cliente > 0)
                            {
                                //LANÇA BOLETOS RECEBIDOS E CHEQUES COMPENSADOS OU CREDITO EM CONTA

                                #region Resgata recebimentos de boleto
                                //Resgata recebidos em caixa
                                var recebimentosCaixa = Contexto.cash_forma_recebimento.Where(p => p.nume_modalidade == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.Boleto && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                // Cash items tied to the same codi_estoque_cliente. Both queries
                                // must be non-empty, and the first cash item's receivable drives
                                // the receipt lookup.
                                var itemRecebimentoCaixa = Contexto.cash_caixa_item.Where(p => p.codi_estoque_cliente == venda.codi_entrada_estoque_cliente);
                                if (recebimentosCaixa.Any() && itemRecebimentoCaixa.Any())
                                {
                                    var codigoContaReceberCaixa = itemRecebimentoCaixa.First().codi_conta_receber;
                                    var itemRecebimento1 = Contexto.cash_conta_receber_recebimento.FirstOrDefault(p => p.codi_conta_receber == codigoContaReceberCaixa);
                                    if (itemRecebimento1 != null)
                                    {
                                        // Each receipt item is paired with every cash item of the
                                        // same forma de recebimento. A match resolves the
                                        // institution from the receipt's bank account, as in the
                                        // parcel case.
                                        foreach (cash_conta_receber_recebimento_item recebimentoItem in itemRecebimento1.cash_conta_receber_recebimento_item.Where(p => p.codi_conta_receber == itemRecebimentoCaixa.First().codi_conta_receber))
                                        {
                                            foreach (cash_caixa_item item in itemRecebimentoCaixa.ToList())
                                                if (item.codi_forma_recebimento == recebimentoItem.codi_forma_recebimento)
                                                {
                                                    var codigoInstituicaoFinanceira = 0;
                                                    var codigoBanco = recebimentoItem.cash_conta_receber_recebimento.codi_banco_caixa.ToInt16();
                                                    var contaBanco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBanco);
                                                    if (contaBanco != null) codigoInstituicaoFinanceira = contaBanco.codi_instituicao_financeira.ToInt();

                                                    // This continue moves to the next cash item when the
                                                    // resolved institution differs from the one being
                                                    // processed.
                                                    if (codigoInstituicaoFinanceira != instituicaoSelecionada.codi_instituicao_financeira) continue;

                                                    //Inclui meios de pagamento "Boleto Recebido, config.junto a empresa do Movimento/Fiscal/Vendas por Meio Pagamento"
                                                    var vendaMeioPagamento2 = Contexto.fiscal_venda_meio_pagamento.FirstOrDefault(p => p.codi_instituicao_financeira == codigoInstituicaoFinanceira && p.data_movimento == recebimentoItem.data_recebimento && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                                    // The row is keyed by the receipt date, not the sale
                                                    // date, so a boleto paid later is counted on its
                                                    // payment day. A missing row is taken from pending
                                                    // additions or created.
                                                    if (vendaMeioPagamento2 == null)
                                                    {
                                                        vendaMeioPagamento2 = obterVendaMeioPagamento(instituicaoSelecionada, recebimentoItem.data_recebimento);
                                                    }
                                                    // The receipt value is added to the boleto column of
                                                    // the row for that institution and day.
                                                    vendaMeioPagamento2.venda_produto_boleto += recebimentoItem.valo_recebimento;

                                                    // A detail item links the row to the sale and the
                                                    // receipt item. Its boleto value is the sum of
                                                    // item_total over all the sale's cash items, not the
                                                    // receipt value, and every other amount is zero. It
                                                    // is saved with the row through the navigation
                                                    // collection.
                                                    vendaMeioPagamento2.fiscal_venda_meio_pagamento_item.Add(
                                                        new fiscal_venda_meio_pagamento_item
                                                        {
                                                            ralritor_venda = venda,
                                                            cash_conta_receber_recebimento_item = recebimentoItem,
                                                            pedido_taxa_cartao = 0,
                                                            venda_produto_cart_cred = 0,
                                                            venda_produto_cart_deb = 0,
                                                            venda_produto_cheq_comp = 0,
                                                            venda_produto_cred_conta = 0,
                                                            venda_produto_pix = 0,
                                                            venda_produto_boleto = itemRecebimentoCaixa.Sum(p => p.item_total),
                                                            venda_produto_cheq_receb = 0,
                                                            venda_produto_nao_aprazo_cred = 0,
                                                            venda_produto_nao_aprazo_deb = 0,
                                                            venda_produto_prazo = 0,
                                                            data_lancamento = DateTime.Now,
                                                            codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                                                            codi_usuario = Login.UsuarioRegistrado.codi_usuario
                                                        });

                                                }
                                        }
                                    }
                                };
                                #endregion

                                #region Resgata recebimentos de vendas a prazo (cheque/crédito conta/promissória)

                                // Institution code 6 skips the a-prazo part for this sale;
                                // continue moves on to the next entry of listaVendas.
                                if (instituicaoSelecionada.codi_instituicao_financeira == 6) continue;

                                // Only sales with parcels reach this part. First then expects a
                                // receipt for the sale's receivable.
                                if (Contexto.ralritor_venda_parcela.Any(p => p.codi_venda == venda.codi_venda))
                                {
                                    var itemRecebimento2 =
                                        Contexto.cash_conta_receber_recebimento.First(
                                            p => p.codi_conta_receber == venda.codi_conta_receber);

                                    foreach (
                                        cash_conta_receber_recebimento_item recebimentoItem in
                                            itemRecebimento2.cash_conta_receber_recebimento_item.Where(
                                                p => p.codi_conta_receber == venda.codi_conta_receber))
                                    {
                                        var codigoFormaRecebimento = recebimentoItem.codi_forma_recebimento;
                                        var codigoInstituicaoFinanceira = 0;

                                                {
                                                    // The receipt's bank account gives the institution,
                                                    // which is also written onto the receipt's
                                                    // receivable and becomes part of the final save.
                                                    var codigoBanco = recebimentoItem.cash_conta_receber_recebimento.codi_banco_caixa.ToInt16();
                                                    var contaBanco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBanco);
                                                    if (contaBanco != null) codigoInstituicaoFinanceira = contaBanco.codi_instituicao_financeira.ToInt();

                                                    itemRecebimento2.cash_conta_receber.cash_instituicao_financeira =
                                                        Contexto.cash_instituicao_financeira.FirstOrDefault(
                                                            p =>
                                                                p.codi_instituicao_financeira ==
                                                                codigoInstituicaoFinanceira);
                                                }

                                        // Only cheque and incoming-transfer receipts are handled;
                                        // other forms are ignored. The matching rows are looked up
                                        // by the sale date.
                                        if (codigoFormaRecebimento == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.Cheque)
                                        {
                                            //LANÇA VALORES DE CHEQUES COMPENSADOS
                                            var vendaMeioPagamento2 =
                                                Contexto.fiscal_venda_meio_pagamento.FirstOrDefault(
                                                    p =>
                                                        p.codi_instituicao_financeira ==
                                                        codigoInstituicaoFinanceira &&
                                                        p.data_movimento == venda.data_venda &&
                                                        p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                            if (vendaMeioPagamento2 == null)
                                            {
                                                vendaMeioPagamento2 = new fiscal_venda_meio_pagamento();
                                            }

                                            // Institution 5 subtracts the receipt value, and other
                                            // institutions add it. Example: a 100.00 cheque gives
                                            // -100.00 for institution 5 and +100.00 elsewhere.
                                            if (codigoInstituicaoFinanceira == 5)
                                            {
                                                vendaMeioPagamento2.venda_produto_cheq_comp -=
                                                    recebimentoItem.valo_recebimento;
                                            }
                                            else
                                            {
                                                vendaMeioPagamento2.venda_produto_cheq_comp +=
                                                    recebimentoItem.valo_recebimento;
                                            }
                                        }
                                        else if (codigoFormaRecebimento == (int)Titanium.Movimento.Pedido.TipoMeioPagamento.Transferencia_recebida)
                                        {
                                            //LANÇA VALORES DE CRÉDITO EM CONTA
                                            var vendaMeioPagamento2 =
                                                Contexto.fiscal_venda_meio_pagamento.FirstOrDefault(
                                                    p =>
                                                        p.codi_instituicao_financeira ==
                                                        codigoInstituicaoFinanceira &&
                                                        p.data_movimento == venda.data_venda &&
                                                        p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                                            if (vendaMeioPagamento2 == null)
                                            {
                                                vendaMeioPagamento2 = new fiscal_venda_meio_pagamento();
                                            }
                                            // Account credits follow the same sign rule:
                                            // institution 5 subtracts, the others add.
                                            if (codigoInstituicaoFinanceira == 5)
                                            {
                                                vendaMeioPagamento2.venda_produto_cred_conta -=
                                                    recebimentoItem.valo_recebimento;
                                            }
                                            else
                                            {
                                                vendaMeioPagamento2.venda_produto_cred_conta +=
                                                    recebimentoItem.valo_recebimento;
                                            }
                                        }
                                    };
                                }

                                #endregion
                            }
                        }
                        // Counts only codes that matched the period. It is not reset per
                        // institution, so the shown count keeps running across institutions.
                        contador++;
                    }
                }
                // One SaveChanges commits every added row, changed amount, detail item and
                // receivable update from all institutions. An exception here ends DoWork and
                // surfaces through args.Error.
                Contexto.SaveChanges();
                // A bool result signals success to the completion handler.
                args.Result = true;
            };

            // Runs after DoWork ends, normally or not, and clears the status first.
            worker.RunWorkerCompleted += (o, args) =>
            {
                (TreeHelper.TryFindParent<Principal>(this)).StatusAtual = "";

                // Reading args.Result throws when DoWork failed or was cancelled. Those cases land
                // in the catch, which reports args.Error, or the thrown exception when Error is
                // null.
                try
                {
                    if (!string.IsNullOrEmpty(msgErro))
                    {
                        Titanium.Controles.MensagemAlerta.Exibe($"Contas/Bancos:\n{msgErro} SEM INSTITUIÇÃO FINANCEIRA", CorFundo.Erro);
                    }

                    // DoWork only ever sets true, so this is the normal path; it reports the time
                    // elapsed since horaInicio.
                    if (args.Result is bool)
                    {
                        var tempoTotal = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);

                        Titanium.Controles.MensagemAlerta.Exibe($"Totalização concluída em {tempoTotal}.", CorFundo.Informativo);
                    }
                    else if (args.Result is string)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Erro);
                    }
                    else
                    {
                        // A null result with the last examined sale list empty is reported as
                        // nothing to total.
                        if ((args.Result == null) && (listaVendas.Count == 0))
                        {
                            Titanium.Controles.MensagemAlerta.Exibe("Sem lançamentos para Totalizar.", CorFundo.DadosIncorretos);
                        }
                        else Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o SPED ICMS/IPI.", null, (Exception)args.Result);
                    }

                }
                catch (Exception ex)
                {
                    Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao totalizar as Vendas por Meio de Pagamento.", null, args.Error ?? ex, false);
                }
                // Reloads from the store whatever the outcome, so saved totals appear in the grid
                // and footer.
                ListaBaseTela.AtualizaLista(true);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            };

            // Execute the background operation
            worker.RunWorkerAsync();
        }

        #endregion Construtor

        #region Metodos
        /// <summary>
        /// GerenciadorExclusao is asked first, and a non-empty message means the row may not be
        /// deleted, so it is shown instead. Otherwise, after confirmation, the selected row is
        /// deleted and saved at once.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var fechamentoCaixa = (fiscal_venda_meio_pagamento)ListaBaseTela.ItemSelecionado;
            var msgDialog = GerenciadorExclusao.SolicitarExclusao(fechamentoCaixa);

            if (msgDialog != "")
            {
                Titanium.Controles.MensagemAlerta.Exibe(msgDialog, CorFundo.Invalida);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("a Venda por Meio de Pagamento ")) return;
            Contexto.fiscal_venda_meio_pagamento.DeleteObject((fiscal_venda_meio_pagamento)ListaBaseTela.ItemSelecionado);

            Contexto.SaveChanges();

            Titanium.Controles.MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Item excluído com sucesso", CorFundo.TecladaEnter);
        }

        /// <summary>
        /// Returns the pending (added, unsaved) row for this institution, date, type "A" and
        /// company, or creates and adds one. Store queries cannot see added objects, so without
        /// this check two sales of the same day would each add their own row. Example: the first
        /// call for institution 3 on a day creates the row, and the next call for that pair returns
        /// the same instance.
        /// </summary>
        private fiscal_venda_meio_pagamento obterVendaMeioPagamento(cash_instituicao_financeira instituicao, DateTime? dataMovimento)
        {
            var vendaMeioPagamento = Contexto.ObjectStateManager.GetObjectStateEntries(EntityState.Added)
                .Select(p => p.Entity).OfType<fiscal_venda_meio_pagamento>()
                .FirstOrDefault(p => p.codi_instituicao_financeira == instituicao.codi_instituicao_financeira && p.data_movimento == dataMovimento && p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            if (vendaMeioPagamento != null) return vendaMeioPagamento;

            // New rows start with only the key fields set. The amounts keep their entity defaults
            // and are accumulated by the callers.
            vendaMeioPagamento = new fiscal_venda_meio_pagamento
            {
                codi_instituicao_financeira = instituicao.codi_instituicao_financeira,
                data_movimento = dataMovimento,
                tipo_movimento = "A",
                codi_empresa = Login.EmpresaRegistrada.codi_empresa
            };
            // AddObject makes the row visible to the lookup above on later calls and includes it
            // in the next SaveChanges.
            Contexto.fiscal_venda_meio_pagamento.AddObject(vendaMeioPagamento);
            return vendaMeioPagamento;
        }

        /// <summary>
        /// Search predicate: the typed text is trimmed, stripped of accents and upper-cased, then
        /// looked for inside the movement date's string form. An empty or blank search accepts
        /// every row.
        /// </summary>
        public Boolean AplicaPesquisa(Object o)
        {
            String termoAComparar = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim()).ToUpper();
            var fechamentoCaixa = o as fiscal_venda_meio_pagamento;

            // data_movimento is nullable, and ToString on a null value gives an empty string, so
            // such rows match only the empty search. The text follows the current culture's date
            // and time format, so typing part of the date as that format displays it finds the
            // row.
            var dataMovimento = fechamentoCaixa.data_movimento.ToString();

            return String.IsNullOrWhiteSpace(termoAComparar) || dataMovimento.Contains(termoAComparar);
        }
        #endregion Metodos
    }
}
