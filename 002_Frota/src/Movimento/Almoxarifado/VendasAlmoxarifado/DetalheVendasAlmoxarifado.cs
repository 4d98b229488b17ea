/*
 * Builds the detail screen for one frota_venda_almoxarifado record inside a DetalheBase shell. The
 * constructor points the context's default collection view at the item, places
 * GridDetalheVendasAlmoxarifado in the shell, and gives the shell the context and view. A null
 * item starts insert mode; any other item starts view mode.
 */
using System.Windows.Controls;
using Titanium.Controles;
using System.Windows.Data;
using System.Windows;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    public class DetalheVendasAlmoxarifado : UserControl
    {
        #region Construtor

        private const string Titulo = "Venda Eventual do Almoxarifado";
        private GridDetalheVendasAlmoxarifado detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view that other code reads here.
        /// </summary>
        public static BindingListCollectionView View;
         DetalheBase detalheBase;

        public DetalheVendasAlmoxarifado(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_venda_almoxarifado);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheVendasAlmoxarifado(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(itemEdicao);

        }

        #endregion
    }
}
