/*
 * Opens one aerial application record in a shared detail frame. It positions the default view of
 * the context's aerial application collection on the given item, wraps a GridDetalheAplicacaoAerea
 * in a DetalheBase and hands the frame the context and view. A null item starts insertion;
 * anything else starts viewing that item.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;

namespace Frota.Movimento.AplicacaoAerea
{
    public class DetalheAplicacaoAerea : UserControl
    {
        private GridDetalheAplicacaoAerea detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view seen by every instance; it is the same
        /// default view the grid later gets for the same collection.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase DetalheBaseTela;
        private string Titulo = "Aplicação Aérea";

        public DetalheAplicacaoAerea(FrotaEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.farms_aplicacao_aerea);
            // Done before the grid is built, so the grid's default view of the same collection
            // already has this item as current.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheAplicacaoAerea(contexto);

            DetalheBaseTela = new DetalheBase();
            AddChild(DetalheBaseTela);
            DetalheBaseTela.GridDetalheDados.Children.Add(detalhe);

            DetalheBaseTela.Titulo = Titulo;

            DetalheBaseTela.inicializaBanco(contexto,View);
            if (ItemEdicao == null) DetalheBaseTela.iniciaInsercao();
            else DetalheBaseTela.iniciaVisualizacao(ItemEdicao);
        }
    }
}
