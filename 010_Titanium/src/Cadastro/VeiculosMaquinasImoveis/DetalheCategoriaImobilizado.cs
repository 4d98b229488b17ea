/*
 * Builds the detail screen for one geral_categoria_imobilizado record. It puts the default view of
 * the category set, moved to the edited item, into the static View. It then creates a
 * GridDetalheCategoriaImobilizado inside a DetalheBase host and starts insertion for a null item,
 * or viewing for any other item.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Cadastro.VeiculosMaquinasImoveis
{
    public class DetalheCategoriaImobilizado : UserControl
    {
        private const string Titulo = "Veículo, Máquina ou Imóvel";

        private GridDetalheCategoriaImobilizado detalhe;
        /// <summary>
        /// Static, and GridDetalheCategoriaImobilizado copies it in its constructor.
        /// </summary>
        public static BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheCategoriaImobilizado(TitaniumEntidades contexto, object ItemEdicao)
        {
            // Must come before the grid is built at the next steps, or the grid would copy a stale
            // or null view.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_categoria_imobilizado);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCategoriaImobilizado(contexto);
            detalheBase = new Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
