/*
 * Builds the accountant detail screen. The static View covers every fiscal_contabilista row, and
 * its current item is moved to the edited one. The screen places a GridDetalheContabilista inside
 * a DetalheBase frame and then starts insertion for a null item, or viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Contabilista
{
    public class DetalheContabilista : UserControl
    {
        private const string Titulo = "Contabilista";

        GridDetalheContabilista detalhe;

        /// <summary>
        /// Static and shared by all instances; each constructor overwrites it.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheContabilista(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_contabilista);

            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheContabilista(contexto);

            detalheBase = new DetalheBase();

            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // Insertion starts only when no item was passed.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
