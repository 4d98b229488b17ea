/*
 * Registers two deletion rules with GerenciadorExclusao on construction, and every construction
 * adds both rules again. One rule covers a geral_relacionamento and the other a
 * geral_vendedor_representante that timber sales orders still reference. Each rule returns "" for
 * any other object type. Otherwise it queries orders by the record's code and returns text for
 * each match. A caller such as ListaBaseExcluiSelecionado treats non-empty text as a refusal and
 * shows it.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public class RegraExclusaoVenda : RegraExclusaoCreator
    {
        public RegraExclusaoVenda()
        {
            GerenciadorExclusao.RegrasExclusao.Add(teste_se_o_relacionamento_nao_e_usado_na_frota_pedido_venda_madeira);
            GerenciadorExclusao.RegrasExclusao.Add(teste_se_o_vendedorRepresentante_nao_e_usado_na_frota_pedido_venda_madeira);
        }


        static string teste_se_o_relacionamento_nao_e_usado_na_frota_pedido_venda_madeira(object itemAVerificar)
        {
            if (!(itemAVerificar is geral_relacionamento)) return "";

            geral_relacionamento relacionamento = (itemAVerificar as geral_relacionamento);

            string erro = "";

            // Each call opens a new FrotaEntidades with Login.ConexaoStringFrota, and the query
            // runs when foreach enumerates it. For example, two referencing orders yield two
            // lines, and no orders yield "".
            var buscaFrota_pedido_venda_madeira = new Frota.FrotaEntidades(Login.ConexaoStringFrota).frota_pedido_venda_madeira.Where(p => p.codi_relacionamento == relacionamento.codi_relacionamento);
            foreach (frota_pedido_venda_madeira f in buscaFrota_pedido_venda_madeira)
            {
                // One line per referencing order; an order with no date is listed without it.
                erro += "Relacionamento usado no Pedido de Venda nº " + f.nume_pedido_venda + (f.data_pedido_venda.HasValue ? " de " + f.data_pedido_venda.Value.ToShortDateString() : "") + ".\n";
            }

            return erro;
        }

        /// <summary>
        /// This rule follows the same pattern but matches orders on codi_vendedor_representante.
        /// </summary>
        static string teste_se_o_vendedorRepresentante_nao_e_usado_na_frota_pedido_venda_madeira(object itemAVerificar)
        {
            if (!(itemAVerificar is geral_vendedor_representante)) return "";

            geral_vendedor_representante vendedorRepresentante = (itemAVerificar as geral_vendedor_representante);

            string erro = "";

            var buscaFrota_pedido_venda_madeira = new Frota.FrotaEntidades(Login.ConexaoStringFrota).frota_pedido_venda_madeira.Where(p => p.codi_vendedor_representante == vendedorRepresentante.codi_vendedor_representante);
            foreach (frota_pedido_venda_madeira f in buscaFrota_pedido_venda_madeira)
            {
                erro += "Vendedor/Representante usado no Pedido de Venda nº " + f.nume_pedido_venda + (f.data_pedido_venda.HasValue ? " de " + f.data_pedido_venda.Value.ToShortDateString() : "") + ".\n";
            }

            return erro;
        }
    }
}
