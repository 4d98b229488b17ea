/*
 * Builds the detail screen for frota_madeira_serrada records by placing a
 * GridDetalheTiposMadeiraSerrada inside a DetalheBase frame. It first moves the context set's
 * default collection view onto the item being edited. It then hands the context and that view to
 * DetalheBase. With no item, it opens an insert; with an item, it opens a read-only view of that
 * item.
 */
using System.Windows;
using System.Windows.Controls;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.TiposMadeiraSerrada
{
    public class DetalheTiposMadeiraSerrada : UserControl
    {
        private const string Titulo = "Tipos de Madeira Serrada";
        private GridDetalheTiposMadeiraSerrada detalhe;
        /// <summary>
        /// Static, so every instance shares one view, and each new detail screen overwrites the
        /// view left by the previous one.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheTiposMadeiraSerrada(FrotaEntidades contexto, object itemEdicao)
        {
            // WPF returns the same default view for the same collection, so the grid built below
            // can reach this view through its own GetDefaultView call.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_madeira_serrada);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheTiposMadeiraSerrada(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item starts insertion, which goes through the grid's InicializaNovo; any
            // other item is shown in view mode.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
