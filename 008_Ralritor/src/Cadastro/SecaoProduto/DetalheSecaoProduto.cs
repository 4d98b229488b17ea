/*
 * Builds the product-section detail screen with the same steps as the group screen, using the
 * stock section set and a GridDetalheSecaoProduto. Here the view is moved to the edited item only
 * in the view branch, so in insert mode its position is left as it was. The static View is
 * overwritten by each new instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;

namespace Ralritor.Cadastro.SecaoProduto
{
    public class DetalheSecaoProduto : UserControl
    {
        private const string Titulo = "Seção do Produto.";
        private GridDetalheSecaoProduto detalhe;
        private DetalheBase detalheBase;

        public DetalheSecaoProduto(RalritorEntidades contexto, Object ItemEdicao)
        {
            View = System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_secao_estoque) as System.Windows.Data.BindingListCollectionView;


            detalhe = new GridDetalheSecaoProduto(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) 
                detalheBase.iniciaInsercao(null);
            else
            {
                View.MoveCurrentTo(ItemEdicao);
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }

        public static System.Windows.Data.BindingListCollectionView View;
    }
}
