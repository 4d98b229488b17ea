/*
 * Builds the detail screen for one ralritor_produto record. It narrows a collection view to that
 * record and nests a GridDetalheImovel inside a DetalheBase, then gives DetalheBase the context
 * and the view. It opens in insert mode when no item is given and in view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Cadastro.Imovel
{
    public sealed class DetalheImovel : UserControl
    {
        private readonly GridDetalheImovel detalhe;
        private readonly DetalheBase detalheBase;
        public static string Titulo = "Imóvel";
        public static System.Windows.Data.BindingListCollectionView View;

        /// <summary>
        /// itemEdicao must be null or a ralritor_produto. The static View and Titulo are
        /// overwritten by each new instance, so they hold the values of the last screen built.
        /// </summary>
        public DetalheImovel(RalritorEntidades contexto, object itemEdicao)
        {
            //Filtra apenas o item de edição para atualizar a tela
            if (itemEdicao != null && (itemEdicao as ralritor_produto).codi_produto > 0)
            {
                var codigoItemEdicao = (itemEdicao as ralritor_produto).codi_produto;
                View = (System.Windows.Data.BindingListCollectionView)CollectionViewSource
                    .GetDefaultView(contexto.ralritor_produto.Where(p => p.codi_produto == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (System.Windows.Data.BindingListCollectionView)CollectionViewSource
                    .GetDefaultView(contexto.ralritor_produto.Where(p => p.codi_produto == 0));

            detalhe = new GridDetalheImovel(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.inicializaBanco(contexto, View);
            // A null item means insertion. A non-null item whose codi_produto is 0 still opens in
            // view mode, over the view filtered on codi_produto 0.
            if (itemEdicao == null)
            {
                Titulo = "Inclusão de Imóvel";
                detalheBase.iniciaInsercao(itemEdicao);
            }
            else
            {
                Titulo = "Imóvel";
                detalheBase.iniciaVisualizacao(itemEdicao);
            }
            detalheBase.Titulo = Titulo;
        }
    }
}
