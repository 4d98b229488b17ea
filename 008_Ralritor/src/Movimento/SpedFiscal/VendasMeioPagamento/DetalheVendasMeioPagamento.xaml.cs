/*
 * Builds the detail screen for one sales-by-payment-method record by putting the field grid inside
 * a shared detail frame. The constructor points the static view at the given item, gives the
 * context and view to the frame, and then opens the frame in insert mode when the item is null, or
 * in viewing mode otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento
{
    public class DetalheVendasMeioPagamento : UserControl
    {
        private const string Titulo = "Venda por Meio de Pagamento";

        private GridDetalheVendasMeioPagamento detalhe;

        /// <summary>
        /// Static, so every new screen replaces the view that earlier screens share.
        /// </summary>
        public static BindingListCollectionView View;

        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheVendasMeioPagamento(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_venda_meio_pagamento);

            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheVendasMeioPagamento(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(detalhe);
            this.detalheBase.Titulo = Titulo;
            this.detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                this.detalheBase.iniciaInsercao(null);
            else
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
