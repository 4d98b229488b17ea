/*
 * Lists wood sales orders from frota_pedido_venda_madeira for a combo box. Each order is keyed by
 * codi_pedido_venda_madeira in chaveInteira and shown as order number, date and the related
 * party's company name. Both constructors end by inserting "Não Informado ----------" with key 0
 * at the top, so index 0 always means no order chosen. The second constructor narrows the orders
 * to the logged-in company and a status.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class PedidoVendaMadeiraItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public PedidoVendaMadeiraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // No company filter applies here, and orders are sorted by code. data_pedido_venda
                // is read with .Value, so a null date throws InvalidOperationException, and a
                // missing geral_relacionamento formats as empty text.
                foreach (frota_pedido_venda_madeira pedido in contexto.frota_pedido_venda_madeira.AsNoTracking().OrderBy(p => p.codi_pedido_venda_madeira).ToList())
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = pedido.codi_pedido_venda_madeira, texto = string.Format("{0} de {1} - {2}", pedido.nume_pedido_venda, pedido.data_pedido_venda.Value.ToShortDateString(), pedido.geral_relacionamento?.nome_razao_social)});
            }

            ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveInteira = 0, texto = "Não Informado ----------" });
        }

        public PedidoVendaMadeiraItem(int codigoPedidoEdicao, string statusPedidoVenda)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // This lambda is translated into the query. Orders of other companies are
                // excluded. Within the company, the order being edited always passes, status "P"
                // lets every order pass, and any other status keeps only matching orders;
                // codigoPedidoEdicao 15 with status "A" gives all "A" orders plus order 15.
                List<frota_pedido_venda_madeira> listaPedidoVenda = contexto.frota_pedido_venda_madeira.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p.codi_pedido_venda_madeira == codigoPedidoEdicao || statusPedidoVenda == "P" || p.stat_pedido_venda == statusPedidoVenda)).OrderBy(p => p.nume_pedido_venda).ToList();
                foreach (frota_pedido_venda_madeira pedido in listaPedidoVenda)
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = pedido.codi_pedido_venda_madeira, texto = string.Format("{0} {1} {2}", pedido.nume_pedido_venda, pedido.data_pedido_venda.Value.ToShortDateString(), pedido.geral_relacionamento?.nome_razao_social)});
            }

            ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveInteira = 0, texto = "Não Informado ----------" });
        }
    }
}
