/*
 * Opens the detail screen for one seller and representative commission entry. The constructor
 * points the default view of the context's cash_conta_comissao collection at the given item. It
 * stores that view in the static View, which GridDetalheContaComissao reads when it is built, so
 * the view must be set first. A DetalheBase hosts the grid and gets the title, context and view. A
 * null item starts an insertion; any other item opens in view mode.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

#endregion

namespace Cash.Movimento.ContaComissao
{
    public class DetalheContaComissao : UserControl
    {
        private const string Titulo = "Comissão de Vendedores e Representantes";

        private GridDetalheContaComissao detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheContaComissao(CashEntidades contexto, dynamic ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.cash_conta_comissao);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheContaComissao(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) detalheBase.iniciaInsercao();
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                var itemAtual = ItemEdicao as cash_conta_comissao;
                //impede alteracao de pedidodevenda ou contas a pagar -- apenas exibicao da baixa
                if (itemAtual.codi_conta_pagar > 0 || itemAtual.codi_pedido_venda_recebimento > 0 || itemAtual.codi_conta_comissao_estornado > 0 || itemAtual.codi_conta_comissao_estorno > 0)
                {
                    // An entry tied to a payable, a sale receipt or a reversal loses the change
                    // button, and focus goes to cancel.
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;
                    detalheBase.cancelarButton.Focus();
                }

            }
        }
    }
}
