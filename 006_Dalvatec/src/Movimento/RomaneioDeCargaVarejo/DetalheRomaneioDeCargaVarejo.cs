/*
 * Opens the retail load-manifest editor. It points a shared static view at the manifest set and
 * makes the edited item current. It then nests the field grid in a DetalheBase frame and starts
 * insertion when no item is given, or viewing with the add button hidden.
 */
#region

using System.Windows.Controls;
using System.Windows.Data;
using Dalvatec.Movimento.RomaneioDeCargaVarejo;
using Titanium;
using Titanium.Controles;

#endregion

namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
    public class DetalheRomaneioDeCargaVarejo : UserControl
    {
        private const string Titulo = "Romaneio de Carga - Varejo";

        private GridDetalheRomaneioDeCargaVarejo detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheRomaneioDeCargaVarejo(DalvatecEntidades contexto, object ItemEdicao)
        {
            // View is static and must be set before the grid is built, because the grid's
            // constructor copies it. Opening another editor replaces it for later readers.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.dalvatec_romaneio_carga_varejo);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheRomaneioDeCargaVarejo(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.incluirButton.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
