/*
 * Builds the detail screen for one log entry by placing a GridDetalheEntradaToras inside a
 * DetalheBase, with both working on the shared default view of the context's dalvatec_entrada_tora
 * set. A null item starts insertion; any other item is opened for viewing with the include button
 * hidden.
 */
using System.Data.Objects.DataClasses;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.EntradaToras
{
    public sealed class DetalheEntradaToras
        : UserControl
    {
        private GridDetalheEntradaToras detalhe;
        private const string Titulo = "Entrada de Toras no Pátio/Estoque";
        /// <summary>
        /// Static, so each new screen replaces it and it always holds the view of the last screen
        /// constructed.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheEntradaToras(DalvatecEntidades contexto, object ItemEdicao)
        {
            // WPF returns the same default view for the same collection, so moving its current
            // item here also moves it for every other binding to that collection.
            View = (System.Windows.Data.BindingListCollectionView) (CollectionViewSource.GetDefaultView(contexto.dalvatec_entrada_tora));
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheEntradaToras(contexto) { };
            detalheBase = new DetalheBase { };
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.incluirButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
