using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Cadastro.Financeiro.EmitenteCheque
{
    public class DetalheEmitenteCheque : UserControl
    {
        private const string Titulo = "Emitente de Cheque";

        private GridDetalheEmitenteCheque detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheEmitenteCheque(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_cheque_proprio_emitente);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheEmitenteCheque(contexto);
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
