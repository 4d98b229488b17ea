/*
 * Builds the editing screen for a current-account entry. It filters the entity set to the edited
 * record's code, or to code 0 when no item is given, and wraps that query in a static collection
 * view. A field grid is hosted inside a DetalheBase shell, which receives the context and view
 * before insert or view mode starts. Entries whose origin type isn't "M" hide the alter button.
 */
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ContaCorrente {
    public class DetalheContaCorrente : UserControl {

        private const string Titulo = "Lançamento na Conta Corrente / Caixa";
        private GridDetalheContaCorrente detalhe;

        /// <summary>
        /// Static, so each construction replaces the view that every instance shares.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheContaCorrente(CashEntidades contexto, object itemEdicao) {
            if (itemEdicao != null) {
                int codigo = (itemEdicao as cash_conta_corrente).codi_conta_corrente;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conta_corrente.Where(x => x.codi_conta_corrente == codigo));
                // Positions the view's current item on the record being edited.
                View.MoveCurrentTo(itemEdicao);
            }
            else {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conta_corrente.Where(x => x.codi_conta_corrente == 0));
            }

            this.detalhe = new GridDetalheContaCorrente(contexto);
            this.detalheBase = new DetalheBase();
            this.AddChild(this.detalheBase);

            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);
            this.detalheBase.Titulo = Titulo;
            this.detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null) {
                this.detalheBase.iniciaInsercao(null);
            }
            else {
                this.detalheBase.iniciaVisualizacao(itemEdicao);
                cash_conta_corrente item_edicao = itemEdicao as cash_conta_corrente;
                // For any origin other than "M", the entry can't be altered from here, so focus
                // moves to cancel.
                if (item_edicao.tipo_conta_origem != "M") {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                    detalheBase.cancelarButton.Focus();
                }
            }
        }
    }
}
