/*
 * Opens the detail screen for one cash_bandeira_cartao record. It takes the default collection
 * view of the context's set and moves it to the given item. It then places a
 * GridDetalheBandeiraCartao inside a DetalheBase and passes the context and view to it. With a
 * null item the screen starts in insert mode; otherwise it starts in view mode. View is static, so
 * each new instance replaces the view that all instances see.
 */
namespace Cash.Cadastro.BandeiraCartao
{
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium.Controles;

    public class DetalheBandeiraCartao: UserControl {
        private const string Titulo = "Bandeira de Cartão";

        private GridDetalheBandeiraCartao detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheBandeiraCartao(CashEntidades contexto, object ItemEdicao) {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_bandeira_cartao);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheBandeiraCartao(contexto);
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
