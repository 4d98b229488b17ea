/*
 * Shows a detail screen for one inactive product: the constructor narrows the context's inactive
 * products to the edited product's code, keeps that view in a static field, and passes it to a
 * DetalheBase host holding a GridDetalheProdutoInativo grid.
 */
namespace Ralritor.Cadastro.Produto
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium.Controles;
    using Titanium;

    public sealed class DetalheProdutoInativo : UserControl
    {
        /// <summary>
        /// Evaluated once, at type initialization, so later changes to
        /// ListaProdutoInativo.FichaCadastral do not change this title.
        /// </summary>
        public static string Titulo = ListaProdutoInativo.FichaCadastral ? "Ficha Cadastral de Produto" : "Produto";
        readonly GridDetalheProdutoInativo detalhe;
        private readonly DetalheBase detalheBase;
        public static BindingListCollectionView View;

        public DetalheProdutoInativo(RalritorEntidades contexto, object itemEdicao)
        {

            // The cast throws if itemEdicao is not a ralritor_produto_inativo. With null or a code
            // of zero, View keeps whatever the last instance stored, since it is static.
            if (itemEdicao != null && ((ralritor_produto_inativo)(itemEdicao)).codi_produto > 0)
            {
                var codigoItemEdicao = ((ralritor_produto_inativo)(itemEdicao)).codi_produto;
                // The view only holds rows whose code equals the edited one, and MoveCurrentTo
                // then selects itemEdicao among them.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_produto_inativo.Where(p => p.codi_produto == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }

            detalhe     = new GridDetalheProdutoInativo(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.inicializaBanco(contexto, View);
            detalheBase.Titulo = "Cadastro de Inativos ";
            detalheBase.iniciaVisualizacao(itemEdicao);
            // Collapsed removes the edit button from the layout.
            detalheBase.alterarButton.Visibility = Visibility.Collapsed;


        }
    }
}
