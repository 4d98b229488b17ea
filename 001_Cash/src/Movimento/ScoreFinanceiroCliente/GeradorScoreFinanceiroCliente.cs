/*
 * Loads one customer's sales for a date range and reports its state through public fields and an
 * event. ExecutaGeracaoScore reads the finalized sales of the logged-in company for a relationship
 * code, then walks them while updating TarefaAtual, and every assignment raises
 * TarefaAtualModificada so a caller can follow progress. The outcome is the string "Sucesso", or
 * "Erro:" plus the message with the exception kept in ErroOcorrido, and ProcessoEmAndamento is
 * cleared on both paths.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.ScoreFinanceiroCliente
{
    public class GeradorScoreFinanceiroCliente
    {
        private class ItemC175
        {
            public string cfopProduto;
            public decimal valorContabil;
            public decimal valorDesconto;
            public string cstPis;
            public decimal valorBCPis;
            public decimal aliquotaPis;
            public decimal quantidadeBCPis;
            public decimal aliquotaPisQuantidade;
            public decimal valorPis;
            public string cstCofins;
            public decimal valorBCCofins;
            public decimal aliquotaCofins;
            public decimal quantidadeBCCofins;
            public decimal aliquotaCofinsQuantidade;
            public decimal valorCofins;
        }

        public bool ProcessoEmAndamento;
        public int PercentualProgresso;
        public Exception ErroOcorrido;
        private string tarefaAtual;

        public string TarefaAtual
        {
            get { return this.tarefaAtual; }
            // The handler is copied to a local before the null check so an unsubscribe from
            // another thread cannot null it between check and call; it runs synchronously on the
            // thread doing the work.
            set
            {
                this.tarefaAtual = value;
                EventHandler eventHandler = this.TarefaAtualModificada;
                if (eventHandler == null)
                {
                    return;
                }
                eventHandler(this, new EventArgs());
            }
        }

        public event EventHandler TarefaAtualModificada;

        public string ExecutaGeracaoScore(DateTime dataInicioEfd, DateTime dataFinalEfd,
                                          CashEntidades contexto, int codigoRelacionamento)
        {
            DateTime now = DateTime.Now;

            // The passed context is disposed when this block ends, on success or error, so the
            // caller must not use it afterwards.
            using (CashEntidades cashEntidades = contexto)
            {
                cashEntidades.CommandTimeout = 1500;
                this.ProcessoEmAndamento = true;
                this.TarefaAtual = "Gerando Score Financeiro...";

                try
                {
                    this.TarefaAtual = "Selecionando as Compras do Cliente...";
                    // One day is added and compared with < so the whole last day counts: an end of
                    // D 00:00 gives the bound D+1 00:00, which still takes a sale at D 23:59.
                    DateTime dataFinalComHora = dataFinalEfd.AddDays(1);

                    List<ralritor_venda> vendas = cashEntidades.ralritor_venda
                        .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                    && p.codi_relacionamento_cliente == codigoRelacionamento
                                    && p.data_venda >= dataInicioEfd
                                    && p.data_venda < dataFinalComHora
                                    && p.situ_venda == "F")
                        .AsNoTracking()
                        .ToList();

                    this.TarefaAtual = "Selecionando os Itens Comprados pelo Cliente...";
                    int total = vendas.Count;
                    int contador = 1;
                    foreach (ralritor_venda venda in vendas)
                    {
                        // Each message reads like "Calculando Score sobre compras... 3/10 em "
                        // followed by the time elapsed since the call began.
                        this.TarefaAtual = "Calculando Score sobre compras... " + contador + "/" + total + " em " +
                                           GerenciadorTempo.TempoDecorridoHhMmSs(now, DateTime.Now);
                        contador++;
                    }
                }
                catch (Exception ex)
                {
                    // Set before returning so a caller that only sees the "Erro:" string can still
                    // reach the exception.
                    this.ErroOcorrido = ex;
                    this.ProcessoEmAndamento = false;
                    return "Erro:" + ex.Message;
                }
            }

            this.ProcessoEmAndamento = false;
            return "Sucesso";
        }
    }
}
