/*
 * Builds the aircraft detail screen: wraps a GridDetalheAeronaves inside a DetalheBase and starts
 * it in insert mode when no item is given, or in view mode on that item.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.Aeronaves
{
    public class DetalheAeronaves : UserControl
    {
        private const string Titulo = "Aeronave";

        private GridDetalheAeronaves detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAeronaves(RalritorEntidades contexto, object ItemEdicao)
        {
            // Assigned before the grid is created, because GridDetalheAeronaves reads this static
            // View in its constructor.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.ralritor_aeronave);
            detalhe = new GridDetalheAeronaves(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                // Makes the edited item current in the shared view before showing it.
                View.MoveCurrentTo(ItemEdicao);
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
