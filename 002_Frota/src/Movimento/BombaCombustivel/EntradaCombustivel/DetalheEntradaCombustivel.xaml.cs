/*
 * Opens the detail screen for one fuel entry. It points the entry collection's default view at the
 * given item and hosts the entry grid inside a DetalheBase. It starts insertion when the item is
 * null and viewing otherwise.
 */
using Titanium;
using Titanium.Controles;
using System.Windows.Data;
using System.Windows.Controls;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel
{
    public class DetalheEntradaCombustivel : UserControl
    {
        private const string Titulo = "Entrada de Combustível";
        private readonly GridDetalheEntradaCombustivel detalhe;
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;

        public DetalheEntradaCombustivel(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)
                System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_entrada_combustivel);
            View.MoveCurrentTo(itemEdicao);
            // The grid takes the default view of this same collection, and WPF keeps one default
            // view per source, so both share the current item.
            detalhe = new GridDetalheEntradaCombustivel(contexto);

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
