/*
 * Shows the detail screen for one electronic payment method. It moves the default view of the
 * context's payment-method set to the item being edited, then places a GridDetalheMeioPagamento
 * inside a generic DetalheBase frame. It gives the frame its title, context and view, and opens it
 * in insert mode when no item is passed, or in view mode otherwise.
 */
namespace Cash.Cadastro.MeioPagamento
{
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium.Controles;

    public class DetalheMeioPagamento : UserControl
    {
        private const string Titulo = "Meio de Pagamento Eletrônico";
        private readonly GridDetalheMeioPagamento detalhe;

        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;

        public DetalheMeioPagamento(CashEntidades contexto, object ItemEdicao)
        {
            // View is static, so each new detail screen replaces it. The grid built next reads the
            // default view of the same contexto.cash_meio_pagamento when it loads, so
            // MoveCurrentTo has to run before that.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.cash_meio_pagamento);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheMeioPagamento(contexto);
            detalheBase = new DetalheBase();

            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);


            detalheBase.Titulo = Titulo;

            /*Iniciliza Controls and classes including base */
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
