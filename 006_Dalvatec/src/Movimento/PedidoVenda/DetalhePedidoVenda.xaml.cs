/*
 * Builds the detail screen for one wholesale sales order. The constructor points the shared static
 * View at the edited item inside the context's default collection view, then wraps a
 * GridDetalhePedidoVenda in a DetalheBase and hands the base the context and that view. A null
 * item starts insert mode; otherwise the order opens in view mode, and an order with status "E"
 * has its alter button hidden.
 */
using Dalvatec.Movimento.PedidoVenda.Relatorios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.PedidoVenda
{
    public class DetalhePedidoVenda : UserControl
    {
        private const string Titulo = "Pedido de Venda";
        private GridDetalhePedidoVenda detalhe;

        // View da Coleção, para navegação principalmente. 
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalhePedidoVenda(DalvatecEntidades contexto, object ItemEdicao)
        {
            // GetDefaultView returns the same view for the same collection, so other users of this
            // view see the current item move; the cast requires that view to be a
            // BindingListCollectionView.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_pedido_venda_atacado);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePedidoVenda(contexto);

            detalheBase = new DetalheBase();

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            // The base gets the context and the shared view before the insert or view mode below
            // is started.
            detalheBase.inicializaBanco(contexto, View);

            //
            // Verifica se é uma edição ou um Inserção;
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);

                // Status "E" orders stay read-only: altering is hidden and focus goes to cancel
                // instead.
                if ((ItemEdicao as dalvatec_pedido_venda_atacado).stat_pedido_venda == "E")
                {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                    detalheBase.cancelarButton.Focus();
                }
                else
                {
                    detalheBase.alterarButton.Focus();
                }
            }

            // Adiciona o SuperGrid em Tela
            this.AddChild(detalheBase);
        }
    }
}
