/*
 * Registers four deletion checks on a shared rule list. Each check takes a candidate record and
 * returns text explaining why it cannot be deleted. A check ignores records of other types by
 * returning an empty string. Otherwise it opens a new CashEntidades context from the login
 * connection string and finds receivables, or receivable allocations, that reference the record's
 * key. It then joins one line per match, so an empty result means that rule found no link.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// The rules are added in the constructor, so they only take part in deletion checks once
        /// an instance has been created.
        /// </summary>
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(RelacionamentoEstaSendoUsado);
            GerenciadorExclusao.RegrasExclusao.Add(ContaEstaNoRateio);
            GerenciadorExclusao.RegrasExclusao.Add(CentroCustoEstaNoRateio);
            GerenciadorExclusao.RegrasExclusao.Add(CarteiraCobrancaEstaSendoUsada);

        }

        private static string RelacionamentoEstaSendoUsado(object itemAVerificar)
        {
            // Any other type yields an empty string, which lets every rule be run against every
            // record being deleted.
            if(!(itemAVerificar is geral_relacionamento)) return "";

            var codigoCadastroExcluir = (itemAVerificar as geral_relacionamento).codi_relacionamento;
            // AsEnumerable moves the concatenation and date formatting into memory instead of into
            // the query. Two linked receivables, say 15 and 20, give two lines, each ending in a
            // newline, with dates in the current culture's short format.
            return Titanium.Login.ConexaoStringCash.Let(_ => new CashEntidades(_))
                .Let(_ => _.cash_conta_receber
                    .Where(p => p.codi_relacionamento == codigoCadastroExcluir)
                    .AsEnumerable().Aggregate("", (current, contaReceberdoRelacionamento) => current + "Este relacionamento é Cliente do Contas a Receber nº " + contaReceberdoRelacionamento.codi_conta_receber + (contaReceberdoRelacionamento.data_emissao.HasValue ? " de " + contaReceberdoRelacionamento.data_emissao.Value.ToShortDateString() : "") + ".\n"));
        }
        /// <summary>
        /// Looks at allocation rows rather than receivables, matched on the operational account
        /// key, and reports each row's parent receivable number.
        /// </summary>
        private static string ContaEstaNoRateio(object itemAVerificar)
        {
            if(!(itemAVerificar is cash_conta_operacional)) return "";

            var cadastroVerificar = itemAVerificar as cash_conta_operacional;
            // The issue date comes through the allocation's parent receivable; a null date is
            // left out of the text.
            return Titanium.Login
                .ConexaoStringCash.Let(_ => new CashEntidades(_))
                .Let(_ => _.cash_conta_receber_rateio
                    .Where(p => p.codi_conta_operacional == cadastroVerificar.codi_conta_operacional)
                    .ToList().Aggregate("",
                        (current, lancamentoVinculado) =>
                            current + "Esta Conta está  no Rateio do Contas a Receber nº " +
                            lancamentoVinculado.codi_conta_receber +
                            (lancamentoVinculado.cash_conta_receber.data_emissao.HasValue ? " de " + lancamentoVinculado.cash_conta_receber.data_emissao.Value.ToShortDateString() : "") +
                            ".\n"));
        }
        /// <summary>
        /// Same shape as ContaEstaNoRateio, but matched on the cost center key.
        /// </summary>
        private static string CentroCustoEstaNoRateio(object itemAVerificar)
        {
            if(!(itemAVerificar is cash_centro_custo)) return "";

            var cadastroVerificar = itemAVerificar as cash_centro_custo;
            return Titanium.Login
                .ConexaoStringCash.Let(_ => new CashEntidades(_))
                .Let(_ => _.cash_conta_receber_rateio
                    .Where(p => p.codi_centro_custo == cadastroVerificar.codi_centro_custo)
                    .ToList().Aggregate("",
                        (current, lancamentoVinculado) =>
                            current + "Este Centro de Custos está no Rateio do Contas a Receber nº " +
                            lancamentoVinculado.codi_conta_receber +
                            (lancamentoVinculado.cash_conta_receber.data_emissao.HasValue ? " de " + lancamentoVinculado.cash_conta_receber.data_emissao.Value.ToShortDateString() : "") +
                            ".\n"));
        }
        /// <summary>
        /// Matches receivables on the collection portfolio key and produces the same line format as
        /// RelacionamentoEstaSendoUsado.
        /// </summary>
        private static string CarteiraCobrancaEstaSendoUsada(object itemAVerificar)
        {
            if(!(itemAVerificar is cash_carteira_cobranca)) return "";

            var cadastroVerificar = itemAVerificar as cash_carteira_cobranca;
            return Titanium.Login.ConexaoStringCash.Let(_ => new CashEntidades(_))
                .Let(_ => _.cash_conta_receber
                    .Where(p => p.codi_carteira_cobranca == cadastroVerificar.codi_carteira_cobranca)
                    .AsEnumerable().Aggregate("", (current, lancamentoVinculado) => current + "Carteira de Cobrança usada no  Contas a Receber nº " + lancamentoVinculado.codi_conta_receber + (lancamentoVinculado.data_emissao.HasValue ? " de " + lancamentoVinculado.data_emissao.Value.ToShortDateString() : "") + ".\n"));
        }
    }
}
