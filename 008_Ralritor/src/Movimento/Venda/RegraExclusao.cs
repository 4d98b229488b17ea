/*
 * Registers seven rules in GerenciadorExclusao.RegrasExclusao, one for each kind of record a sale
 * can point to: relationship, payment method, employee, product, bank movement, received cheque
 * and receivable. Each rule is a lambda that takes the object about to be deleted and returns ""
 * when the object is not of its type, so every rule can be run against any object. For a matching
 * object it looks for one sale, sale item or sale instalment that refers to it. If it finds one it
 * returns a message naming that sale; an empty string means no referencing row was found.
 */
using System.Collections.Generic;
using System.Linq;
using Cash;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Rules are added only when an instance is constructed.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            //Regras de bloqueios de exclusões, não existe ordem para a verificação
            GerenciadorExclusao.RegrasExclusao.Add(geral_relacionamento => {
                if (!(geral_relacionamento is Titanium.geral_relacionamento))
                    return "";

                // The code is copied into a local first, so the query compares
                // codi_relacionamento_cliente with a captured short.
                short codigoCadastroExcluir = (geral_relacionamento as Titanium.geral_relacionamento).codi_relacionamento;

                // Take(1) limits the read to one row, because one referencing sale is enough for
                // the message; when several sales match, only the first one returned is named.
                var vendasAoRelacionamento = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda
                    .Where(p => p.codi_relacionamento_cliente == codigoCadastroExcluir)
                    .Take(1);

                // Aggregate over at most one row yields either "" (not used) or one message line.
                return vendasAoRelacionamento.ToList().Aggregate("", (current, vendaAoRelacionamento) => current + "Este relacionamento é Cliente da venda nº " + vendaAoRelacionamento.nume_venda_empresa +
                    (vendaAoRelacionamento.data_venda.HasValue ? " de " + vendaAoRelacionamento.data_venda.Value.ToShortDateString() : "") + ".\n");
            }); 

            GerenciadorExclusao.RegrasExclusao.Add(cash_forma_pagamento => {
                if (!(cash_forma_pagamento is Cash.cash_forma_pagamento))
                    return "";

                var formaPagamento = cash_forma_pagamento as Cash.cash_forma_pagamento;

                var vendasAFormaPagamento = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda
                    .Where(p => p.codi_forma_pagamento == formaPagamento.codi_forma_pagamento)
                    .Take(1);

                // Example: sale nº 57 with a date gives "Forma de pagamento usada na venda nº 57
                // de " followed by the short date and ".\n". When data_venda has no value, the "
                // de ..." part is left out.
                return vendasAFormaPagamento.ToList().Aggregate("", (current, vendaAFormaPagamento) => current + "Forma de pagamento usada na venda nº " + vendaAFormaPagamento.nume_venda_empresa +
                    (vendaAFormaPagamento.data_venda.HasValue ? " de " + vendaAFormaPagamento.data_venda.Value.ToShortDateString() : "") + ".\n");
            });

            GerenciadorExclusao.RegrasExclusao.Add(geral_funcionario => {
                if (!(geral_funcionario is Titanium.geral_funcionario))
                    return "";

                short codigoFuncionario = (geral_funcionario as Titanium.geral_funcionario).codi_funcionario;

                // The employee is matched only as the seller, through codi_funcionario_vendedor.
                var vendasAoFuncionario = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda
                    .Where(p => p.codi_funcionario_vendedor == codigoFuncionario)
                    .Take(1);

                return vendasAoFuncionario.ToList().Aggregate("", (current, vendaAoFuncionario) => current + "Funcionário usado na venda nº " + vendaAoFuncionario.nume_venda_empresa +
                    (vendaAoFuncionario.data_venda.HasValue ? " de " + vendaAoFuncionario.data_venda.Value.ToShortDateString() : "") + ".\n");
            });

            GerenciadorExclusao.RegrasExclusao.Add(ralritor_produto => {
                if (!(ralritor_produto is Ralritor.ralritor_produto))
                    return "";

                var produto = ralritor_produto as Ralritor.ralritor_produto;

                // ToList runs the query here, so the ralritor_venda navigation below is resolved on
                // the materialised item.
                List<ralritor_venda_item> vendasProduto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda_item
                    .Where(p => p.codi_produto == produto.codi_produto)
                    .Take(1)
                    .ToList();

                // This message gives only the sale number of the first matching item, with no date
                // and no trailing line break.
                return vendasProduto.Aggregate("", (current, vendaProduto) => current + "Item usado na venda nº " + vendaProduto.ralritor_venda.nume_venda_empresa);
            });

            GerenciadorExclusao.RegrasExclusao.Add(cash_conta_corrente => {
                if (!(cash_conta_corrente is Cash.cash_conta_corrente))
                    return "";

                var item = cash_conta_corrente as Cash.cash_conta_corrente;

                // Bank movements, cheques and receivables are matched through sale instalments
                // (ralritor_venda_parcela), not the sale itself.
                var vendaBloqueio = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda_parcela
                    .Where(p => p.codi_conta_corrente == item.codi_conta_corrente)
                    .Take(1);

                // The sale number and date are read through the instalment's ralritor_venda
                // navigation after ToList has run the query.
                return vendaBloqueio.ToList().Aggregate("", (current, parcela) => current + "Movimento usado na composição do pagamento da venda nº " + parcela.ralritor_venda.nume_venda_empresa +
                    (parcela.ralritor_venda.data_venda.HasValue ? " de " + parcela.ralritor_venda.data_venda.Value.ToShortDateString() : "") + ".\n");
            });

            GerenciadorExclusao.RegrasExclusao.Add(cash_cheque => {
                if (!(cash_cheque is Cash.cash_cheque_recebido))
                    return "";

                var item = cash_cheque as Cash.cash_cheque_recebido;

                // The cheque's codi_cheque is compared with the instalment's codi_cheque_recebido.
                var vendaBloqueio = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda_parcela
                    .Where(p => p.codi_cheque_recebido == item.codi_cheque)
                    .Take(1)
                    .ToList();

                return vendaBloqueio.Aggregate("", (current, parcela) => current + "Cheque usado na composição do pagamento da venda nº " + parcela.ralritor_venda.nume_venda_empresa +
                    (parcela.ralritor_venda.data_venda.HasValue ? " de " + parcela.ralritor_venda.data_venda.Value.ToShortDateString() : "") + ".\n");
            });

            GerenciadorExclusao.RegrasExclusao.Add(cash_conta_receber => {
                if (!(cash_conta_receber is Cash.cash_conta_receber))
                    return "";

                var item = cash_conta_receber as Cash.cash_conta_receber;

                // Receivables are matched on the instalment's codi_conta_receber, and the message
                // is built the same way as in the bank-movement and cheque rules.
                var vendaBloqueio = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_venda_parcela
                    .Where(p => p.codi_conta_receber == item.codi_conta_receber)
                    .Take(1);

                return vendaBloqueio.ToList().Aggregate("", (current, parcela) => current + "Conta a receber usada na composição do pagamento da venda nº " + parcela.ralritor_venda.nume_venda_empresa +
                    (parcela.ralritor_venda.data_venda.HasValue ? " de " + parcela.ralritor_venda.data_venda.Value.ToShortDateString() : "") + ".\n");
            });
        }
    }
}
