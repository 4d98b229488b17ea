/*
 * Registers deletion checks that report which pre-sales still refer to a relationship, payment
 * method, employee or product. The constructor adds four lambdas to
 * GerenciadorExclusao.RegrasExclusao. Each lambda receives the item being deleted as an object and
 * passes it to one check. Every check returns an empty string unless the item is of its own type.
 * Otherwise it opens a new RalritorEntidades context from Login.ConexaoStringRalritor and appends
 * one line per matching pre-sale, so a non-empty result lists every reference found.
 */
using Cash;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PreVenda
{
    public class RegraExclusaoVenda : RegraExclusaoCreator
    {
        public RegraExclusaoVenda()
            : base()
        {
            // All four rules are registered for every item, and the type test inside each check
            // lets only the matching one produce text.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                return RelacionamentoCheck(itemAVerificar);
            });
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                return FormaPagamentoCheck(itemAVerificar);
            });
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                return FuncionarioCheck(itemAVerificar);
            });
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                return ProdutoCheck(itemAVerificar);
            });
        }

        private static string RelacionamentoCheck(object itemAVerificar)
        {
            var result = "";
            // Any other type yields an empty string, so this rule reports nothing on items it does
            // not handle.
            if (!(itemAVerificar is geral_relacionamento)) return result;

            var relacionamento = itemAVerificar as geral_relacionamento;

            result = "";
            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var vendas = contexto.ralritor_prevenda;

            // The filter runs as a query over the pre-sale set and adds one line per pre-sale
            // whose client code equals this relationship's code. For example, two matches give two
            // lines, each ending in a newline.
            foreach (var venda in vendas.Where(p => p.codi_relacionamento_cliente == relacionamento.codi_relacionamento))
            {
                // data_prevenda is nullable; a matching pre-sale with no date is listed without it.
                result += "Este relacionamento é cliente da Pré-venda nº " + venda.codi_prevenda
                    + (venda.data_prevenda.HasValue ? " de " + venda.data_prevenda.Value.ToShortDateString() : "") + ".\n";
            }

            return result;
        }

        static string FormaPagamentoCheck(object itemAVerificar)
        {
            string result = "";
            if (!(itemAVerificar is cash_forma_pagamento)) return result;

            var formaPagamento = itemAVerificar as cash_forma_pagamento;

            result = "";

            RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            System.Data.Objects.ObjectSet<ralritor_prevenda>  vendas = contexto.ralritor_prevenda;

            // Matches on the pre-sale's payment-method code, and adds the date only when present,
            // as in the relationship check.
            foreach (var venda in vendas.Where(p => p.codi_forma_pagamento == formaPagamento.codi_forma_pagamento))
                result += "Forma de pagamento usada na Pré-venda nº " + venda.codi_prevenda + (venda.data_prevenda.HasValue ? " de " + venda.data_prevenda.Value.ToShortDateString() : "") + ".\n";


            return result;
        }

        static string FuncionarioCheck(object itemAVerificar)
        {
            string result = "";
            if (!(itemAVerificar is geral_funcionario)) return result;

            var funcionario = itemAVerificar as geral_funcionario;

            result = "";

            RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            System.Data.Objects.ObjectSet<ralritor_prevenda>  vendas = contexto.ralritor_prevenda;

            // Compares each pre-sale's seller employee code with this employee's code.
            foreach (var venda in vendas.Where(p => p.codi_funcionario_vendedor == funcionario.codi_funcionario))
                result += "Funcionário usado na Pré-venda nº " + venda.codi_prevenda + (venda.data_prevenda.HasValue ? " de " + venda.data_prevenda.Value.ToShortDateString() : "") + ".\n";


            return result;
        }
        static string ProdutoCheck(object itemAVerificar)
        {
            string result = "";
            if (!(itemAVerificar is ralritor_produto)) return result;

            var produto = itemAVerificar as ralritor_produto;

            result = "";

            RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            System.Data.Objects.ObjectSet<ralritor_prevenda_item>  itens = contexto.ralritor_prevenda_item;

            // Searches pre-sale items rather than pre-sales, so a pre-sale holding the product on
            // several items is listed once per item, and no date is shown.
            foreach (var item in itens.Where(p => p.codi_produto == produto.codi_produto))
                result += "Produto usado na Pré-venda nº " + item.codi_prevenda + ".\n";

            return result;
        }
    }
}
