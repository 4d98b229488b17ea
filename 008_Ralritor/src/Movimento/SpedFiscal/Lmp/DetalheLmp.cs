using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.Lmp
{
    /// <summary>
    /// Detail of one day of the product book (fiscal_lmp), in the pattern of DetalheLmc;
    /// GridDetalheLmp reads its View.
    /// </summary>
    public sealed class DetalheLmp : UserControl
    {
        private const string Titulo = "L.M.P.";
        private readonly GridDetalheLmp detalhe;

        public static BindingListCollectionView View;

        private readonly DetalheBase detalheBase;

        public DetalheLmp(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.fiscal_lmp);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheLmp(contexto);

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
