/*
 * Opens one promotion-rule record in a detail screen. The default collection view over the
 * promotion set is positioned on the given item and passed, with the context, to a DetalheBase
 * hosting the field grid. A null item starts insertion; any other item starts viewing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.PromocaoProduto
{
    public class DetalhePromocaoProduto : UserControl
    {
        private const string Titulo = "Regra de Preço e Promoção de Produto";
        private GridDetalhePromocaoProduto detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view that every other instance sees.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalhePromocaoProduto(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_promocao_produto);
            View.MoveCurrentTo( ItemEdicao );
            detalhe = new GridDetalhePromocaoProduto(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
