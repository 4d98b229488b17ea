/*
 * Builds the log-sawing detail screen by pointing the shared static View at the chosen record and
 * then placing a GridDetalheSerragemToras inside a DetalheBase frame. The grid's constructor reads
 * DetalheSerragemToras.View, so View must be set before the grid is created. A null item opens the
 * frame in insertion mode; any other item opens it for viewing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.SerragemToras
{
    public sealed class DetalheSerragemToras : UserControl
    {
        private const string Titulo = "Serragem de Toras";
        private readonly GridDetalheSerragemToras detalhe;
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;

        public DetalheSerragemToras(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_serragem_tora);
            // Makes the edited record current, so the grid built next reads it through
            // View.CurrentItem.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheSerragemToras(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // When an existing record is being viewed, the include button is hidden.
                detalheBase.incluirButton.Visibility = Visibility.Hidden;
            }
        }
    }
}
