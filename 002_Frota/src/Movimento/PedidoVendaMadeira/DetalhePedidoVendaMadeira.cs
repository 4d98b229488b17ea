/*
 * Builds the detail screen for one timber sales order by placing a GridDetalhePedidoVendaMadeira
 * inside a DetalheBase shell, both working on the caller's context. The shared View is positioned
 * on the item before DetalheBase receives it. A null item starts insertion; any other item opens
 * in viewing mode first.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using System.Data.Objects;
using System.Windows.Data;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public class DetalhePedidoVendaMadeira : UserControl
    {
        private const string Titulo = "Pedido de Venda";
        private GridDetalhePedidoVendaMadeira detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalhePedidoVendaMadeira(FrotaEntidades contexto, object itemEdicao)
        {
            // View is static, so opening a second detail screen replaces the view that every
            // instance reads.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_pedido_venda_madeira);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalhePedidoVendaMadeira(contexto);

            detalheBase = new DetalheBase();
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);


            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                // Status "E" hides the alter button and leaves focus on cancel.
                if ((itemEdicao as frota_pedido_venda_madeira).stat_pedido_venda == "E")
                {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed; 
                    detalheBase.cancelarButton.Focus();
                }
                else
                    detalheBase.alterarButton.Focus();
            }
            AddChild(detalheBase);
        }
    }
}
