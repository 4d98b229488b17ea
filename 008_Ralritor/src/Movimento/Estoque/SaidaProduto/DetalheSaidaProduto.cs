using Titanium.Controles;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Movimento.Estoque.SaidaProduto
{
    /// <summary>
    /// Detail screen of one product output (the list's TipoTelaDetalhe): hosts GridDetalheSaidaProduto inside a DetalheBase,
    /// sharing its view through View, and opens a blank insert or the given record.
    /// </summary>
    public class DetalheSaidaProduto : UserControl
    {
        private const string Titulo = "Saída de Produtos";
        private GridDetalheSaidaProduto detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheSaidaProduto(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_saida_produto);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheSaidaProduto(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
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
