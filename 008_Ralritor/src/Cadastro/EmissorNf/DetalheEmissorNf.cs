/*
 * Hosts the fiscal document issuer detail screen. It puts the GridDetalheEmissorNf field grid
 * inside a DetalheBase, gives it the issuer view and opens it for insertion when no item is
 * passed, or for viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.EmissorNf
{
    public class DetalheEmissorNf : UserControl
    {
        private const string Titulo = "Emissor de Documento Fiscal";
        private GridDetalheEmissorNf detalhe;
        /// <summary>
        /// Static, so every DetalheEmissorNf shares this field, and it holds the view of whichever
        /// instance was built last.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheEmissorNf(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_emissor_nf);
            // The item is made current before DetalheBase receives the view, so the form opens on
            // it.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheEmissorNf(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
