/*
 * Hosts the NCM detail screen: it positions the default view of contexto.fiscal_ncm on the given
 * item, places a GridDetalheNcm inside a DetalheBase, and starts insertion when no item is given,
 * viewing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.TabelasFiscais.Ncm
{
    public class DetalheNcm: UserControl
    {
        const string Titulo = "NCM";
        GridDetalheNcm detalhe;
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheNcm(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_ncm);
            // The grid built next takes the default view of this same collection, so it sees the
            // item made current here.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheNcm(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
