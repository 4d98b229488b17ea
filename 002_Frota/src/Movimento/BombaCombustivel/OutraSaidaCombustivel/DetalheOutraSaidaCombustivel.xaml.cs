/*
 * Sets up the detail screen for one fuel outflow record that is not a normal pump outflow. It
 * points the shared default view of the context's outflow set at the given item, builds the field
 * grid, and places that grid inside a DetalheBase. It then starts insert mode when no item is
 * given, and view mode otherwise.
 */
namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel
{
    using System.Data.Objects;
    using System.Windows.Data;
    using Titanium.Controles;

    public class DetalheOutraSaidaCombustivel : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Outra Saída de Combustível da Bomba";
        private GridDetalheOutraSaidaCombustivel detalhe;
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheOutraSaidaCombustivel(FrotaEntidades contexto, object itemEdicao)
        {
            // This must run before the grid is built, because the grid's constructor copies this
            // static View.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_outra_saida_combustivel);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheOutraSaidaCombustivel(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
