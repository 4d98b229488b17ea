/*
 * Adds four deletion checks to the shared GerenciadorExclusao.RegrasExclusao list, and they exist
 * only once a RegraExclusao has been constructed. Each check receives the item about to be deleted
 * and tests its type. On a match it queries the Cash database through a new CashEntidades built
 * from Login.ConexaoStringCash, and returns one line per payable record that still refers to the
 * item. An empty string means the check has nothing to report. Each construction adds four more
 * entries, so a second instance makes every message appear twice.
 */
#region

using System.Data;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

#endregion

namespace Cash.Movimento.ContasPagar
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public RegraExclusao()
        {
            // Every line ends with '\n', so messages from several checks can be joined and still
            // show one record per line.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_relacionamento)
                {
                    geral_relacionamento relacionamento = itemAVerificar as geral_relacionamento;

                    // Matches payables whose codi_relacionamento equals the deleted relationship's
                    // code.
                    var contasReceberdoRelacionamento = new CashEntidades(Login.ConexaoStringCash).cash_conta_pagar.Where(p => p.codi_relacionamento == relacionamento.codi_relacionamento);

                    // A linked bill with no data_emissao is listed without its date. For bill 15
                    // issued 3/2 the line reads "... nº 15 de 03/02/...", with the date in the
                    // current culture's short format.
                    return contasReceberdoRelacionamento.AsEnumerable().Aggregate("", (current, contaReceberdoRelacionamento) => current + ("Este relacionamento é Cliente do Contas a Pagar nº " + contaReceberdoRelacionamento.codi_conta_pagar + (contaReceberdoRelacionamento.data_emissao.HasValue ? " de " + contaReceberdoRelacionamento.data_emissao.Value.ToShortDateString() : "") + "." + '\n'));
                }

                // The empty string leaves the decision for this item to the other checks in the
                // list.
                return "";
            }
           );

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is cash_conta_operacional)
                {
                    cash_conta_operacional cadastroVerificar = itemAVerificar as cash_conta_operacional;

                    // Looks in the rateio rows rather than in the payables, because the
                    // operational account is referenced per rateio line.
                    var lancamentosVinculados = new CashEntidades(Login.ConexaoStringCash).cash_conta_pagar_rateio.Where(p => p.codi_conta_operacional == cadastroVerificar.codi_conta_operacional);

                    // Each line names the parent payable, and its date comes from that payable
                    // through cash_conta_pagar. There is no grouping, so if bill 7 has two rateio
                    // rows using this account, its line is listed twice.
                    return lancamentosVinculados.ToList().Aggregate("", (current, lancamentoVinculado) => current + ("Esta Conta está  no Rateio do Contas a Pagar nº " + lancamentoVinculado.codi_conta_pagar + (lancamentoVinculado.cash_conta_pagar.data_emissao.HasValue ? " de " + lancamentoVinculado.cash_conta_pagar.data_emissao.Value.ToShortDateString() : "") + "." + '\n')); ;
                }

                return "";
            }
           );

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is cash_centro_custo)
                {
                    cash_centro_custo cadastroVerificar = itemAVerificar as cash_centro_custo;

                    // Follows the same rateio lookup as the operational-account check, keyed on
                    // codi_centro_custo.
                    var lancamentosVinculados = new CashEntidades(Login.ConexaoStringCash).cash_conta_pagar_rateio.Where(p => p.codi_centro_custo == cadastroVerificar.codi_centro_custo);

                    return lancamentosVinculados.ToList().Aggregate("", (current, lancamentoVinculado) => current + ("Este Centro de Custos está no Rateio do Contas a Pagar nº " + lancamentoVinculado.codi_conta_pagar + (lancamentoVinculado.cash_conta_pagar.data_emissao.HasValue ? " de " + lancamentoVinculado.cash_conta_pagar.data_emissao.Value.ToShortDateString() : "") + "." + '\n')); ;
                }

                return "";
            }
           );

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is cash_carteira_cobranca)
                {
                    cash_carteira_cobranca cadastroVerificar = itemAVerificar as cash_carteira_cobranca;

                    // The collection portfolio is stored on the payable itself, so this check
                    // queries cash_conta_pagar directly.
                    var lancamentosVinculados = new CashEntidades(Login.ConexaoStringCash).cash_conta_pagar.Where(p => p.codi_carteira_cobranca == cadastroVerificar.codi_carteira_cobranca);

                    return lancamentosVinculados.AsEnumerable().Aggregate("", (current, lancamentoVinculado) => current + ("Carteira de Cobrança usada no  Contas a Pagar nº " + lancamentoVinculado.codi_conta_pagar + (lancamentoVinculado.data_emissao.HasValue ? " de " + lancamentoVinculado.data_emissao.Value.ToShortDateString() : "") + "." + '\n')); ;
                }

                // Any other item type gets no message from this check.
                return "";
            }
           );
        }
    }
}
