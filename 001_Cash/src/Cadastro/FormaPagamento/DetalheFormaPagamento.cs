using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Cadastro.FormaPagamento
{
    public class DetalheFormaPagamento : UserControl
    {
        private const string Titulo = "Forma de Pagamento";

        private GridDetalheFormaPagamento detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheFormaPagamento(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_forma_pagamento);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheFormaPagamento(contexto);
            this.detalheBase = new DetalheBase();
            this.AddChild(this.detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);
            this.detalheBase.Titulo = Titulo;

            this.detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                this.detalheBase.iniciaInsercao(null);
            else
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
