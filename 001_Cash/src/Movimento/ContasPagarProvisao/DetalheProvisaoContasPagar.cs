using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Movimento.ContasPagarProvisao
{
    public class DetalheProvisaoContasPagar : UserControl
    {
        private const string Titulo = "Provisão de Contas a Pagar";

        private GridDetalheProvisaoContasPagar detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheProvisaoContasPagar(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conta_pagar_provisao);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheProvisaoContasPagar(contexto);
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
