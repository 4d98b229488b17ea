/*
 * Builds the detail screen for one communication-service invoice. It places a
 * GridDetalheServicoComunicacao inside a DetalheBase frame and points both at the default
 * collection view of the context's fiscal_nf_comunicacao set. It then opens the frame in either
 * insert or view mode.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.ServicoComunicacao
{
    public class DetalheServicoComunicacao : UserControl
    {
        private GridDetalheServicoComunicacao detalhe;
        /// <summary>
        /// Static, so each new screen replaces the view that every reader of this field sees.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        private const string Titulo = "NFs de Serviço de Comunicação/Telecomunicação";
        public DetalheServicoComunicacao(RalritorEntidades contexto, object ItemEdicao)
        {
            View = CollectionViewSource.GetDefaultView(contexto.fiscal_nf_comunicacao) as BindingListCollectionView;
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheServicoComunicacao(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null ItemEdicao opens the screen in insert mode; any other item opens in view
            // mode.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

    }
}
