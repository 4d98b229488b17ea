/*
 * Builds the detail screen for one wholesale load manifest by placing a
 * GridDetalheRomaneioDeCargaAtacado inside a generic DetalheBase frame. The constructor points the
 * context's default manifest view at the given item, hands the context and that view to the frame,
 * and then opens the frame to insert a new record or to view the given one.
 */
using Titanium;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public class DetalheRomaneioDeCargaAtacado : UserControl
    {
        #region Variaveis Globais

        private const string Titulo = "Romaneio de Carga - Atacado";

        private GridDetalheRomaneioDeCargaAtacado detalhe;

        /// <summary>
        /// Static, so it holds the view set up by the most recently built detail screen;
        /// GetDefaultView returns the same view each time for the same manifest set.
        /// </summary>
        public static BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        #endregion

        #region Construtor

        public DetalheRomaneioDeCargaAtacado(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_romaneio_carga_atacado);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheRomaneioDeCargaAtacado(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new manifest. When an existing one is shown, the include button
            // is hidden.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.incluirButton.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        #endregion
    }
}
