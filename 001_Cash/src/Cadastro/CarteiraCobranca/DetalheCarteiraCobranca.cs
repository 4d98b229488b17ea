/*
 * Opens the detail screen for one cash_carteira_cobranca record. It positions the static View on
 * the item and hosts GridDetalheCarteiraCobranca inside DetalheBase. It then starts insert mode
 * for a null item or view mode otherwise. Focus is set three times: right after the mode is
 * chosen, and by two Loaded handlers. Those handlers run in registration order on every Loaded
 * event, so the second one sets focus last.
 */
namespace Cash.Cadastro.CarteiraCobranca
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium.Controles;
    using Titanium.Utilitarios;

    public class DetalheCarteiraCobranca: UserControl {
        private const string Titulo = "Carteira de Cobrança";

        private GridDetalheCarteiraCobranca detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheCarteiraCobranca(CashEntidades contexto, object ItemEdicao) {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_carteira_cobranca);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheCarteiraCobranca(contexto);
            this.detalheBase = new DetalheBase();
            this.AddChild(this.detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);

            // posiciona o foco em algum campo da DetalheBase quando ela for exibida
            this.Loaded += (o, args) => {
                // Chooses the target by DetalheBase's current editing state, not by the
                // constructor argument.
                if (this.detalheBase.EstaEditando)
                    this.detalhe.PrimeiroCampo.Focus();
                else
                    this.detalheBase.alterarButton.Focus();
            };

            this.detalheBase.Titulo = Titulo;

            this.detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) {
                // Focus is requested here before the control is loaded; the Loaded handlers repeat
                // it once it is shown.
                this.detalheBase.iniciaInsercao(null);
                this.detalhe.PrimeiroCampo.Focus();
            }
            else {
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
                this.detalheBase.alterarButton.Focus();
            }

            // posiciona o foco em algum campo da GridDetalhe quando ela for exibida
            this.Loaded += (o, args) => {
                // Decides by the captured ItemEdicao: the first field for a new record, the edit
                // button for an existing one.
                if (ItemEdicao == null)
                    this.detalhe.PrimeiroCampo.Focus();
                else
                    this.detalheBase.alterarButton.Focus();
            };
        }
    }
}
