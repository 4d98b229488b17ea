/*
 * Builds the detail screen for one farms_safra record. It takes the default collection view over
 * the context's farms_safra set and moves it to the item being edited. It then puts a
 * GridDetalheSafra inside a DetalheBase host and hands the host the context and the view. Finally
 * it opens the host in insert mode when no item is given, or in view mode otherwise.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    public class DetalheSafras : UserControl
    {
        private const string Titulo = "Safra";

        private GridDetalheSafra detalhe;
        /// <summary>
        /// Static, so every new DetalheSafras replaces the view that the previous one stored here.
        /// </summary>
        public static BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheSafras(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.farms_safra);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheSafra(contexto);
            detalheBase = new Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new harvest is being created; any other value is shown for
            // viewing.
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
