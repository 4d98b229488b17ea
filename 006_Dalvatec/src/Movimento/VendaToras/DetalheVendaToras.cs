/*
 * Builds the detail screen for one log sale. It points the shared default collection view over the
 * context's dalvatec_venda_tora set at the record being edited, then hosts a GridDetalheVendaToras
 * inside a DetalheBase that is wired to the same context and view.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Dalvatec.Movimento.VendaToras.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.VendaToras {
    public class DetalheVendaToras : UserControl {
        const string Titulo = "Venda de Toras do Mato";
        /// <summary>
        /// Static, so each constructor call replaces the view that was stored here.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;

        private GridDetalheVendaToras detalhe;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheVendaToras(DalvatecEntidades contexto, object ItemEdicao) {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_venda_tora);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheVendaToras(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item starts the screen in insertion mode; any other item starts it in viewing
            // mode on that record.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }

}
