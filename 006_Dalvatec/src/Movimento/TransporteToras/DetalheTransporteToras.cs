/*
 * Builds the detail screen for one log transport load. It takes the context's default view of
 * transport loads, moves it onto the item being edited and places a GridDetalheTransporteToras
 * inside a DetalheBase frame. The frame receives the context and view before it starts, so insert
 * or display mode works on that positioned view.
 */
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras
{
    public partial class DetalheTransporteToras : UserControl
    {
        private GridDetalheTransporteToras detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view set by the previous one.
        /// </summary>
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;
        private const string Titulo = "Transporte de Toras do Mato";

        public DetalheTransporteToras(DalvatecEntidades contexto, Object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_transporte_tora);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheTransporteToras(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item opens an empty insert; otherwise that item is shown.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
