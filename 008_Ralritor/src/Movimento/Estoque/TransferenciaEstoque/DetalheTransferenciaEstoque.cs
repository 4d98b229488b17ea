/*
 * Builds the stock transfer detail screen. It points a shared collection view at the item being
 * edited, places a transfer grid inside a base detail frame, and starts that frame in insert mode
 * when no item is given or in view mode otherwise.
 */
using Ralritor.Cadastro.Produto;
using Titanium.Controles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    public class DetalheTransferenciaEstoque : UserControl
    {
        #region ATRIBUTOS

        private const string Titulo = "Transferência de Estoque";
        private GridDetalheTransferenciaEstoque detalhe;
        /// <summary>
        /// Static, so every new instance replaces the view held here for all users of this field.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        #endregion

        #region CONSTRUTORES

        public DetalheTransferenciaEstoque(RalritorEntidades contexto, object ItemEdicao)
        {
            // Static product-list setting, assigned before the grid is created.
            ListaProduto.TipoProdutoMercadoria = "*";

            // View / Binding
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_transferencia_estoque);
            // Makes the edited item the view's current record before the frame receives the view.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheTransferenciaEstoque(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // Hands over the context and the positioned view before either mode is started below.
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

        #endregion
    }
}
