using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Cadastro.Financeiro.StatusCheque
{
    public class DetalheStatusCheque : UserControl
    {
        private const string Titulo = "Status de Cheque";

        private GridDetalheStatusCheque detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheStatusCheque(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_cheque_recebido_status);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheStatusCheque(contexto);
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
