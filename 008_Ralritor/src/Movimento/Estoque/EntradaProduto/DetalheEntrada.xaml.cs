/*
 * Builds the screen for one product entry. It narrows the context's entries to the record being
 * edited, or to code 0 for a new one, and wraps that query in a collection view. It then passes
 * the context and the view to a DetalheBase host that holds the entry grid. A null item starts
 * insertion; otherwise the screen opens in view mode.
 */
#region

using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Data.Objects;
using Ralritor.Cadastro.Produto;
using Titanium.Controles;

#endregion

namespace Ralritor.Movimento.Estoque.EntradaProduto
{
    public sealed class DetalheEntrada : UserControl
    {
        #region Fields

        private const string Titulo = "Entrada de Produtos";
        private GridDetalheEntradaProduto detalhe;
        /// <summary>
        /// Static, so each new DetalheEntrada replaces the view any other code reads here.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        #endregion

        public DetalheEntrada(RalritorEntidades contexto, object itemEdicao)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                int codigo;
                codigo = (itemEdicao as ralritor_entrada_produto).codi_entrada;

                // The single-record filter lets MoveCurrentTo make the edited entry the view's
                // current item.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_entrada_produto.Where((x) => x.codi_entrada == codigo));
                View.MoveCurrentTo(itemEdicao);

            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_entrada_produto.Where((x) => x.codi_entrada == 0));


            detalhe = new GridDetalheEntradaProduto(contexto);


            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.Titulo = "Entrada de Produtos nº " + (itemEdicao as ralritor_entrada_produto).codi_entrada;
                // Entries whose situation is "C" lose the edit button and can only be viewed.
                if ((itemEdicao as ralritor_entrada_produto).situ_entrada_produto.Equals("C"))
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;
            }

        }
    }
}
