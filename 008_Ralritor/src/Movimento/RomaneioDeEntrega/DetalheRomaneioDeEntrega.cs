/*
 * Builds the detail screen for one delivery manifest record. It points the shared static View at
 * the default collection view of the manifest set, moves that view to the record being edited, and
 * hosts a new GridDetalheRomaneioDeEntrega inside a DetalheBase frame. A null item starts
 * insertion; any other item opens in view mode.
 */
using System.Windows.Controls;

namespace Ralritor.Movimento.RomaneioDeEntrega
{
    public sealed class DetalheRomaneioDeEntrega : UserControl
    {
        private const string Titulo = "Romaneio de Entrega";
        public GridDetalheRomaneioDeEntrega detalhe;
        public static System.Windows.Data.BindingListCollectionView View;
        public Titanium.Controles.DetalheBase detalheBase;

        public DetalheRomaneioDeEntrega(RalritorEntidades contexto, object ItemEdicao)
        {
            DetalheRomaneioDeEntrega.View =
                (System.Windows.Data.BindingListCollectionView) System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_romaneio_entrega);

            DetalheRomaneioDeEntrega.View.MoveCurrentTo(ItemEdicao);

            // The grid's constructor copies the static View, so View must be assigned and
            // positioned before this line.
            this.detalhe = new GridDetalheRomaneioDeEntrega(contexto);

            this.detalheBase = new Titanium.Controles.DetalheBase {NotificaGravacaoSucesso = false};

            this.AddChild(this.detalheBase);

            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);

            this.detalheBase.Titulo = Titulo;

            this.detalheBase.inicializaBanco(contexto, DetalheRomaneioDeEntrega.View);

            if (ItemEdicao == null) this.detalheBase.iniciaInsercao(null);
            else
            {
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
