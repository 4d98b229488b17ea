/*
 * Builds the detail screen for one product-department record. It takes the default collection view
 * over the context's department set, nests the department field grid inside a generic detail
 * frame, and hands the frame the context and view. A null item opens the frame for inserting a new
 * record; otherwise it opens viewing the given item.
 */
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.DepartamentoProduto
{
    public class DetalheDepartamentoProduto : UserControl
    {
        private const string Titulo = "Departamento de Produto";
        /// <summary>
        /// Static, so each new instance replaces it with the view over the collection it was built
        /// from.
        /// </summary>
        public static BindingListCollectionView View;
        private readonly GridDetalheDepartamentoProduto detalhe;
        private readonly DetalheBase detalheBase;

        public DetalheDepartamentoProduto(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_departamento_produto);
            detalhe = new GridDetalheDepartamentoProduto(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else
            {
                // The view's current item is moved to the edited record before viewing starts.
                View.MoveCurrentTo(ItemEdicao);
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
