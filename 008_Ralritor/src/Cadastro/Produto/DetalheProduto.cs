/*
 * Builds the product detail screen. DetalheProduto loads the product being edited into a shared
 * static collection view, or an empty query when there is none. It then nests a GridDetalheProduto
 * inside a DetalheBase host and puts the host into insert or view mode. The static View and Titulo
 * are shared by all instances, so each new screen overwrites them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Dados;

// ReSharper disable UseNullPropagation

namespace Ralritor.Cadastro.Produto
{
    public partial class GridDetalheProduto : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Moves keyboard focus to PrimeiroCampo each time the subscribed dependency property
        /// changes.
        /// </summary>
        private void FocarPrimeiroCampo(object sender, DependencyPropertyChangedEventArgs args) => PrimeiroCampo.Focus();

        public static bool EstaAlterandoCategoria = false;
    }

    public sealed class DetalheProduto : UserControl
    {
        private readonly GridDetalheProduto detalhe;
        private readonly DetalheBase         detalheBase;

        public static BindingListCollectionView View;

        /// <summary>
        /// Set once per type; each constructor replaces it with a mode prefix, so this value only
        /// holds before the first screen is built.
        /// </summary>
        public static string Titulo = ListaProduto.FichaCadastral ? "Ficha Cadastral de Produto" : "Produto";

        public DetalheProduto(RalritorEntidades contexto, object itemEdicao)
        {
            // The cast yields null for any item that is not a ralritor_produto, so the property
            // access throws instead of taking the else branch.
            if (itemEdicao != null && (itemEdicao as ralritor_produto).codi_produto > 0)
            {
                var codigoItemEdicao = (itemEdicao as ralritor_produto).codi_produto;

                // Filtering on the edited code leaves a view with just that product's rows, which
                // MoveCurrentTo then makes current.
                View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.ralritor_produto.Where(p => p.codi_produto == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.ralritor_produto.Where(p => p.codi_produto == 0));

            detalhe = new GridDetalheProduto(contexto);
            // A type of "*" lets the user pick the product type instead of keeping it fixed.
            if (ListaProduto.TipoProdutoMercadoria == "*")
                detalhe.tipoProdutoComboBox.IsEnabled = true;

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.inicializaBanco(contexto, View);

            // A null item or a code of 0 means a new product, so the host starts in insert mode.
            if (itemEdicao == null || (itemEdicao as ralritor_produto).codi_produto == 0)
            {
                Titulo = "Inclusão de ";
                detalheBase.iniciaInsercao(itemEdicao);
            }
            else
            {
                Titulo = "Cadastro de ";
                detalheBase.iniciaVisualizacao(itemEdicao);
            }

            //Converte o Tipo de Produto para sua categoria e concatena ao Título, apenas para informação no título
            detalheBase.Titulo = Titulo + new ConversorCategoriaProduto().Convert(itemEdicao == null ? ListaProduto.TipoProdutoMercadoria : (itemEdicao as ralritor_produto).tipo_produto, null, null, null);
        }
    }
}
