using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Cadastro.InstituicaoFinanceira
{
    public class DetalheInstituicaoFinanceira : UserControl
    {
        private const string Titulo = "Instituição Financeira";

        private GridDetalheInstituicaoFinanceira detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheInstituicaoFinanceira(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_instituicao_financeira);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheInstituicaoFinanceira(contexto);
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
