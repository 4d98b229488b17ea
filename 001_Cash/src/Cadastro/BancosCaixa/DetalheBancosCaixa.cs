using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Cadastro.BancosCaixa
{
    public class DetalheBancosCaixa : UserControl
    {
        private const string Titulo = "Bancos e Contas de Caixa";

        private GridDetalheBancosCaixa detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheBancosCaixa(CashEntidades contexto, object ItemEdicao)
        {
            // The grid takes this view in its constructor, so it is set and positioned first.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_banco_caixa);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheBancosCaixa(contexto);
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
