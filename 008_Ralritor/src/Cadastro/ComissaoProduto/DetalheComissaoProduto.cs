/*
 * Builds the detail screen for one sales commission rule. It points the static View at a query
 * holding just the edited rule, or at code 0 when creating one. It wraps a
 * GridDetalheComissaoProduto inside a DetalheBase frame and gives the frame the context and View.
 * It then starts insertion or viewing depending on whether an item was passed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.ComissaoProduto
{
    public class DetalheComissaoProduto : UserControl
    {
        private const string Titulo = "Regra de Comissões sobre Vendas";

        GridDetalheComissaoProduto detalhe;

        /// <summary>
        /// Static, so every instance shares it and each new detail screen replaces the previous
        /// view.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheComissaoProduto(RalritorEntidades contexto, object itemEdicao)
        {
            if (itemEdicao != null)
            {
                int codigo = (itemEdicao as ralritor_comissao_produto).codi_comissao_produto;

                // Filtering on the edited code leaves a one-row view, so MoveCurrentTo below makes
                // that row the current item.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_comissao_produto.Where(p => p.codi_comissao_produto == codigo));

                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_comissao_produto.Where(p => p.codi_comissao_produto == 0));

            detalhe = new GridDetalheComissaoProduto(contexto);

            detalheBase = new DetalheBase();

            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new rule is being created.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
