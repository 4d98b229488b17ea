/*
 * Recalculates the stored credit figures of clients, either one client or all of them, and reports
 * progress through a text property whose every change raises an event. ReprocessaLimiteClientes
 * loads the clients, zeroes their used, available and prepaid limits, recomputes them from
 * receivables, cheques and prepaid card moves, and saves after each client. A caller that wants
 * progress subscribes to TarefaAtualModificada before the call and reads PercentualProgresso and
 * TarefaAtual inside its handler. Errors are kept in ErroOcorrido and reported through the
 * returned string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.Reprocessamento
{
    public class GerenciadorLimiteClientes
    {
        public bool ReprocessaEmAndamento;
        public int PercentualProgresso;

        private string tarefaAtual;
        /// <summary>
        /// The setter raises TarefaAtualModificada synchronously on the caller's thread, so an
        /// exception thrown by a subscriber comes out of the setter and reaches the catch in
        /// ReprocessaLimiteClientes.
        /// </summary>
        public string TarefaAtual
        {
            get => tarefaAtual;
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler TarefaAtualModificada;
        public Exception ErroOcorrido;

        /// <summary>
        /// Returns "Sucesso" when every client was processed, or a text starting with "Erro:" when
        /// anything throws, including a subscriber of TarefaAtualModificada; callers test for the
        /// literal "Sucesso".
        /// </summary>
        public string ReprocessaLimiteClientes( Int16 codigoCliente, bool exibeAndamento=false)
        {
            string status;
            DateTime horaInicio = DateTime.Now;
            using (var geral = new CashEntidades(Login.ConexaoStringCash))
            {
                try
                {
                    if (exibeAndamento)
                            TarefaAtual = "Organizando Clientes em ordem alfabética...|";
                    // A code of 0 selects every client ordered by name; any other code selects
                    // only that client, and an unknown code gives an empty list and an immediate
                    // success.
                    List<geral_relacionamento> listaRelacionamento = codigoCliente == 0 ? geral.geral_relacionamento.OrderBy(p => p.nome_razao_social).ToList() : geral.geral_relacionamento.Where(p => p.codi_relacionamento == codigoCliente).ToList();
                    // Progress is this counter over the client count, for example 1 / 4 * 100 =
                    // 25% for the first of four clients.
                    decimal multiplicaPercentual = 1;
                    decimal totalItens = listaRelacionamento.Count;
                    foreach (var relacionamento in listaRelacionamento)
                    {
                        Int16 codigoClienteAtual = relacionamento.codi_relacionamento;
                        Int16? codigoReduzido = relacionamento.nume_codigo_reduzido;
                        if( exibeAndamento)
                        {
                            string tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            PercentualProgresso = (int)Math.Round(multiplicaPercentual / totalItens * 100, 0);
                            // The text before '|' is the status and the text after it is the
                            // elapsed time and count, because the window splits on that character;
                            // each of these two assignments raises the event.
                            TarefaAtual = "Calculando Limite ..." + relacionamento.nome_razao_social + '|';
                            TarefaAtual += tempo + "  Processando " + multiplicaPercentual + " de " + totalItens + " itens";
                        }
                        // Limits are zeroed first, so clients that skip the branch below are saved
                        // with zero used, available and prepaid values.
                        relacionamento.limi_usado = 0;
                        relacionamento.limi_disponivel = 0;
                        relacionamento.limi_pre_pago = 0;
                        if (relacionamento.limi_total_cliente == null)
                            relacionamento.limi_total_cliente = 0;
                        // A null code compares as false here, so those clients also keep the
                        // zeroed values.
                        if (codigoReduzido > 10) //atualiza o limite cliente se for empresa
                        {
                            decimal valorAberto = geral.cash_conta_receber.Where(p => p.codi_relacionamento == codigoClienteAtual && p.valo_aberto > 0).Sum(q => q.valo_aberto) ?? 0; //soma todos titulos em aberto de clientes
                            // A cheque counts as open while data_baixa is null or
                            // DateTime.MinValue; for example, 300 in open receivables plus 200 in
                            // open cheques gives 500 used, leaving 500 available out of a total of
                            // 1000.
                            decimal valorCheque = valorAberto + (geral.cash_cheque_recebido.Where(p => p.codi_relacionamento == codigoClienteAtual && (p.data_baixa == null || p.data_baixa == DateTime.MinValue)).Sum(q => q.valo_cheque) ?? 0); //soma o total de cheques e titulos em aberto
                            relacionamento.limi_usado = valorCheque;
                            relacionamento.limi_disponivel = relacionamento.limi_total_cliente - valorCheque; //calcula o limite
                            decimal valorCreditoCartao = geral.cash_cartao_prepago.Where(p => p.codi_relacionamento == codigoClienteAtual && p.tipo_movimento == "C").Sum(q => q.valo_movimento) ?? 0;
                            // The prepaid balance is credits ('C') minus debits ('D'), for example
                            // 150 - 40 = 110.
                            decimal valorDebitoCartao = valorCreditoCartao - (geral.cash_cartao_prepago.Where(p => p.codi_relacionamento == codigoClienteAtual && p.tipo_movimento == "D").Sum(q => q.valo_movimento) ?? 0);
                            relacionamento.limi_pre_pago = valorDebitoCartao;
                            multiplicaPercentual++;
                        }
                        // Saving after each client means clients processed before a failure stay
                        // saved.
                        geral.SaveChanges();
                    }
                }
                catch (Exception erro)
                {
                    ErroOcorrido = erro;
                    // Only the inner exception is added to the message; when it is null the text
                    // is just the prefix and the line break.
                    status = "Erro: Falha ao reprocessar Limite de Cliente\n" + erro.InnerException;
                    return status;
                }
            }
            status = "Sucesso";
            return status;
        }

    }
}
