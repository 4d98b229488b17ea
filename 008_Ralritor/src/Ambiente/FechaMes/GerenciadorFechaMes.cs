/*
 * Moves old business records into archive tables, one month at a time, then advances the company's
 * active period. The loop starts at the month before the stored active period and runs while that
 * month's last day is not after the given date. For each month it opens a Ralritor context and
 * handles fiscal notes, sales and stock history, then opens a separate Cash context for settled
 * receivables, then updates the Titanium period. In each group a parent is copied into its archive
 * table, its children are copied and deleted, and leftover child rows below the lowest surviving
 * parent key are then deleted. Progress goes out through TarefaAtual and its change event, and the
 * static ProcessoEmAndamento flag is raised for the run. Failures come back as a string starting
 * with "Erro:", and the exception is kept in ErroOcorrido.
 */
using Cash;
using Ralritor;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Threading;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Ambiente.FechaMes
{
    /// <summary>
    /// One instance runs a month-end close; it holds the latest progress text and the last caught
    /// exception, both of which callers can read while the run goes on or after it.
    /// </summary>
    public class GerenciadorFechaMes
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is set true at the start of
        /// ExecutaFechamentoMes and set false just before that method returns a result string.
        /// </summary>
        public static bool ProcessoEmAndamento;
        #region Variáveis
        /// <summary>
        /// Raised each time TarefaAtual is assigned, with this instance as sender, even when the
        /// new text equals the old one.
        /// </summary>
        public event EventHandler TarefaAtualModificada;
        string tarefaAtual;
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            // The event is raised synchronously on the thread doing the archiving, so a slow
            // handler slows the whole close.
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Not cleared when a run starts. The fiscal note loop stores an error here and carries on,
        /// so this can hold an exception even when the method returns "Sucesso".
        /// </summary>
        public Exception ErroOcorrido;
        #endregion

        /// <summary>
        /// dataFinalArquivar bounds which months are closed; exibeAndamento false skips all
        /// progress text. Returns "Sucesso" when every month finishes, or "Erro:" plus a message at
        /// the first fatal failure, possibly after earlier months were already closed and saved.
        /// </summary>
        public string ExecutaFechamentoMes(DateTime dataFinalArquivar, bool exibeAndamento = true)
        {
            // One day before the active period start. When data_periodo_ativo is null, the value
            // falls back to DateTime.MinValue, and AddDays(-1) on that value is out of range and
            // throws.
            DateTime dataMesDaSimulacao = Titanium.Login.ClienteValrazo.data_periodo_ativo.GetValueOrDefault(DateTime.MinValue).AddDays(-1);
            // Snaps the date to the last day of its month. Period 2016-05-01 gives 2016-04-30,
            // which stays 2016-04-30; period 2016-05-15 gives 2016-05-14, which becomes
            // 2016-05-31.
            dataMesDaSimulacao = new DateTime(dataMesDaSimulacao.Year, dataMesDaSimulacao.Month, DateTime.DaysInMonth(dataMesDaSimulacao.Year, dataMesDaSimulacao.Month));

            ProcessoEmAndamento = true;
            DateTime dataHoraInicio = DateTime.Now;
            string tempoDecorrido = "";

            // i, valTotalEmProcessamento and resto are shared by every phase below: i is both the
            // progress number and the batch counter, and resto holds the remainder used to decide
            // when to save.
            int i = 1;
            int valTotalEmProcessamento = 0;
            int resto = 0;
            #region Fechamento
            // Each pass closes the month ending at dataMesDaSimulacao. With dataFinalArquivar
            // 2016-06-15 and a start of 2016-04-30, April and May are closed; June 30 is later
            // than June 15, so the loop stops.
            while (dataMesDaSimulacao <= dataFinalArquivar)
            {
                // A new Ralritor context per month; everything not yet saved when the using block
                // ends is dropped with it.
                var _ralritorEntidades = new RalritorEntidades(Login.ConexaoStringRalritor);
                using (_ralritorEntidades)
                {
                    #region NFes
                    // ObjectContext.CommandTimeout is in seconds, so each database command here
                    // may run up to 24 minutes.
                    _ralritorEntidades.CommandTimeout = 1440;
                    try
                    {
                        // Any workshop service order row stops the close before anything is
                        // changed in this month.
                        if (_ralritorEntidades.ralritor_o_s_oficina.Any())
                        {
                            ProcessoEmAndamento = false;
                            return "Erro:Essa empresa possui O.S. de Oficina." + "\n" +
                                    "NÃO É POSSÍVEL prosseguir com o Fechamento.";
                        }
                        //Carrego NFes a serem arquivados
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Lista de Notas Fiscais para Arquivar..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Loads every note whose ide_dSaiEnt is on or before the month's last day.
                        // The whole list is kept in memory for the loop below.
                        var listaFiscalNfe = _ralritorEntidades.fiscal_nfe.Where(p => p.ide_dSaiEnt <= dataMesDaSimulacao).ToList();
                        //Itens das NFs a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Itens das Notas Fiscais para Arquivar..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Items are selected through their note's date with the same cut-off, so
                        // they match the notes loaded above and can be paired by codi_nfe in
                        // memory.
                        var listaFiscalNfeItens = _ralritorEntidades.fiscal_nfe_item.Where(p => p.fiscal_nfe.ide_dSaiEnt <= dataMesDaSimulacao).ToList();
                        //Pegando modalidade das Nfes
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Mod.Pagto. das Notas Fiscais para Arquivar..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Payment modalities are loaded with no date filter; only those whose
                        // codi_nfe matches an archived note are touched below.
                        var listaFiscalNfeModalidadePagamento = _ralritorEntidades.fiscal_nfe_modalidade_pagamento.ToList();

                        // Used only as the denominator in the progress text.
                        valTotalEmProcessamento = listaFiscalNfe.Count;
                        foreach (var item in listaFiscalNfe)
                        {
                            // A failure on one note is stored in ErroOcorrido and the loop moves
                            // on to the next note, without the whole close stopping; i is not
                            // advanced for that note.
                            try
                            {
                                if (exibeAndamento)
                                {
                                    tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                    TarefaAtual += tempoDecorrido;
                                    TarefaAtual = "Arquivando as Notas Fiscais até " +dataMesDaSimulacao.ToShortDateString() +
                                        " " + i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                                }
                                //ARQUIVO-HISTÓRICO da Nota Fiscal
                                //NF-e pode ter mais de 2000 iten e modalidades de pagamento
                                var itemNfArquivo = new fiscal_nfe_arquivo();
                                // codi_nfe is set again right after the copy so the archive row is
                                // sure to carry the live note's key.
                                GerenciadorObjetos.CopiarObjeto(item, itemNfArquivo);
                                itemNfArquivo.codi_nfe = item.codi_nfe;
                                _ralritorEntidades.fiscal_nfe_arquivo.AddObject(itemNfArquivo);
                                //Itens da Nota Fiscal
                                var codigoNfe = item.codi_nfe;
                                // Filters the in-memory item list once per note, so the cost grows
                                // with notes times items.
                                foreach (var itemNf in listaFiscalNfeItens.Where(p => p.codi_nfe == codigoNfe))
                                {
                                    //ARQUIVO-HISTÓRICO dos Itens da Nota Fiscal
                                    var itemNfItemArquivo = new fiscal_nfe_item_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(itemNf, itemNfItemArquivo);
                                    _ralritorEntidades.fiscal_nfe_item_arquivo.AddObject(itemNfItemArquivo);

                                    // The copy is added before the delete; both stay pending in
                                    // the context until the next SaveChanges.
                                    _ralritorEntidades.fiscal_nfe_item.DeleteObject(itemNf);
                                }
                                //Lista de Modalidade de Pagto da Nota Fiscal
                                foreach (var modalidade in listaFiscalNfeModalidadePagamento.Where(p => p.codi_nfe == codigoNfe))
                                {
                                    //ARQUIVO-HISTÓRICO das Modalidades de Pagto da Nota Fiscal
                                    var fiscalNfeModalidadePagamentoArquivo = new fiscal_nfe_modalidade_pagamento_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(modalidade, fiscalNfeModalidadePagamentoArquivo);
                                    _ralritorEntidades.fiscal_nfe_modalidade_pagamento_arquivo.AddObject(fiscalNfeModalidadePagamentoArquivo);

                                    _ralritorEntidades.fiscal_nfe_modalidade_pagamento.DeleteObject(modalidade);
                                }

                                // The note is marked for deletion in the same unit of work as its
                                // items and modalities, so one SaveChanges sends them together.
                                _ralritorEntidades.fiscal_nfe.DeleteObject(item);

                                // Saves after every 100th note: with 250 notes, saves run at i =
                                // 100 and 200, and the remaining 50 are saved below.
                                Math.DivRem(i, 100, out resto);
                                if (resto == 0)
                                {
                                    _ralritorEntidades.SaveChanges();
                                }
                                i++;

                            }
                            catch (Exception erro)
                            {
                                ErroOcorrido = erro;
                            }

                        }

                        // Saves whatever the batching above left pending, including the last
                        // partial batch.
                        _ralritorEntidades.SaveChanges();
                        GerenciadorMemoria.LimpaLixo();

                        // The lowest codi_nfe still in the live table, after this month's notes
                        // are gone, is the cut-off for orphans.
                        var primeiraNFe = _ralritorEntidades.fiscal_nfe.OrderBy(p => p.codi_nfe).FirstOrDefault();
                        // An empty note table gives a cut-off of 0, so only items with no linked
                        // note match below.
                        var codigoPrimeiraNFe = primeiraNFe == null ? 0 : primeiraNFe.codi_nfe;
                        if (exibeAndamento)
                            TarefaAtual = "Carregando ITENS Órfãos NFs ...";
                        // An item is an orphan when its note is missing or its codi_nfe is below
                        // the lowest surviving note. With surviving notes 500 to 900, an item with
                        // codi_nfe 480 is deleted. This relies on note keys rising over time.
                        var listaItensEstoqueOrfaos = _ralritorEntidades.fiscal_nfe_item.Where(p => p.fiscal_nfe == null || p.codi_nfe < codigoPrimeiraNFe).ToList();
                        //Apagando Itens(NF-e) órfãos
                        valTotalEmProcessamento = listaItensEstoqueOrfaos.Count;
                        i = 1;
                        foreach (var item in listaItensEstoqueOrfaos)
                        {
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Eliminando Itens Órfãos de NF-e..." +
                                               i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                            }

                            _ralritorEntidades.fiscal_nfe_item.DeleteObject(item);

                            // Saves every 2000 deletions; LimpaLixo runs every 10000.
                            Math.DivRem(i, 2000, out resto);
                            if (resto == 0)
                            {
                                _ralritorEntidades.SaveChanges();
                            }
                            Math.DivRem(i, 10000, out resto);
                            if (resto == 0)
                            {
                                GerenciadorMemoria.LimpaLixo();
                            }
                            i++;
                        }
                        // Saves the deletions left after the last full batch of 2000.
                        _ralritorEntidades.SaveChanges();

                        //eliminando Órfãos Modalidade Pagamento
                        if (exibeAndamento)
                            TarefaAtual = "Eliminando MODALIDADE PAGTO Órfãos NFs ...";
                        // codi_nfe on a modality can be null; those rows and the ones below the
                        // cut-off are deleted, then saved together just after.
                        _ralritorEntidades.fiscal_nfe_modalidade_pagamento.Where(p => p.codi_nfe == null || p.codi_nfe < codigoPrimeiraNFe).ToList()
                            .ForEach(_ralritorEntidades.fiscal_nfe_modalidade_pagamento.DeleteObject);

                        _ralritorEntidades.SaveChanges();

                    }
                    catch (Exception erro)
                    {
                        // Any failure outside the per-note catch ends the whole run. Batches
                        // already saved stay in the database; pending changes are dropped when the
                        // context is disposed.
                        ErroOcorrido = erro;
                        ProcessoEmAndamento = false;
                        return "Erro:" + erro.Message;
                    }
                    #endregion

                    #region Vendas

                    // A failure in this phase, even on a single sale, ends the run.
                    try
                    {
                        //Carrego Vendas a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Lista de Vendas para ARQUIVAR..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        //preciso do último dia do mês
                        //pois a data da venda está sendo salva com hora de agora... ex: 2016-04-30 20:37:00.000
                        var dataFinalComHora = dataMesDaSimulacao.AddDays(1);
                        // dataFinalComHora is midnight of the next day, and the test is strict.
                        // For April 30 that is before 2016-05-01 00:00, so a sale saved at
                        // 2016-04-30 20:37 is included. Only the keys are loaded; each sale is
                        // fetched on its own in the loop.
                        var listaIdVendas =_ralritorEntidades.ralritor_venda.Where(p => p.data_venda < dataFinalComHora).Select(q => q.codi_venda).ToList();
                        //Itens das Vendas a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Itens das Vendas para ARQUIVAR..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Items are filtered through their sale's date with the same bound, so
                        // they match the sale keys loaded above.
                        var listaRalritorVendaItem = _ralritorEntidades.ralritor_venda_item.Where(p => p.ralritor_venda.data_venda < dataFinalComHora).ToList();
                        //Parcelas das Vendas a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Parcelas das Vendas para ARQUIVAR..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Parcels use the same bound and are also paired by codi_venda in memory.
                        var listaRalritorVendaParcelas = _ralritorEntidades.ralritor_venda_parcela.Where(p => p.ralritor_venda.data_venda < dataFinalComHora).ToList();
                        i = 1;
                        valTotalEmProcessamento = listaIdVendas.Count;
                        #region Passagem de Vendas para Tabelas de ARQUIVO HISTÓRICO

                        //Laço para arquivamento de Vendas
                        foreach (var codigoVenda in listaIdVendas)
                        {
                            // First throws when the sale is gone. Being outside the inner try,
                            // that is caught by the phase's outer catch, which also ends the run.
                            var venda = _ralritorEntidades.ralritor_venda.First(p => p.codi_venda == codigoVenda);
                            try
                            {

                                if (exibeAndamento)
                                {
                                    tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                    TarefaAtual = "Arquivando Vendas até " + dataMesDaSimulacao.ToShortDateString() +
                                        " " + i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                                }
                                //ARQUIVO-HISTÓRICO da Venda
                                var vendaArquivoHistorico = new ralritor_venda_arquivo();
                                // The sale is copied into its archive row before its children, and
                                // it is deleted only after them.
                                GerenciadorObjetos.CopiarObjeto(venda, vendaArquivoHistorico);
                                _ralritorEntidades.ralritor_venda_arquivo.AddObject(vendaArquivoHistorico);
                                //Itens da Venda
                                foreach (var vendaItem in listaRalritorVendaItem.Where(p => p.codi_venda == codigoVenda))
                                {
                                    //ARQUIVO-HISTÓRICO dos Itens da Venda
                                    var vendaItemArquivoHistorico = new ralritor_venda_item_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(vendaItem, vendaItemArquivoHistorico);
                                    _ralritorEntidades.ralritor_venda_item_arquivo.AddObject(vendaItemArquivoHistorico);

                                    _ralritorEntidades.ralritor_venda_item.DeleteObject(vendaItem);
                                }
                                //Parcelas da Venda
                                foreach (var parcela in listaRalritorVendaParcelas.Where(p => p.codi_venda == codigoVenda))
                                {
                                    //ARQUIVO-HISTÓRICO das Parcelas da Venda
                                    var parcelaArquivoHistorico = new ralritor_venda_parcela_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(parcela, parcelaArquivoHistorico);
                                    _ralritorEntidades.ralritor_venda_parcela_arquivo.AddObject(parcelaArquivoHistorico);

                                    _ralritorEntidades.ralritor_venda_parcela.DeleteObject(parcela);
                                }
                                //excluindo a venda
                                _ralritorEntidades.ralritor_venda.DeleteObject(venda);
                                // Saves after every 300th sale.
                                Math.DivRem(i, 300, out resto);
                                if (resto == 0)
                                {
                                    _ralritorEntidades.SaveChanges();
                                }

                                i++;
                                // i is checked after it is incremented, so LimpaLixo runs when the
                                // next sale number is a multiple of 1000.
                                Math.DivRem(i, 1000, out resto);
                                if (resto == 0)
                                {
                                    GerenciadorMemoria.LimpaLixo();
                                }


                            }
                            catch (Exception erro)
                            {
                                // Unlike the fiscal notes, one failed sale stops the close; saved
                                // batches remain.
                                ErroOcorrido = erro;
                                ProcessoEmAndamento = false;
                                return "Erro:" + erro.Message;
                            }

                        }

                        // Saves whatever the batching above left pending and then calls LimpaLixo.
                        _ralritorEntidades.SaveChanges();
                        GerenciadorMemoria.LimpaLixo();

                        if (exibeAndamento)
                            TarefaAtual = "Carregando Parcelas Órfãs das Vendas ...";
                        

                        //excluindo parcelas de Vendas que ficaram Órfãs
                        //definindo ponto de corte: A partir do primeiro id '(codi_venda' encontrado minhas vendas, se a parcela possuir o codi_venda
                        //anterior quer dizer que não há uma venda associada... portanto há uma PC ÓRFÃ
                        var dataInicioVendas = _ralritorEntidades.ralritor_venda.OrderBy(p => p.codi_venda).FirstOrDefault();
                        i = 1;
                        // No sales left gives a cut-off of 0, so only rows with no linked sale
                        // match.
                        var codigoPrimeiraVenda = dataInicioVendas == null ? 0 : dataInicioVendas.codi_venda;

                        // A parcel is an orphan when its sale is missing or its codi_venda is
                        // below the lowest surviving sale.
                        var parcelasOrfas = _ralritorEntidades.ralritor_venda_parcela.Where(p => (p.ralritor_venda == null) || (p.codi_venda < codigoPrimeiraVenda)).ToList();
                        valTotalEmProcessamento = parcelasOrfas.Count;

                        foreach (var item in parcelasOrfas)
                        {
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Eliminando Parcelas Órfãs de Vendas..." +
                                               i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                            }

                            _ralritorEntidades.ralritor_venda_parcela.DeleteObject(item);
                            // Saves every 1000 deletions, and calls LimpaLixo every 10000.
                            Math.DivRem(i, 1000, out resto);
                            if (resto == 0)
                            {
                                _ralritorEntidades.SaveChanges();
                            }
                            Math.DivRem(i, 10000, out resto);
                            if (resto == 0)
                            {
                                GerenciadorMemoria.LimpaLixo();
                            }
                            i++;
                        }
                        // Saves the last partial batch of parcel deletions and calls LimpaLixo.
                        _ralritorEntidades.SaveChanges();
                        GerenciadorMemoria.LimpaLixo();

                        if (exibeAndamento)
                            TarefaAtual = "Carregando Itens Órfãos das Vendas ...";
                        //excluindo Itens de Vendas que ficaram Órfãos
                        var itensOrfaos = _ralritorEntidades.ralritor_venda_item.Where(p => (p.ralritor_venda == null) || (p.codi_venda < codigoPrimeiraVenda)).ToList();
                        i = 1;
                        valTotalEmProcessamento = itensOrfaos.Count;

                        foreach (var item in itensOrfaos)
                        {
                            i++;
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Eliminando Itens Órfãos de Vendas..." +
                                               i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                            }

                            _ralritorEntidades.ralritor_venda_item.DeleteObject(item);
                            // Saves every 2000 deletions, and calls LimpaLixo every 10000.
                            Math.DivRem(i, 2000, out resto);
                            if (resto == 0)
                            {
                                _ralritorEntidades.SaveChanges();
                            }
                            Math.DivRem(i, 10000, out resto);
                            if (resto == 0)
                            {
                                GerenciadorMemoria.LimpaLixo();
                            }
                        }
                        // Saves the remaining item deletions and calls LimpaLixo.
                        _ralritorEntidades.SaveChanges();
                        GerenciadorMemoria.LimpaLixo();
                        #endregion

                    }
                    catch (Exception erro)
                    {
                        ErroOcorrido = erro;
                        ProcessoEmAndamento = false;
                        return "Erro:" + erro.Message;
                    }
                    #endregion

                    // The stock step runs in the same Ralritor context, after the sales changes have
                    // been saved.
                    GerenciadorMemoria.LimpaLixo();
                    #region Arquivo Estoque Histórico por produto
                    if (exibeAndamento)
                        TarefaAtual = "Carregando Lista do Estoque Histórico individual...";
                    // Uses the same month-end date as the other phases, copied into a local that
                    // the query below compares against.
                    var ultimoDiaMesProcessamento = dataMesDaSimulacao;

                    // Counts all products; this number is only shown in the progress text.
                    var totalProdutos = _ralritorEntidades.ralritor_produto.Count();
                    i = 1;

                    if (exibeAndamento)
                    {
                        tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                        TarefaAtual = "Arquivando Estoque histórico até " + dataMesDaSimulacao.ToShortDateString();
                    }

                    try
                    {
                        // Loads every stock record dated on or before the month's last day.
                        var listaEstoqueProdutoAntigo = _ralritorEntidades.ralritor_estoque_produto.Where(p => p.data_estoque <= ultimoDiaMesProcessamento).ToList();
                        // The latest record of each product, grade combination and company stays in
                        // the live table as its balance; the older ones are archived.
                        var ultimosEstoques = new HashSet<ralritor_estoque_produto>(listaEstoqueProdutoAntigo.GroupBy(p => new { p.codi_produto, p.codi_combinacao_grade, p.codi_empresa }).Select(g => g.OrderBy(p => p.data_estoque).Last()));
                        // With one record or none there is nothing to archive.
                        if (listaEstoqueProdutoAntigo.Count() > 1)
                        {
                        // index here is the position in the stock record list, not a product
                        // number.
                        for (var index = 0; index < listaEstoqueProdutoAntigo.Count(); index++)
                        {
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Arquivando Estoque histórico até " + dataMesDaSimulacao.ToShortDateString() +
                                            " " + index + " de " + totalProdutos + " Produtos, em " + tempoDecorrido;
                            }
                            // Membership is tested by entity reference. On ties in data_estoque,
                            // OrderBy keeps list order, so Last picks the last tied record.
                            // Example: records for one product, grade and company dated Mar 10,
                            // Apr 5 and Apr 28: Apr 28 is kept and the other two are archived.
                            if (ultimosEstoques.Contains(listaEstoqueProdutoAntigo[index]))
                                continue;
                            
                                var estoqueHistoricoArquivo = new ralritor_estoque_produto_arquivo();
                                // The old record is copied into the archive table and then marked
                                // for deletion, both pending until a save.
                                GerenciadorObjetos.CopiarObjeto(listaEstoqueProdutoAntigo[index], estoqueHistoricoArquivo);
                                _ralritorEntidades.ralritor_estoque_produto_arquivo.AddObject(estoqueHistoricoArquivo);
                                _ralritorEntidades.ralritor_estoque_produto.DeleteObject(listaEstoqueProdutoAntigo[index]);
                            }
                        }

                        Math.DivRem(i, 100, out resto);
                        if (resto == 0)
                        {
                            _ralritorEntidades.SaveChanges();
                        }
                        Math.DivRem(i, 500, out resto);
                        if (resto == 0)
                        {
                            GerenciadorMemoria.LimpaLixo();
                        }

                    }
                    catch (Exception erro)
                    {
                        // A stock failure is only shown as a message; it does not set ErroOcorrido
                        // or end the run, so the Cash phase and the period change still happen.
                        ExcecaoValrazo.mostrarMensagem("Erro ralritor_estoque_produto", null, erro, false);
                    }

                    i++;
                    // This saves the stock changes before the Ralritor context is disposed at the end
                    // of the using block.
                    _ralritorEntidades.SaveChanges();
                    #endregion
                }

                #region Cash

                // This try covers creating the Cash context and all its work. Any failure that
                // gets out of it ends the run before the period moves.
                try
                {
                    //Carrego Contas a Receber a serem arquivadas
                    if (exibeAndamento)
                        TarefaAtual = "Carregando Lista de Contas a Receber para ARQUIVAR..." +
                                      "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                    // Receivables live in a separate Cash database with its own context and
                    // connection string. Saves here are independent of the Ralritor saves above.
                    using (var _cashEntidades = new Cash.CashEntidades(Login.ConexaoStringCash))
                    {
                        #region Contas a Receber
                        //preciso do último dia do mês
                        //pois a data da Conta está sendo salva com hora de agora... ex: 2016-04-30 20:37:00.000
                        var dataFinalComHora = dataMesDaSimulacao.AddDays(1);
                        // Only receivables with situ_conta "LIQUIDADA" and a due date before
                        // midnight of the next day are archived; open receivables stay live
                        // whatever their date.
                        var listaIdContaReceber = _cashEntidades.cash_conta_receber.
                            Where(p => p.data_vencimento < dataFinalComHora && p.situ_conta == "LIQUIDADA").Select(q => q.codi_conta_receber).ToList();
                        //Recebimentos das Contas CR a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Recebimentos das Contas para ARQUIVAR..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Receipts are filtered through their receivable with the same date and
                        // status test, so they match the keys above.
                        var listaCrRecebimento = _cashEntidades.cash_conta_receber_recebimento.
                            Where(p => p.cash_conta_receber.data_vencimento < dataFinalComHora && p.cash_conta_receber.situ_conta == "LIQUIDADA").ToList();
                        //Rateios das Contas CR a serem arquivadas
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Rateios das Contas para ARQUIVAR..." +
                                          "emitidas até " + dataMesDaSimulacao.ToShortDateString();
                        // Allocations use the same filter and are paired by codi_conta_receber in
                        // memory.
                        var listaRalritorContaReceberRateios = _cashEntidades.cash_conta_receber_rateio.
                            Where(p => p.cash_conta_receber.data_vencimento < dataFinalComHora && p.cash_conta_receber.situ_conta == "LIQUIDADA").ToList();
                        i = 1;
                        valTotalEmProcessamento = listaIdContaReceber.Count;
                        #region Passagem de Conta Receber para Tabelas de ARQUIVO HISTÓRICO

                        //Laço para arquivamento de Contas a Receber
                        foreach (var codigoContaReceber in listaIdContaReceber)
                        {
                            // One query per receivable; First throws if the row is gone, and that
                            // reaches the outer catch of this phase.
                            var contaReceber = _cashEntidades.cash_conta_receber.First(p => p.codi_conta_receber == codigoContaReceber);
                            try
                            {

                                if (exibeAndamento)
                                {
                                    tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                    TarefaAtual = "Arquivando Contas Recebidas até " + dataMesDaSimulacao.ToShortDateString() +
                                        " " + i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                                }
                                //ARQUIVO-HISTÓRICO da Conta a Receber
                                var contaReceberArquivoHistorico = new Cash.cash_conta_receber_arquivo();
                                // The receivable is copied first; its receipts and allocations
                                // follow, and it is deleted after them.
                                GerenciadorObjetos.CopiarObjeto(contaReceber, contaReceberArquivoHistorico);
                                _cashEntidades.cash_conta_receber_arquivo.AddObject(contaReceberArquivoHistorico);
                                //Recebimentos da Conta a Receber
                                foreach (var recebimento in
                                    listaCrRecebimento.Where(p => p.codi_conta_receber == codigoContaReceber))
                                {
                                    //ARQUIVO-HISTÓRICO dos Recebimentos da Conta a Receber
                                    var contaReceberRecebimentoArquivoHistorico = new Cash.cash_conta_receber_recebimento_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(recebimento, contaReceberRecebimentoArquivoHistorico);
                                    _cashEntidades.cash_conta_receber_recebimento_arquivo.AddObject(contaReceberRecebimentoArquivoHistorico);

                                    _cashEntidades.cash_conta_receber_recebimento.DeleteObject(recebimento);
                                }
                                //Rateios da Conta a Receber
                                foreach (var rateio in
                                    listaRalritorContaReceberRateios.Where(p => p.codi_conta_receber == codigoContaReceber))
                                {
                                    //ARQUIVO-HISTÓRICO dos Rateios da Conta a Receber
                                    var ralritorContaReceberRateioArquivoHistorico =
                                        new cash_conta_receber_rateio_arquivo();
                                    GerenciadorObjetos.CopiarObjeto(rateio, ralritorContaReceberRateioArquivoHistorico);
                                    _cashEntidades.cash_conta_receber_rateio_arquivo.AddObject(ralritorContaReceberRateioArquivoHistorico);

                                    _cashEntidades.cash_conta_receber_rateio.DeleteObject(rateio);
                                }
                                //excluindo a Conta a Receber
                                _cashEntidades.cash_conta_receber.DeleteObject(contaReceber);
                                // Saves after every 300th receivable; LimpaLixo runs when the next
                                // number reaches a multiple of 1000.
                                Math.DivRem(i, 300, out resto);
                                if (resto == 0)
                                {
                                    _cashEntidades.SaveChanges();
                                }

                                i++;
                                Math.DivRem(i, 1000, out resto);
                                if (resto == 0)
                                {
                                    GerenciadorMemoria.LimpaLixo();
                                }


                            }
                            catch (Exception erro)
                            {
                                // One failure ends the run. The Ralritor changes for this month are
                                // already saved, but the period has not been moved yet.
                                ErroOcorrido = erro;
                                ProcessoEmAndamento = false;
                                return "Erro:" + erro.Message;
                            }
                        }

                        // Saves the receivables left after the last full batch of 300.
                        _cashEntidades.SaveChanges();

                        GerenciadorMemoria.LimpaLixo();
                        if (exibeAndamento)
                            TarefaAtual = "Carregando Recebimentos Órfãos de Contas a Receber...";
                        //excluindo recebimentos de Contas a Receber que ficaram Órfãos
                        //definindo ponto de corte: A partir do primeiro id '(codi_conta_receber)', se o recebimento possuir o codi_conta_receber
                        //anterior quer dizer que não há uma Conta associada... portanto é ÓRFÃO
                        var dataInicioContasReceber = _cashEntidades.cash_conta_receber.OrderBy(p => p.codi_conta_receber).FirstOrDefault();
                        i = 1;
                        var codigoPrimeiraConta = dataInicioContasReceber == null ? 0 : dataInicioContasReceber.codi_conta_receber;


                        // A receipt is an orphan when its receivable is missing or its
                        // codi_conta_receber is below the lowest surviving receivable.
                        var parcelasOrfas = _cashEntidades.cash_conta_receber_recebimento.Where(p => (p.cash_conta_receber == null) || (p.codi_conta_receber < codigoPrimeiraConta)).ToList();
                        valTotalEmProcessamento = parcelasOrfas.Count;

                        foreach (var item in parcelasOrfas)
                        {
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Eliminando Recebimentos Órfãos de Contas a Receber..." +
                                               i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                            }

                            _cashEntidades.cash_conta_receber_recebimento.DeleteObject(item);
                            // Saves every 1000 deletions; LimpaLixo runs every 10000.
                            Math.DivRem(i, 1000, out resto);
                            if (resto == 0)
                            {
                                _cashEntidades.SaveChanges();
                            }
                            Math.DivRem(i, 10000, out resto);
                            if (resto == 0)
                            {
                                GerenciadorMemoria.LimpaLixo();
                            }
                            i++;
                        }
                        // Saves the receipt deletions left after the last full batch.
                        _cashEntidades.SaveChanges();
                        GerenciadorMemoria.LimpaLixo();

                        if (exibeAndamento)
                            TarefaAtual = "Carregando Rateios Órfãos de Contas a Receber ...";
                        //excluindo Rateios de Contas a Receber que ficaram Órfãos
                        var itensOrfaos = _cashEntidades.cash_conta_receber_rateio.Where(p => (p.cash_conta_receber == null) || (p.codi_conta_receber < codigoPrimeiraConta)).ToList();
                        i = 1;
                        valTotalEmProcessamento = itensOrfaos.Count;

                        foreach (var item in itensOrfaos)
                        {
                            i++;
                            if (exibeAndamento)
                            {
                                tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicio, DateTime.Now);
                                TarefaAtual = "Eliminando Rateios Órfãos de Contas a Receber..." +
                                               i + " de " + valTotalEmProcessamento + "  em " + tempoDecorrido;
                            }

                            _cashEntidades.cash_conta_receber_rateio.DeleteObject(item);
                            // Saves every 2000 deletions; LimpaLixo runs every 10000.
                            Math.DivRem(i, 2000, out resto);
                            if (resto == 0)
                            {
                                _cashEntidades.SaveChanges();
                            }
                            Math.DivRem(i, 10000, out resto);
                            if (resto == 0)
                            {
                                GerenciadorMemoria.LimpaLixo();
                            }
                        }

                        // Saves the allocation deletions left after the last full batch.
                        _cashEntidades.SaveChanges();

                        #endregion
                        #endregion
                    }
                    // Runs after the Cash context has been disposed.
                    GerenciadorMemoria.LimpaLixo();
                }
                catch (Exception erro)
                {
                    ErroOcorrido = erro;
                    ProcessoEmAndamento = false;
                    return "Erro:" + erro.Message;
                }
                #endregion

                #region VIRA MÊS

                // A third database, reached only after both archive phases for this month have
                // finished.
                using (var bancoTitanium = new Titanium.TitaniumEntidades(Titanium.Login.ConexaoStringTitanium))
                {
                    // Only the first sistema_clientepacto row is updated; First throws if the
                    // table is empty. The new period is the day after the closed month: closing
                    // 2016-04-30 sets 2016-05-01.
                    bancoTitanium.sistema_clientepacto.First().data_periodo_ativo = dataMesDaSimulacao.AddDays(1);
                    // Saved once per month, so when a later month fails, the earlier months stay
                    // closed and the next run starts from the saved period.
                    bancoTitanium.SaveChanges();
                    // The company record is read again so that Login.ClienteValrazo matches the
                    // saved period for any later run or caller.
                    Titanium.Login.ClienteValrazo = bancoTitanium.sistema_clientepacto.First();
                }

                #endregion

                //avanço de mês
                dataMesDaSimulacao = dataMesDaSimulacao.AddDays(1);
                // Because the current value is a month end, adding a day lands on the 1st of the
                // next month, and the snap then moves it to that month's last day: 2016-04-30
                // becomes 2016-05-01, then 2016-05-31.
                dataMesDaSimulacao = new DateTime(dataMesDaSimulacao.Year, dataMesDaSimulacao.Month, DateTime.DaysInMonth(dataMesDaSimulacao.Year, dataMesDaSimulacao.Month));

            }


            #endregion


            // Reached only when the loop ends without an early return; errors stored by the note
            // loop or shown by the stock phase still lead here.
            ProcessoEmAndamento = false;
            return "Sucesso";

        }

    }
}
