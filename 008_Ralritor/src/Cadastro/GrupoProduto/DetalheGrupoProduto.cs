/*
 * Builds the product-group detail screen. It moves the default view of the context's group set to
 * the edited item and places a GridDetalheGrupoProduto inside a DetalheBase. It then starts
 * DetalheBase in insert mode when no item is given, or in view mode otherwise. The grid gets its
 * view the same way, from the same context property. The static View is overwritten by each new
 * instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;

namespace Ralritor.Cadastro.GrupoProduto
{
    public class DetalheGrupoProduto : UserControl
    {
        private const string Titulo = "Grupo de Produtos";
        private GridDetalheGrupoProduto detalhe;

        public static System.Windows.Data.BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheGrupoProduto(RalritorEntidades contexto, Object ItemEdicao)
        {
            View = System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_grupo_produto ) as System.Windows.Data.BindingListCollectionView;
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheGrupoProduto(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco( contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
