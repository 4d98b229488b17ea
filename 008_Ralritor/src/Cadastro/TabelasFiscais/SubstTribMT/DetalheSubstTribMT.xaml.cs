/*
 * Builds the detail screen for a fiscal_subst_trib_mt record. It places a GridDetalheSubstTribMT
 * in a DetalheBase, moves the collection's default view to the record, and passes the context and
 * view to the base. It then starts insertion for a null item or viewing otherwise. Unlike the
 * PIS/COFINS screen, it sets no focus itself.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.SubstTribMT
{
    public sealed class DetalheSubstTribMT : UserControl
    {
        private const string Titulo = "Substituição Tributária MT";

        private readonly GridDetalheSubstTribMT detalhe;
        /// <summary>
        /// Static, so it always holds the view of the most recently built screen.
        /// </summary>
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;

        public DetalheSubstTribMT(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_subst_trib_mt);
            // With a null item the view is left with no current record until insertion adds one.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheSubstTribMT(contexto);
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
            }
        }
    }
}
