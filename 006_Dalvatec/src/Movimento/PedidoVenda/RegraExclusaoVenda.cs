/*
 * Adds three exclusion rules to the shared GerenciadorExclusao.RegrasExclusao list when an
 * instance is constructed, so each construction adds three more. Each rule answers "" for items
 * that are not its type. For its own type, it queries a fresh context for the wholesale sales
 * orders that reference the item and returns one line per order. ListaPedidoVendas treats any
 * non-empty answer as a refusal and shows the text.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.PedidoVenda
{
    public class RegraExclusaoVenda : RegraExclusaoCreator
    {
        public RegraExclusaoVenda()
        {
            // Regra de Exclusão para Relacionamento, caso a mesma esteja sendo usado impede a exclusão
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Returning "" for other types leaves the decision to the other rules, so every
                // rule can run on every item.
                if (!(itemAVerificar is geral_relacionamento)) return "";

                var relacionamento = itemAVerificar as geral_relacionamento;
                // A new context reads what is stored in the database, not unsaved changes held in
                // a screen's own context.
                DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                string mensagemRetorno = "";

                foreach (dalvatec_pedido_venda_atacado pedidoVenda in contexto.dalvatec_pedido_venda_atacado.Where(p => p.codi_relacionamento == relacionamento.codi_relacionamento))
                {
                    // Adds one line per referencing order; an order with no date is listed without
                    // it.
                    mensagemRetorno += "Relacionamento usado no Pedido de Venda n.º " + pedidoVenda.nume_pedido_venda + (pedidoVenda.data_pedido_venda.HasValue ? " de " + pedidoVenda.data_pedido_venda.Value.ToShortDateString() : "") + ".\n";
                }

                return mensagemRetorno;
            });

            // Exclusão do cash_forma_pagamento
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is cash_forma_pagamento)) return "";

                var formaPagamento = itemAVerificar as cash_forma_pagamento;
                DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                string mensagemRetorno = "";

                // Example: two orders using this payment method give two lines, so the deletion is
                // blocked with both order numbers listed.
                foreach (dalvatec_pedido_venda_atacado pedidoVenda in contexto.dalvatec_pedido_venda_atacado.Where(p => p.codi_forma_pagamento == formaPagamento.codi_forma_pagamento))
                {
                    mensagemRetorno += "Forma de pagamento usada no Pedido de Venda nº " + pedidoVenda.nume_pedido_venda + (pedidoVenda.data_pedido_venda.HasValue ? " de " + pedidoVenda.data_pedido_venda.Value.ToShortDateString() : "") + ".\n";
                }

                return mensagemRetorno;
            });

            // Exclusão do geral_vendedor_representante
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is geral_vendedor_representante)) return "";

                var vendedorRepresentante = itemAVerificar as geral_vendedor_representante;
                DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                string mensagemRetorno = "";

                // Matches on codi_vendedor_representante; with no referencing orders the loop adds
                // nothing and the rule returns "".
                foreach (dalvatec_pedido_venda_atacado pedidoVenda in contexto.dalvatec_pedido_venda_atacado.Where(p => p.codi_vendedor_representante == vendedorRepresentante.codi_vendedor_representante))
                {
                    mensagemRetorno += "Vendedor/Representante usado no Pedido de Venda nº " + pedidoVenda.nume_pedido_venda + (pedidoVenda.data_pedido_venda.HasValue ? " de " + pedidoVenda.data_pedido_venda.Value.ToShortDateString() : "") + ".\n";
                }

                return mensagemRetorno;
            });

        }
    }
}
