/*
 * Builds the detail screen for one vehicle model record. It puts the model field grid inside a
 * generic detail frame. The frame is bound to the context and to the default view of the model
 * set, after that view is moved to the edited item. A null item starts an insert; any other item
 * opens in view mode.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.VeiculosClientes.ModeloVeiculo
{
    public class DetalheModeloVeiculo : UserControl
    {
        private const string Titulo = "Modelo de Veículo";
        
        private GridDetalheModeloVeiculo detalhe;
        /// <summary>
        /// Static and reassigned by each new screen, so it always holds the view of the screen
        /// built last.
        /// </summary>
        public static BindingListCollectionView View;

        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheModeloVeiculo(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.ralritor_veiculo_modelo);
            View.MoveCurrentTo(ItemEdicao);
            
            
            detalhe = new GridDetalheModeloVeiculo(contexto);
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
