/*
 * Builds the detail screen for one timber cargo record by placing a field grid inside a shared
 * DetalheBase frame. The constructor points a static default collection view at the context's
 * record set and moves it to the given item. It then hands the same context and view to the frame
 * and opens insert mode when the item is null, or view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data.Entity.Infrastructure;
using Titanium;
using Titanium.Controles;
using System.Data.Objects;
using System.Data.Entity;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
    public class DetalheRomaneioDeCargaMadeira : UserControl
    {
        private const string Titulo = "Romaneio de Carga - Madeira";
        private GridDetalheRomaneioDeCargaMadeira detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheRomaneioDeCargaMadeira(FrotaEntidades contexto, object itemEdicao)
        {
            // View is static, so each new detail screen replaces the view that earlier instances
            // see.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_romaneio_carga_madeira);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheRomaneioDeCargaMadeira(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                // For an existing record, the include button is hidden while it is being viewed.
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.incluirButton.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
