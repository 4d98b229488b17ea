using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.Cargos
{
    /// <summary>
    /// Tela de detalhe dos cargos; a View é posicionada antes de criar a grade, que a lê
    /// </summary>
    public class DetalheCargos : UserControl
    {
        private const string Titulo = "Cargo / Função";

        private GridDetalheCargos detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheCargos(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_cargo);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCargos(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
