/*
 * Builds the detail screen for a fuel pump. It positions the pump entity set's default view on the
 * given item and places a GridDetalheBombaCombustivel inside a DetalheBase. It then passes the
 * context and view to the base and starts insertion for a null item, or viewing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.BombaCombustivel
{
    public class DetalheBombaCombustivel : UserControl
    {
        private const string Titulo = "Bomba de Combustível";
        private GridDetalheBombaCombustivel detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view seen through
        /// DetalheBombaCombustivel.View.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheBombaCombustivel(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(contexto.ralritor_bomba_combustivel));
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheBombaCombustivel(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao();
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
