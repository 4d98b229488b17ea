/*
 * A detail screen for one movement record, built by putting a `GridDetalheDocumentoVistoria`
 * inside a `DetalheBase`. The view of the record collection is positioned on the given item before
 * the base is wired to it. A null item opens insert mode; any other item opens view mode.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria
{
    public class DetalheDocumentacaoVistoria : UserControl
    {
        private const string Titulo = "Documento e Vistoria";
        private GridDetalheDocumentoVistoria detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheDocumentacaoVistoria(FrotaEntidades contexto, object itemEdicao)
        {
            // `View` is static, so each new screen overwrites the view that earlier instances
            // hold.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_movimentacao_documento);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheDocumentoVistoria(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            // The grid is added to the base's data area before `inicializaBanco` and the mode
            // calls run.
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }

    }
}
