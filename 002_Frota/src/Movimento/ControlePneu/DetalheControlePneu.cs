/*
 * Shows one tire movement record: it points the context's tire-movement collection view at the
 * given item, places a detail grid inside a standard base panel, and opens that panel in insert
 * mode when no item is given, otherwise in view mode.
 */
using System.Windows;
using Titanium;
using System.Windows.Controls;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Windows.Data;
using Titanium.Controles;

namespace Frota.Movimento.ControlePneu
{
    public class DetalheControlePneu : UserControl
    {
        private const string Titulo = "Movimentação de Pneu";
        private GridDetalheControlePneu detalhe;

        /// <summary>
        /// Static, so each new instance replaces the view any earlier instance set.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheControlePneu(FrotaEntidades contexto, object itemEdicao)
        {
            // The cast throws InvalidCastException if the default view is not a
            // BindingListCollectionView.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_movimentacao_pneu);
            // The view is positioned on the item before it is handed to the base panel.
            View.MoveCurrentTo(itemEdicao);

            // Detalhe da movimentação de pneu
            detalhe = new GridDetalheControlePneu(contexto);
            
            // Detalhe Principal Padrão
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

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
