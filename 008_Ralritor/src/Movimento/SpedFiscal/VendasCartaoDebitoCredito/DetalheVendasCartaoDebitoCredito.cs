/*
 * Builds the detail screen for a card-sale record. It positions the default view of
 * fiscal_venda_cartao on the edited item and places the field grid inside a DetalheBase frame. It
 * then binds that frame to the context and view, and opens it in insert mode when no item is given
 * or in view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using System.Data.Objects;
using Cash;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito
{
    public class DetalheVendasCartaoDebitoCredito : UserControl
    {
        //------------------
        private const string Titulo = "Inclusão de Venda por Cartão";
        private GridDetalheVendasCartaoDebitoCredito detalhe;
        /// <summary>
        /// Static, so each new screen overwrites it; it is the same default-view object that the
        /// inner grid fetches for the same collection.
        /// </summary>
        public static BindingListCollectionView View;
        //------------------
        private DetalheBase detalheBase;
        //------------------
        public DetalheVendasCartaoDebitoCredito(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_venda_cartao);
            // Moving the current position here lets later reads of CurrentItem through either view
            // see the edited row.
            View.MoveCurrentTo(ItemEdicao);                       
            this.detalhe = new GridDetalheVendasCartaoDebitoCredito(contexto);            
            this.detalheBase = new DetalheBase();
            this.AddChild(this.detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);
            this.detalheBase.Titulo = DetalheVendasCartaoDebitoCredito.Titulo;
            this.detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                this.detalheBase.iniciaInsercao(null);
            else
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
        }        
    }
}
