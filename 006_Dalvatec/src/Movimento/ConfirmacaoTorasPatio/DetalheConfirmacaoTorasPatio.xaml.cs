/*
 * Builds the detail screen for one log confirmation: it points a shared collection view at the
 * record being edited, places the fields grid inside a generic DetalheBase frame, and binds that
 * frame to the context and view. With no record it opens the frame for insertion; otherwise it
 * opens it for viewing with the add button hidden.
 */
using System.Data.Objects.DataClasses;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio {

    public class DetalheConfirmacaoTorasPatio : UserControl {

        private GridDetalheConfirmacaoTorasPatio detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        private const string Titulo = "Confirmação de Toras no Pátio";

        public DetalheConfirmacaoTorasPatio(DalvatecEntidades contexto, object ItemEdicao) {

            // View is static and must be set before the grid is built, because the grid's
            // constructor copies DetalheConfirmacaoTorasPatio.View into its own field.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_confirmacao_tora_patio);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheConfirmacaoTorasPatio(contexto);

            detalheBase = new DetalheBase(); 

            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) {
                detalheBase.iniciaInsercao(null);
            } else {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.incluirButton.Visibility = Visibility.Hidden;
            }
        }
    }
}
