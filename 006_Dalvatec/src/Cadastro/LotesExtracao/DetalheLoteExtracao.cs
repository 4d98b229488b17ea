/*
 * Opens the detail form for one extraction lot, either blank for a new lot or showing an existing
 * one. It sets the shared static View to the lot table's default view before building
 * GridDetalheLotesExtracao, because that grid's constructor copies the View. It then puts the grid
 * inside a DetalheBase and starts insertion or viewing.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Cadastro.LotesExtracao
{
    public class DetalheLoteExtracao : UserControl
    {
        private const string Titulo = "Lote p/ Extração de Toras";

        private GridDetalheLotesExtracao detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheLoteExtracao(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_lote_extracao);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheLotesExtracao(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (null == ItemEdicao)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
