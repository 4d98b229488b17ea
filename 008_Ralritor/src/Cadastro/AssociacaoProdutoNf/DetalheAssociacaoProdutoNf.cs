/*
 * Builds the detail screen for one product/NF-e association. It positions the entity set's default
 * view on the given item and hosts a GridDetalheAssociacaoProdutoNf inside a DetalheBase. It then
 * passes the context and view to the base and starts insertion when no item is given, or viewing
 * otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.AssociacaoProdutoNf
{
    public class DetalheAssociacaoProdutoNf : UserControl
    {
        private const string Titulo = "Associação de Produto Cadastrado com Produto das NF-e";
        private GridDetalheAssociacaoProdutoNf detalhe;
        /// <summary>
        /// Static, so it holds the view from the most recently constructed instance.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAssociacaoProdutoNf(RalritorEntidades contexto, object ItemEdicao)
        {
            // WPF shares one default view per source collection, so the grid's own GetDefaultView
            // call gets this same view and its current item.
            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(contexto.ralritor_associacao_produto));
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheAssociacaoProdutoNf(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao();
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
