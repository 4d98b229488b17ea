using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    /// <summary>
    /// Detail of one item of the fiscal inventory (fiscal_inventario), in the pattern of
    /// DetalheConsumoEnergia; GridDetalheInventarioFiscal reads its View.
    /// </summary>
    public class DetalheInventarioFiscal : UserControl
    {
        const string Titulo = "Item do Inventário Fiscal";
        GridDetalheInventarioFiscal detalhe;
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheInventarioFiscal(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_inventario);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheInventarioFiscal(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
