/*
 * Detail screen for a CFOP record. It positions the fiscal_cfop default view on the item, puts a
 * GridDetalheCfop inside a DetalheBase, and starts insertion when the item is null, or viewing
 * otherwise. View is static, so each new screen replaces it for all instances.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.Cfop {
    public class DetalheCfop : UserControl {
        private const string Titulo = "CFOP";
        private GridDetalheCfop detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheCfop(RalritorEntidades contexto, object ItemEdicao) {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_cfop);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCfop(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(); else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
