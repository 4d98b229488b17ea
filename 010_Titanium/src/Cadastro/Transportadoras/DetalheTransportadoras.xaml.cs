/*
 * Builds the carrier detail screen. It moves the shared carrier view to the given item and places
 * a GridDetalheTransportadoras inside a DetalheBase. It then gives the base the context and view,
 * and starts insertion when no item is passed or viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Transportadoras {
    public class DetalheTransportadoras : UserControl {
        private const string Titulo = "Transportadora";

        private readonly GridDetalheTransportadoras detalhe;

        /// <summary>
        /// Static, so every instance shares one view, and each constructor repositions it before
        /// handing it to DetalheBase.
        /// </summary>
        public static BindingListCollectionView View;

        private Controles.DetalheBase detalheBase;

        public DetalheTransportadoras(TitaniumEntidades contexto, object ItemEdicao) {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_transportadora);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheTransportadoras(contexto);

            detalheBase = new Controles.DetalheBase();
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
