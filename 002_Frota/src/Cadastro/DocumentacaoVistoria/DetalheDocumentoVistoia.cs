/*
 * Opens the document and inspection screen. It points the default view of the context's
 * frota_documento_vistoria set at the given item, places a GridDetalheDocumentacaoVistoria inside
 * a DetalheBase frame, and hands the frame the context and that view. It then starts insertion
 * when the item is null and viewing otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DocumentacaoVistoria
{
    public class DetalheDocumentoVistoia : UserControl
    {
        const string Titulo = "Documentação e Vistoria";
        GridDetalheDocumentacaoVistoria detalhe;

        //importante manter o view para poder usar tanto aqui como no cancelamento
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;

        public DetalheDocumentoVistoia(FrotaEntidades contexto, Object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_documento_vistoria);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheDocumentacaoVistoria(contexto);

            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new document; any other value is opened as an existing record.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
