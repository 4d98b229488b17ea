/*
 * Builds the detail screen for one PIS/Cofins credit entry. It positions the default view of the
 * context's credit set on the given item and nests a field grid inside a DetalheBase host. It
 * opens in insertion mode when no item is given and in viewing mode otherwise. The constructor of
 * ListaCreditosPisCofins overwrites the static Titulo.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using System.Windows.Data;

namespace Ralritor.Movimento.SpedFiscal.CreditosPisCofins
{
    public sealed class DetalheCreditosPisCofins : UserControl
    {
        readonly GridDetalheCreditosPisCofins detalhe;
        /// <summary>
        /// Static, so every detail instance shares one view, and each constructor reassigns it.
        /// </summary>
        public static BindingListCollectionView View;
        public static string Titulo = "Crédito Anterior e Aproveitamento " + (ListaCreditosPisCofins.TipoTributo == "C" ? " da Cofins" : " do Pis");
        readonly DetalheBase detalheBase;

        public DetalheCreditosPisCofins(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_credito_pis_cofins);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCreditosPisCofins(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // The host receives the view already positioned on the item before insertion or
            // viewing starts.
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
