/*
 * Registers, when constructed, a rule with the shared exclusion manager that explains why a card
 * operator cannot be excluded. For any other kind of item the rule returns an empty string. For a
 * card operator it returns one line for each card-sale record that carries that operator's code.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito

{
    //Regra de exclusao de operadora de cartão aplicada às vendas com cartão
    public class RegraExclusaoVenda : RegraExclusaoCreator
    {
        public RegraExclusaoVenda()
        {
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                //Só verificamos nos casos de operadora de cartão
                if (!(itemAVerificar is Cash.cash_bandeira_cartao)) return "";

                Cash.cash_bandeira_cartao operadoraCartao = itemAVerificar as Cash.cash_bandeira_cartao;

                string mensagemPonto = "";

                // A new context is opened on every check. Each matching record adds a line, with
                // its movement date when one is set. An empty result therefore means no card sale
                // refers to the operator.
                foreach (fiscal_venda_cartao ponto in new RalritorEntidades(Login.ConexaoStringRalritor).fiscal_venda_cartao.Where(p => p.codi_bandeira_cartao == operadoraCartao.codi_bandeira_cartao))
                    mensagemPonto += "Essa operadora faz parte da Venda Cartão" + (ponto.data_movimento.HasValue ? "  do dia " + ponto.data_movimento.Value.ToShortDateString() : "") + ".\n";

                return mensagemPonto;
            });
        }

    }
}
