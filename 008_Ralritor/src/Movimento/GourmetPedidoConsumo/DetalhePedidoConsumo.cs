/*
 * Builds the detail screen for a consumption order. It takes the context's default collection view
 * over gourmet_pedido_consumo and moves it to the item being edited. It then places a
 * GridDetalhePedidoConsumo inside a DetalheBase and hands the context and view to the base. A null
 * edit item starts insertion seeded with the previous item; otherwise the item opens in view mode.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Titanium.Controles;

namespace Ralritor.Movimento.GourmetPedidoConsumo
{
    public class DetalhePedidoConsumo : UserControl
    {
        private const string Titulo = "Pedido Consumo";
        private GridDetalhePedidoConsumo detalhe;

        /// <summary>
        /// Static, so every new detail screen overwrites it; the last one built wins.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalhePedidoConsumo(Gourmet.GourmetEntidades contexto, object ItemEdicao, object ItemPrevio)
        {
            
            // GetDefaultView returns one shared view per source collection, so the grid's own
            // view, built from the same collection, is this same object and sees the same current
            // item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.gourmet_pedido_consumo);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePedidoConsumo(contexto);

            detalheBase = new DetalheBase();

            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(ItemPrevio);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);

        }
      
    }
}
