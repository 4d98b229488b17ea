/*
 * Opens the detail form for one extraction mato, blank when ItemEdicao is null or showing the
 * given mato otherwise. The static View is set and moved to that item before
 * GridDetalheMatosExtracao is built, because that grid copies the View in its constructor. The
 * grid is then placed inside a DetalheBase and linked to the same context and View.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Cadastro.MatosExtracao
{
    public class DetalheMatoExtracao : UserControl
    {
        private const string Titulo = "Mato p/ Extração de Toras";

        private GridDetalheMatosExtracao detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheMatoExtracao(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_mato_extracao);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheMatosExtracao(contexto);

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
