using System.Windows.Data;
using Titanium.Controles;

namespace Frota.Cadastro.BombasCombustivel
{
    /// <summary>
    /// Detail screen of a fuel pump, opened by ListaBombaCombustivel.
    /// </summary>
    public class DetalheBombaCombustivel : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Bomba de Combustível";
        GridDetalheBombaCombustivel detalhe;

        public static BindingListCollectionView View;

        DetalheBase detalheBase;

        public DetalheBombaCombustivel(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_bomba_combustivel);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheBombaCombustivel(contexto);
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
