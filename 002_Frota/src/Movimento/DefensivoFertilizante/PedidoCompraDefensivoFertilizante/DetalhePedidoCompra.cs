/*
 * Builds the detail screen for one purchase order by placing the order grid inside a generic
 * detail frame that is bound to the order collection's default view. With no item it opens in
 * insert mode. With an item it shows that order, puts the order number in the title and hides the
 * edit button for cancelled ("C") orders.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
    public class DetalhePedidoCompra : UserControl
    {
        private const string Titulo = "Pedido de Compra - Defensivos e Fertilizantes";

        private GridDetalhePedidoCompraDefensivoFertilizante detalhe;
        private Titanium.Controles.DetalheBase detalheBase;
        /// <summary>
        /// This field is static, so each new detail screen replaces the view for all code that
        /// reads it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;

        public DetalhePedidoCompra(FrotaEntidades contexto, object itemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_pedido_compra_defensivo_fertilizante);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalhePedidoCompraDefensivoFertilizante(contexto);
            
            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item is the caller's way of asking for a new order.
            if (itemEdicao == null) detalheBase.iniciaInsercao();
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                var pedido = (frota_pedido_compra_defensivo_fertilizante)itemEdicao;

                detalheBase.Titulo = "Pedido de Compra - Defensivos e Fertilizantes nº " + pedido.codi_pedido_compra_defensivo_fertilizante;
                detalheBase.alterarButton.Visibility = pedido.situ_pedido_compra != "C" ? Visibility.Visible : Visibility.Hidden;
            }
        }
    }
}
