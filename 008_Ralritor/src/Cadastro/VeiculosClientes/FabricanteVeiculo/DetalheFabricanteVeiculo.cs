/*
 * Builds the detail screen for one vehicle manufacturer record. It takes the default collection
 * view of the context's manufacturer set, moves it to the item being edited and puts the field
 * grid inside a generic detail frame. The frame is then bound to the same context and view. It
 * starts in insert mode when no item is passed, or in view mode for an existing one.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo
{
    public class DetalheFabricanteVeiculo : UserControl
    {
        private const string Titulo = "Fabricante/Marca de Veículo";
        
        private GridDetalheFabricanteVeiculo detalhe;
        /// <summary>
        /// Static, so every new detail screen overwrites it, and any code reading it sees the view
        /// of the screen built last.
        /// </summary>
        public static BindingListCollectionView View;

        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheFabricanteVeiculo(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_veiculo_fabricante);
            // Positioning before the frame is wired means the frame starts on the edited record.
            View.MoveCurrentTo(ItemEdicao);
            
            detalhe = new GridDetalheFabricanteVeiculo(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
