/*
 * Opens the detail screen for one sawn-wood type: it takes the default view of the context's
 * dalvatec_madeira_serrada set and points it at the item. It then hosts a
 * GridDetalheTiposMadeiraSerrada inside a DetalheBase and starts in insert mode for a null item,
 * otherwise in view mode.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.TiposMadeiraSerrada
{
    public class DetalheTiposMadeiraSerrada : UserControl
    {
        private const string Titulo = "Tipos de Madeira Serrada";
        private GridDetalheTiposMadeiraSerrada detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheTiposMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_madeira_serrada);
            // The grid built next asks for the default view of the same set, so it shares this
            // current position.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheTiposMadeiraSerrada(contexto);
            detalheBase = new DetalheBase();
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
