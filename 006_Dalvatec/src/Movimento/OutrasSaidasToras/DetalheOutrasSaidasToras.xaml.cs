/*
 * Builds the detail window for one "other log exit" record: it points a shared view at the given
 * item, places the field grid inside a DetalheBase frame, and opens it for insertion when no item
 * is passed, or for viewing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasSaidasToras
{
    public class DetalheOutrasSaidasToras : UserControl
    {
        #region Construtor

        private const string Titulo = "Outras Saídas de Toras do Pátio";

        private GridDetalheOutrasSaidasToras detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheOutrasSaidasToras(DalvatecEntidades contexto, object ItemEdicao)
        {
            // The static View must be set before the grid is built, because the grid's constructor
            // reads it.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_outra_saida_tora);
            View.MoveCurrentTo(ItemEdicao);
            detalhe     = new GridDetalheOutrasSaidasToras(contexto);
            detalheBase = new DetalheBase();

            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // While viewing an existing record, the frame's include button is hidden.
                detalheBase.incluirButton.Visibility = Visibility.Hidden;
            }
        }
        #endregion Construtor
    }
}
