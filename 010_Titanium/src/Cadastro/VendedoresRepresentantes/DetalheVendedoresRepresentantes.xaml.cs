/*
 * Builds the detail screen for one seller or representative record. It moves the default view of
 * the entity set to the item being edited, nests the field grid inside a DetalheBase frame, and
 * gives that frame the context and view. It then starts insert mode when no item is passed, or
 * view mode otherwise.
 */
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.VendedoresRepresentantes
{
    public class DetalheVendedoresRepresentantes : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Vendedor, Representante, Gerente";
        public GridDetalheVendedoresRepresentantes detalhe;
        /// <summary>
        /// This field is static, so all instances share it, and each new detail screen replaces the
        /// view held here.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheVendedoresRepresentantes(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.geral_vendedor_representante);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheVendedoresRepresentantes(contexto);
            detalheBase = new DetalheBase();
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
            AddChild(detalheBase);
        }
    }
}
